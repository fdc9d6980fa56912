/*
 * Lets the user edit one report card entity: its title, date type, date range and two pictures
 * chosen from a fixed list, with a live preview. The Entity setter wraps the given entity in a
 * QuickCard, and that card is what the preview shows and what the picture and title handlers
 * change. On Load, the date types are listed, the entity's values are copied into the controls,
 * and the preview is drawn. normalIndex and activeIndex point into Pics and pick the pictures.
 * Save writes every field back into the same entity object and returns OK. Entity must be assigned
 * before the form loads; otherwise the form comes up disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BelviFen.Entities.Report;

namespace UI.Reports
{
    public class FormEditCardEntity : ServiceHelper.FrmBase
    {
        public FormEditCardEntity()
        {
            InitializeComponent();
            LoadImageList();
        }

        /// <summary>
        /// This stays null until Entity is set, and every preview update checks it first.
        /// </summary>
        QuickCard card;
        public CardEntity Entity
        {
            get
            {
                // This returns the same object that was passed to the setter, so Save writes
                // straight into the caller's entity.
                if (card != null) return card.CardModel as CardEntity;
                return null;
            }
            set 
            {
                // The card wraps the entity, so the preview can change without touching the entity
                // until Save. A "$" prefix marks a built-in picture name loaded with GetImage; any
                // other value goes to GetImageEx.
                card = value == null ? null : new QuickCard()
                    {
                        CardModel = value,
                        Title = value.Title
                    };
                if (value != null)
                {
                    if (!string.IsNullOrWhiteSpace(value.NormalImgFile))
                    {
                        card.NormalImage = value.NormalImgFile.StartsWith("$") ? ResourceExtend.GetImage(value.NormalImgFile.TrimStart('$')) 
                            : ResourceExtend.GetImageEx(value.NormalImgFile);
                    }
                    if (!string.IsNullOrWhiteSpace(value.ActiveImgFile))
                    {
                        card.ActiveImage = value.ActiveImgFile.StartsWith("$") ? ResourceExtend.GetImage(value.ActiveImgFile.TrimStart('$'))
                            : ResourceExtend.GetImageEx(value.ActiveImgFile);
                    }
                }
            }
        }

        /// <summary>
        /// It starts empty so that the index checks below work before LoadImageList runs. Both
        /// picture indexes refer to positions in this array.
        /// </summary>
        private string[] Pics = new string[] { };

        /// <summary>
        /// Order matters. The combo items must exist before LoadEntity can match DType, and the
        /// preview is drawn only after every field is set.
        /// </summary>
        private void FormEditCardEntity_Load(object sender, EventArgs e)
        {
            LoadDateType();
            LoadEntity();
            ApplyEntity();
        }

        private void LoadImageList()
        {
            // This runs in the constructor, so Pics is filled before a caller can assign Entity
            // and before Load matches the stored picture names.
            Pics = ResourceExtend.GetReportPics();
        }

        /// <summary>
        /// This is the position of the normal picture in Pics. A value of -1 means the stored name
        /// is not in the list (none, or a picture file of its own); the preview is cleared and
        /// Save keeps the stored name.
        /// </summary>
        int normalIndex = 0;
        /// <summary>
        /// The stored name arrives without its "$" prefix, so it can match the plain entries in
        /// Pics.
        /// </summary>
        private void SetCurrentNormalImage(string fileName)
        {
            // The first match wins, so a name listed twice picks the lower position. For example,
            // with Pics {"a","b","a"}, "a" gives 0. A null stored name arrives as "", and it
            // matches only if Pics holds an empty entry.
            if (Pics.Contains(fileName))
            {
                for (int i = 0; i < Pics.Length; i++)
                {
                    if (Pics[i] == fileName)
                    {
                        normalIndex = i;
                        break;
                    }
                }
            }
            else
            {
                normalIndex = -1;
            }
            // This also refreshes the preview, so LoadEntity already draws the card once before
            // Load calls ApplyEntity.
            SetNormalImage();
        }

        /// <summary>
        /// This is the position of the active picture in Pics. It follows the same -1 rule as
        /// normalIndex.
        /// </summary>
        int activeIndex = 0;
        private void SetCurrentActiveImage(string fileName)
        {
            if (Pics.Contains(fileName))
            {
                for (int i = 0; i < Pics.Length; i++)
                {
                    if (Pics[i] == fileName)
                    {
                        activeIndex = i;
                        break;
                    }
                }
            }
            else
            {
                activeIndex = -1;
            }
            SetActiveImage();
        }

        /// <summary>
        /// The index is range-checked so that a value of -1, or an empty Pics, shows no picture
        /// instead of indexing out of bounds.
        /// </summary>
        private void SetNormalImage()
        {
            if (normalIndex >= 0 && normalIndex < Pics.Length)
            {
                // The plain name from Pics is passed to GetImage, the same call the Entity setter
                // makes for a "$"-prefixed name after stripping the prefix.
                picNormalImage.Image = ResourceExtend.GetImage(Pics[normalIndex]);
            }
            else
            {
                picNormalImage.Image = null;
            }

            // Before the entity is set, the picture box changes but there is no card to update.
            if (card != null)
            {
                // When the index is out of range, this sets the card's picture to null too, which
                // replaces any image the Entity setter loaded through GetImageEx.
                card.NormalImage = picNormalImage.Image;
                ApplyEntity();
            }
        }

        /// <summary>
        /// The index stops at 0. From -1 it stays -1, so the picture stays empty until Next is
        /// pressed.
        /// </summary>
        private void btnForward1_Click(object sender, EventArgs e)
        {
            if (normalIndex > 0)
            {
                normalIndex--;
            }
            SetNormalImage();
        }

        /// <summary>
        /// The index stops at the last picture. From -1 the first press moves to 0.
        /// </summary>
        private void btnNext1_Click(object sender, EventArgs e)
        {
            // With three pictures, index 2 stays at 2. With an empty Pics, Length - 1 is -1, so
            // the index never moves.
            if (normalIndex < Pics.Length - 1)
            {
                normalIndex++;
            }
            SetNormalImage();
        }

        /// <summary>
        /// This matches SetNormalImage but works on activeIndex, picActiveImage and the card's
        /// ActiveImage.
        /// </summary>
        private void SetActiveImage()
        {
            if (activeIndex >= 0 && activeIndex < Pics.Length)
            {
                picActiveImage.Image = ResourceExtend.GetImage(Pics[activeIndex]);
            }
            else
            {
                picActiveImage.Image = null;
            }

            if (card != null)
            {
                card.ActiveImage = picActiveImage.Image;
                ApplyEntity();
            }
        }

        /// <summary>
        /// This steps the active picture back and stops at 0. From -1 it stays -1.
        /// </summary>
        private void btnForward2_Click(object sender, EventArgs e)
        {
            if (activeIndex > 0)
            {
                activeIndex--;
            }
            SetActiveImage();
        }

        /// <summary>
        /// This steps the active picture forward and stops at the last entry. From -1 the first
        /// press moves to 0.
        /// </summary>
        private void btnNext2_Click(object sender, EventArgs e)
        {
            if (activeIndex < Pics.Length - 1)
            {
                activeIndex++;
            }
            SetActiveImage();
        }

        private void LoadDateType()
        {
            // The label for each DateType is looked up under "CustomDate_" plus its numeric value,
            // and the enum name is passed as the second argument. For example, value 3 uses the
            // key "CustomDate_3".
            foreach (BelviFen.Entities.Report.Dynamic.DateType type in Enum.GetValues(typeof(BelviFen.Entities.Report.Dynamic.DateType)))
            {
                // Each item stores the enum's int value. LoadEntity compares DType against it, and
                // Save casts it back to DateType.
                cmbDateType.Properties.Items.Add(new ComboxItem((int)type,
                    crm.GetString("CustomDate_" + (int)type, type.ToString())));
            }
        }

        private void LoadEntity()
        {
            if (Entity != null)
            {
                // Setting Text raises txtBTitle_TextChanged, which copies the same title into the
                // card and redraws the preview.
                txtBTitle.Text = this.Entity.Title;
                ComboxItem selItem = null;
                foreach (var item in cmbDateType.Properties.Items)
                {
                    // Items that are not ComboxItem are skipped, and the first item with an equal
                    // value is selected.
                    if (item is ComboxItem comboItem && comboItem.Value == (int)Entity.DType)
                    {
                        selItem = comboItem;
                        break;
                    }
                }

                if (selItem != null)
                {
                    // Setting the selection raises SelectedValueChanged. For Custom, that resets
                    // both dates to now, so the stored dates must be assigned after this.
                    cmbDateType.SelectedItem = selItem;
                }
                else
                {
                    // When DType matches no item, the first date type is shown.
                    cmbDateType.SelectedIndex = 0;
                }

                // For a date type other than Custom, the stored dates are shown but stay locked,
                // because the selection handler has already disabled both editors.
                dateFrom.DateTime = Entity.DateFrom;
                dateTo.DateTime = Entity.DateTo;

                // The "$" prefix is stripped here because Pics holds plain names. For example,
                // "$clock" becomes "clock", and Save adds the "$" back.
                SetCurrentNormalImage(Entity.NormalImgFile == null ? "" : Entity.NormalImgFile.Trim('$'));
                SetCurrentActiveImage(Entity.ActiveImgFile == null ? "" : Entity.ActiveImgFile.Trim('$'));
            }
            else
            {
                // Without an entity there is nothing to edit, so the whole form is disabled.
                this.Enabled = false;
            }
        }

        /// <summary>
        /// Each call passes the same card object again, so the preview shows whatever title and
        /// pictures the card holds now.
        /// </summary>
        private void ApplyEntity()
        {
            // The card is passed to the preview, which shows the current title and pictures.
            ucReportCard1.SetCardEntity(card);
        }

        private void txtBTitle_TextChanged(object sender, EventArgs e)
        {
            // The title is previewed live but reaches the entity only on Save.
            if (card != null)
            {
                card.Title = this.txtBTitle.Text;
                ApplyEntity();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no entity, nothing is written, but the dialog still closes with OK.
            if (Entity != null)
            {
                Entity.Title = txtBTitle.Text;
                // The combo is assumed to hold a ComboxItem. LoadEntity always selects either a
                // matching item or index 0.
                Entity.DType = (BelviFen.Entities.Report.Dynamic.DateType)(cmbDateType.SelectedItem as ComboxItem).Value;
                Entity.DateFrom = dateFrom.DateTime;
                Entity.DateTo = dateTo.DateTime;

                // The "$" prefix is added again so that the Entity setter later loads the picture
                // as a built-in resource.
                if (normalIndex >= 0 && normalIndex < Pics.Length)
                {
                    // For example, with Pics {"clock","chart"} and normalIndex 1, the stored name
                    // becomes "$chart".
                    Entity.NormalImgFile = "$" + Pics[normalIndex];
                }
                else
                {
                    // The existing name is kept, including a picture file of its own, and a null
                    // name becomes an empty string.
                    Entity.NormalImgFile = Entity.NormalImgFile ?? string.Empty;
                }

                if (activeIndex >= 0 && activeIndex < Pics.Length)
                {
                    // This uses the same rule as the normal picture: a valid index stores "$" plus
                    // the plain name, and -1 keeps the old value.
                    Entity.ActiveImgFile = "$" + Pics[activeIndex];
                }
                else
                {
                    Entity.ActiveImgFile = Entity.ActiveImgFile ?? string.Empty;
                }
            }
            // Setting DialogResult closes a form shown modally and reports the result to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied into Entity here, so the entity keeps the values it had before the
            // dialog opened.
            DialogResult = DialogResult.Cancel;
        }

        private void cmbDateType_SelectedValueChanged(object sender, EventArgs e)
        {
            // When no ComboxItem is selected, the else branch runs and treats the dates like
            // Custom: both are enabled and reset to now.
            if (cmbDateType.SelectedItem is ComboxItem dateItem)
            {
                BelviFen.Entities.Report.Dynamic.DateType dateType = (BelviFen.Entities.Report.Dynamic.DateType)dateItem.Value;
                // Choosing Custom enables both dates and starts them at the current time. Any
                // other type keeps the current dates but locks them.
                if (dateType == BelviFen.Entities.Report.Dynamic.DateType.Custom)
                {
                    this.dateFrom.Enabled = true;
                    this.dateFrom.DateTime = DateTime.Now;
                    this.dateTo.Enabled = true;
                    this.dateTo.DateTime = DateTime.Now;
                }
                else
                {
                    this.dateFrom.Enabled = false;
                    this.dateTo.Enabled = false;
                }
            }
            else
            {
                this.dateFrom.Enabled = true;
                this.dateFrom.DateTime = DateTime.Now;
                this.dateTo.Enabled = true;
                this.dateTo.DateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose passes over it and only the
        /// base class disposes the controls.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not when disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the controls and wires the handlers that drive everything above:
        /// TextChanged, SelectedValueChanged, the four arrow Click handlers, Save, Cancel and Load.
        /// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs delay initialization and
        /// layout until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEditCardEntity));
            this.txtBTitle = new System.Windows.Forms.TextBox();
            this.ucReportCard1 = new UCReportCard();
            this.labCDateType = new DevExpress.XtraEditors.LabelControl();
            this.cmbDateType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labTo = new System.Windows.Forms.Label();
            this.dateTo = new DevExpress.XtraEditors.DateEdit();
            this.dateFrom = new DevExpress.XtraEditors.DateEdit();
            this.labFrom = new System.Windows.Forms.Label();
            this.picNormalImage = new System.Windows.Forms.PictureBox();
            this.picActiveImage = new System.Windows.Forms.PictureBox();
            this.pan_rightTop = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.labActiveImage = new DevExpress.XtraEditors.LabelControl();
            this.labNormalImage = new DevExpress.XtraEditors.LabelControl();
            this.labTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnNext1 = new DevExpress.XtraEditors.LabelControl();
            this.btnForward1 = new DevExpress.XtraEditors.LabelControl();
            this.btnNext2 = new DevExpress.XtraEditors.LabelControl();
            this.btnForward2 = new DevExpress.XtraEditors.LabelControl();
            this.labEffect = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)(this.cmbDateType.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dateTo.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dateFrom.Properties)).BeginInit();
            ((ISupportInitialize)(this.picNormalImage)).BeginInit();
            ((ISupportInitialize)(this.picActiveImage)).BeginInit();
            this.pan_rightTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBTitle
            // 
            this.txtBTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBTitle.Location = new System.Drawing.Point(45, 75);
            this.txtBTitle.Name = "txtBTitle";
            this.txtBTitle.Size = new System.Drawing.Size(158, 22);
            this.txtBTitle.TabIndex = 12;
            this.txtBTitle.TextChanged += new System.EventHandler(this.txtBTitle_TextChanged);
            // 
            // ucReportCard1
            // 
            this.ucReportCard1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucReportCard1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ucReportCard1.Location = new System.Drawing.Point(444, 75);
            this.ucReportCard1.Name = "ucReportCard1";
            this.ucReportCard1.Size = new System.Drawing.Size(124, 124);
            this.ucReportCard1.TabIndex = 13;
            // 
            // labCDateType
            // 
            this.labCDateType.Location = new System.Drawing.Point(45, 120);
            this.labCDateType.Name = "labCDateType";
            this.labCDateType.Size = new System.Drawing.Size(58, 14);
            this.labCDateType.TabIndex = 45;
            this.labCDateType.Text = "Date Type";
            // 
            // cmbDateType
            // 
            this.cmbDateType.EditValue = "";
            this.cmbDateType.EnterMoveNextControl = true;
            this.cmbDateType.Location = new System.Drawing.Point(45, 140);
            this.cmbDateType.Name = "cmbDateType";
            this.cmbDateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDateType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbDateType.Size = new System.Drawing.Size(158, 20);
            this.cmbDateType.TabIndex = 44;
            this.cmbDateType.SelectedValueChanged += new System.EventHandler(this.cmbDateType_SelectedValueChanged);
            // 
            // labTo
            // 
            this.labTo.AutoSize = true;
            this.labTo.Location = new System.Drawing.Point(42, 247);
            this.labTo.Name = "labTo";
            this.labTo.Size = new System.Drawing.Size(22, 14);
            this.labTo.TabIndex = 43;
            this.labTo.Text = "To";
            this.labTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTo
            // 
            this.dateTo.EditValue = null;
            this.dateTo.Location = new System.Drawing.Point(45, 264);
            this.dateTo.Name = "dateTo";
            this.dateTo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.dateTo.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dateTo.Properties.Appearance.Options.UseBackColor = true;
            this.dateTo.Properties.Appearance.Options.UseBorderColor = true;
            this.dateTo.Properties.AutoHeight = false;
            this.dateTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTo.Size = new System.Drawing.Size(158, 20);
            this.dateTo.TabIndex = 42;
            // 
            // dateFrom
            // 
            this.dateFrom.EditValue = null;
            this.dateFrom.Location = new System.Drawing.Point(45, 201);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Properties.AllowFocused = false;
            this.dateFrom.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.dateFrom.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dateFrom.Properties.Appearance.Options.UseBackColor = true;
            this.dateFrom.Properties.Appearance.Options.UseBorderColor = true;
            this.dateFrom.Properties.AutoHeight = false;
            this.dateFrom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFrom.Size = new System.Drawing.Size(158, 20);
            this.dateFrom.TabIndex = 41;
            // 
            // labFrom
            // 
            this.labFrom.AutoSize = true;
            this.labFrom.Location = new System.Drawing.Point(42, 184);
            this.labFrom.Name = "labFrom";
            this.labFrom.Size = new System.Drawing.Size(34, 14);
            this.labFrom.TabIndex = 40;
            this.labFrom.Text = "From";
            this.labFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picNormalImage
            // 
            this.picNormalImage.Location = new System.Drawing.Point(265, 75);
            this.picNormalImage.Name = "picNormalImage";
            this.picNormalImage.Size = new System.Drawing.Size(90, 90);
            this.picNormalImage.TabIndex = 47;
            this.picNormalImage.TabStop = false;
            // 
            // picActiveImage
            // 
            this.picActiveImage.Location = new System.Drawing.Point(265, 194);
            this.picActiveImage.Name = "picActiveImage";
            this.picActiveImage.Size = new System.Drawing.Size(90, 90);
            this.picActiveImage.TabIndex = 48;
            this.picActiveImage.TabStop = false;
            // 
            // pan_rightTop
            // 
            this.pan_rightTop.Controls.Add(this.btnCancel);
            this.pan_rightTop.Controls.Add(this.btnSave);
            this.pan_rightTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pan_rightTop.Location = new System.Drawing.Point(3, 320);
            this.pan_rightTop.Name = "pan_rightTop";
            this.pan_rightTop.Size = new System.Drawing.Size(606, 39);
            this.pan_rightTop.TabIndex = 49;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(496, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(390, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labActiveImage
            // 
            this.labActiveImage.Location = new System.Drawing.Point(265, 174);
            this.labActiveImage.Name = "labActiveImage";
            this.labActiveImage.Size = new System.Drawing.Size(72, 14);
            this.labActiveImage.TabIndex = 52;
            this.labActiveImage.Text = "Active Image";
            // 
            // labNormalImage
            // 
            this.labNormalImage.Location = new System.Drawing.Point(265, 55);
            this.labNormalImage.Name = "labNormalImage";
            this.labNormalImage.Size = new System.Drawing.Size(75, 14);
            this.labNormalImage.TabIndex = 53;
            this.labNormalImage.Text = "Normal Image";
            // 
            // labTitle
            // 
            this.labTitle.Location = new System.Drawing.Point(45, 55);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(24, 14);
            this.labTitle.TabIndex = 54;
            this.labTitle.Text = "Title";
            // 
            // btnNext1
            // 
            this.btnNext1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnNext1.Appearance.HoverImage")));
            this.btnNext1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnNext1.Appearance.Image")));
            this.btnNext1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnNext1.Location = new System.Drawing.Point(361, 109);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(28, 28);
            this.btnNext1.TabIndex = 56;
            this.btnNext1.Click += new System.EventHandler(this.btnNext1_Click);
            // 
            // btnForward1
            // 
            this.btnForward1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnForward1.Appearance.HoverImage")));
            this.btnForward1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnForward1.Appearance.Image")));
            this.btnForward1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnForward1.Location = new System.Drawing.Point(361, 75);
            this.btnForward1.Name = "btnForward1";
            this.btnForward1.Size = new System.Drawing.Size(28, 28);
            this.btnForward1.TabIndex = 55;
            this.btnForward1.Click += new System.EventHandler(this.btnForward1_Click);
            // 
            // btnNext2
            // 
            this.btnNext2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnNext2.Appearance.HoverImage")));
            this.btnNext2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnNext2.Appearance.Image")));
            this.btnNext2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnNext2.Location = new System.Drawing.Point(361, 228);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.Size = new System.Drawing.Size(28, 28);
            this.btnNext2.TabIndex = 58;
            this.btnNext2.Click += new System.EventHandler(this.btnNext2_Click);
            // 
            // btnForward2
            // 
            this.btnForward2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnForward2.Appearance.HoverImage")));
            this.btnForward2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnForward2.Appearance.Image")));
            this.btnForward2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnForward2.Location = new System.Drawing.Point(361, 194);
            this.btnForward2.Name = "btnForward2";
            this.btnForward2.Size = new System.Drawing.Size(28, 28);
            this.btnForward2.TabIndex = 57;
            this.btnForward2.Click += new System.EventHandler(this.btnForward2_Click);
            // 
            // labEffect
            // 
            this.labEffect.Location = new System.Drawing.Point(444, 55);
            this.labEffect.Name = "labEffect";
            this.labEffect.Size = new System.Drawing.Size(33, 14);
            this.labEffect.TabIndex = 59;
            this.labEffect.Text = "Effect";
            // 
            // FormEditCardEntity
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 362);
            this.Controls.Add(this.labEffect);
            this.Controls.Add(this.btnNext2);
            this.Controls.Add(this.btnForward2);
            this.Controls.Add(this.btnNext1);
            this.Controls.Add(this.btnForward1);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.labNormalImage);
            this.Controls.Add(this.labActiveImage);
            this.Controls.Add(this.pan_rightTop);
            this.Controls.Add(this.picActiveImage);
            this.Controls.Add(this.picNormalImage);
            this.Controls.Add(this.labCDateType);
            this.Controls.Add(this.cmbDateType);
            this.Controls.Add(this.labTo);
            this.Controls.Add(this.dateTo);
            this.Controls.Add(this.dateFrom);
            this.Controls.Add(this.labFrom);
            this.Controls.Add(this.ucReportCard1);
            this.Controls.Add(this.txtBTitle);
            this.Name = "FormEditCardEntity";
            this.Text = "FormEditCardEntity";
            this.Load += new System.EventHandler(this.FormEditCardEntity_Load);
            this.Controls.SetChildIndex(this.txtBTitle, 0);
            this.Controls.SetChildIndex(this.ucReportCard1, 0);
            this.Controls.SetChildIndex(this.labFrom, 0);
            this.Controls.SetChildIndex(this.dateFrom, 0);
            this.Controls.SetChildIndex(this.dateTo, 0);
            this.Controls.SetChildIndex(this.labTo, 0);
            this.Controls.SetChildIndex(this.cmbDateType, 0);
            this.Controls.SetChildIndex(this.labCDateType, 0);
            this.Controls.SetChildIndex(this.picNormalImage, 0);
            this.Controls.SetChildIndex(this.picActiveImage, 0);
            this.Controls.SetChildIndex(this.pan_rightTop, 0);
            this.Controls.SetChildIndex(this.labActiveImage, 0);
            this.Controls.SetChildIndex(this.labNormalImage, 0);
            this.Controls.SetChildIndex(this.labTitle, 0);
            this.Controls.SetChildIndex(this.btnForward1, 0);
            this.Controls.SetChildIndex(this.btnNext1, 0);
            this.Controls.SetChildIndex(this.btnForward2, 0);
            this.Controls.SetChildIndex(this.btnNext2, 0);
            this.Controls.SetChildIndex(this.labEffect, 0);
            ((ISupportInitialize)(this.cmbDateType.Properties)).EndInit();
            ((ISupportInitialize)(this.dateTo.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateTo.Properties)).EndInit();
            ((ISupportInitialize)(this.dateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateFrom.Properties)).EndInit();
            ((ISupportInitialize)(this.picNormalImage)).EndInit();
            ((ISupportInitialize)(this.picActiveImage)).EndInit();
            this.pan_rightTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtBTitle;
        private UCReportCard ucReportCard1;
        private DevExpress.XtraEditors.LabelControl labCDateType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDateType;
        private System.Windows.Forms.Label labTo;
        private DevExpress.XtraEditors.DateEdit dateTo;
        private DevExpress.XtraEditors.DateEdit dateFrom;
        private System.Windows.Forms.Label labFrom;
        private System.Windows.Forms.PictureBox picNormalImage;
        private System.Windows.Forms.PictureBox picActiveImage;
        private System.Windows.Forms.Panel pan_rightTop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private DevExpress.XtraEditors.LabelControl labActiveImage;
        private DevExpress.XtraEditors.LabelControl labNormalImage;
        private DevExpress.XtraEditors.LabelControl labTitle;
        /// <summary>
        /// These four arrow controls are labels that show images and act as buttons through their
        /// Click handlers. The 1 pair steps the normal picture, and the 2 pair steps the active
        /// picture.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl btnNext1;
        private DevExpress.XtraEditors.LabelControl btnForward1;
        private DevExpress.XtraEditors.LabelControl btnNext2;
        private DevExpress.XtraEditors.LabelControl btnForward2;
        private DevExpress.XtraEditors.LabelControl labEffect;
    }
}
