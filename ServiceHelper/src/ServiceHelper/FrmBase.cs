/*
 * Frameless tool window base. InitializeComponent builds four border panels and a title panel
 * holding the logo, caption and close label. It hooks Load and the drag handlers. On Load,
 * LanguageReload swaps in the language resources and walks the control tree to set skins, colours,
 * texts and font, then SetMainColor recolours the title area. Dragging shares three fields: a left
 * press on the title panel, caption or logo stores the form and mouse positions, each move offsets
 * the form by the screen delta, and a release stops it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BelviFen.Language;

namespace ServiceHelper
{
    /// <summary>
    /// Base for frameless tool windows. Derived forms get a draggable title bar, a close button,
    /// and texts, skin, font and colours applied to every control they hold when the form loads.
    /// </summary>
    public class FrmBase : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True only between a left-button press on the title area and the next mouse release;
        /// MouseMove does nothing while it is false.
        /// </summary>
        private bool isMouseDown;
        /// <summary>
        /// Form location captured at the press; each move adds the mouse offset to this fixed
        /// point, so the form never drifts from repeated small moves.
        /// </summary>
        private Point formLocation;//Store Position of the form  
        /// <summary>
        /// Mouse position in screen coordinates captured together with formLocation at the press.
        /// </summary>
        private Point mouseDownPosition;	//set start potion of mouse
        /// <summary>
        /// Owns imageCollection1, which is created with this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlLeftBordor;
        private System.Windows.Forms.Panel pnlTopBordor;
        private System.Windows.Forms.Panel pnlRightBordor;
        private System.Windows.Forms.Panel pnlBottomBordor;
        private System.Windows.Forms.Panel pnlTitle;
        private DevExpress.XtraEditors.PictureEdit picLogo;
        private DevExpress.XtraEditors.LabelControl lblCaption;
        /// <summary>
        /// A label used as the close button: a click closes the form, and it shows image 0 normally
        /// and image 1 on hover from imageCollection1.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl btnClose1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Derived forms use this for their own strings. It holds the chosen language only after
        /// Load.
        /// </summary>
        protected ResourcesManagement crm = new ResourcesManagement();
        /// <summary>
        /// After construction the controls exist but no language, skin or font work has run; all of
        /// that waits for Load.
        /// </summary>
        public FrmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. It sets the caption text shown in the title bar.
        /// </summary>
        public string FormCaption
        {
            // There is no getter, so the caption cannot be read back through this property.
            set { lblCaption.Text = value; }
        }

        /// <summary>
        /// Only the title panel and top border are recoloured; the left, right and bottom borders
        /// keep the colour set in InitializeComponent.
        /// </summary>
        private void SetMainColor()
        {
            this.pnlTitle.BackColor = SystemColor.MainColor;
            this.pnlTopBordor.BackColor = SystemColor.MainColor;
        }

        /// <summary>
        /// Branch by type decides how much each control gets: the first-level types get only skin
        /// and colours, the nested types also get resources and font, and only an unmatched control
        /// that has children is walked further.
        /// </summary>
        private void SetLanguage(Control.ControlCollection cc)
        {
            // Only the direct children of the given collection are visited here; deeper levels are
            // reached through the recursive call below.
            foreach (Control c in cc)
            {
                // Rich text boxes are skipped entirely: no texts, no font and no walk into their
                // children.
                if (c is System.Windows.Forms.RichTextBox) { continue; }
                // Controls are matched by exact full type name, so a subclass of any editor below
                // falls through to the general branch instead.
                if (c.GetType().ToString() == "DevExpress.XtraGrid.GridControl")
                {
                    // A grid gets only its skin; its child controls are not walked and it gets no
                    // texts or font.
                    DevExpress.XtraGrid.GridControl tempGrid = (DevExpress.XtraGrid.GridControl)c;
                    tempGrid.LookAndFeel.UseDefaultLookAndFeel = false;
                    tempGrid.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                }
                else if (c.GetType().ToString() == "DevExpress.XtraEditors.TextEdit")
                {
                    TextEdit tempText = (TextEdit)c;
                    tempText.BackColor = SystemColor.BackColor;
                    // These two search boxes keep the default skin but still take the common back
                    // colour.
                    if (tempText.Name != "FrmDatalistedtSearch" && tempText.Name != "edtSearch")
                    {
                        tempText.LookAndFeel.UseDefaultLookAndFeel = false;
                        tempText.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                    }
                }
                else if (c.GetType().ToString() == "DevExpress.XtraEditors.PictureEdit")
                {
                    PictureEdit tempPicture = (PictureEdit)c;
                    tempPicture.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                    tempPicture.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                    tempPicture.BackColor = SystemColor.BackColor;
                }
                else if (c.GetType().ToString() == "DevExpress.XtraEditors.TextBoxMaskBox")
                { }
                else if (c.GetType().ToString() == "DevExpress.XtraEditors.DateEdit")
                {
                    DateEdit mDateEdit = (DateEdit)c;
                    mDateEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                    mDateEdit.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                    // The clear button is hidden on every date editor handled here.
                    mDateEdit.Properties.ShowClear = false;
                    mDateEdit.BackColor = SystemColor.BackColor;
                }
                else
                {
                    // Types matched in this inner chain still get resources and the Tahoma font
                    // below, but their children are never walked.
                    if (c.GetType().ToString() == "DevExpress.XtraEditors.SpinEdit")
                    {
                        SpinEdit spinEdit = (SpinEdit)c;
                        spinEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                        spinEdit.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                        spinEdit.BackColor = SystemColor.BackColor;
                    }
                    else if (c.GetType().ToString() == "DevExpress.XtraEditors.ComboBoxEdit")
                    {
                        ComboBoxEdit cbe = (ComboBoxEdit)c;
                        // Unlike the other editors here, the combo box keeps its own back colour.
                        cbe.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
                        cbe.Properties.ShowPopupShadow = false;
                        cbe.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                        cbe.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                        cbe.Properties.DropDownItemHeight = 22;
                    }
                    else if (c.GetType().ToString() == "DevExpress.XtraEditors.RadioGroup")
                    {
                        RadioGroup radioGroup = (RadioGroup)c;
                        radioGroup.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                        radioGroup.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                        radioGroup.BackColor = SystemColor.BackColor;
                    }
                    else if (c.GetType().ToString() == "DevExpress.XtraEditors.MemoEdit")
                    {
                        DevExpress.XtraEditors.MemoEdit memoEdit = (MemoEdit)c;
                        memoEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                        memoEdit.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
                        memoEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                        memoEdit.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                        memoEdit.BackColor = SystemColor.BackColor;
                    }
                    else if (c.GetType().ToString() == "DevExpress.XtraEditors.MemoExEdit")
                    {
                        MemoExEdit memoExEdit = (MemoExEdit)c;
                        memoExEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                        memoExEdit.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
                        memoExEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                        memoExEdit.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                        memoExEdit.BackColor = SystemColor.BackColor;
                    }
                    else if (c.GetType().ToString() == "DevExpress.XtraEditors.CheckEdit")
                    {
                        CheckEdit checkEdit = (CheckEdit)c;
                        checkEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
                        // Check boxes take their checked and unchecked pictures from the project
                        // resources and get no skin or back colour.
                        checkEdit.Properties.PictureChecked = global::ServiceHelper.Properties.Resources._checked1;
                        checkEdit.Properties.PictureUnchecked = global::ServiceHelper.Properties.Resources._uncheck1;
                    }
                    else if (c.GetType().ToString() == "DevExpress.XtraEditors.TimeEdit")
                    {
                        TimeEdit timeEdit = (TimeEdit)c;
                        timeEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                        // Edit value changes are reported only after 2000 ms without further
                        // edits, so typing a time raises one change.
                        timeEdit.Properties.EditValueChangedDelay = 2000;
                        timeEdit.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
                        timeEdit.BackColor = SystemColor.BackColor;
                    }
                    else if (c.HasChildren)
                    {
                        this.SetLanguage(c.Controls);
                    }

                    // This runs after the children are done, so a container's own resources are
                    // applied last.
                    crm.ApplyResources(c, c.Name);

                    // Every control in this branch gets the same font, replacing whatever the
                    // designer or the resources set.
                    c.Font = new System.Drawing.Font("Tahoma", 9F);
                }
            }
        }

        /// <summary>
        /// Before this runs, crm still holds the instance from the field initializer.
        /// </summary>
        private void LanguageReload()
        {
            // The language lookup is skipped in the designer so the base form can still be edited
            // there.
            if (!this.DesignMode)
            {
                // This replaces the field's initial instance. Anything that reads crm before Load
                // gets that initial instance, not the chosen language.
                crm = Language.GetLanguageRes();
                // The walk starts from the form's children, so the title panel is visited and
                // through it the caption and close labels get resources and font, while the logo
                // gets only its PictureEdit skin and back colour.
                this.SetLanguage(this.Controls);
                // The tooltip falls back to an empty string when the key is missing.
                btnClose1.ToolTip = crm.GetString("btnClose", "");
            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so this runs once before the form is first shown,
        /// after any derived constructor.
        /// </summary>
        private void FrmBase_Load(object sender, System.EventArgs e)
        {
            // Language runs first, so the two panels end with MainColor whatever the resources
            // gave them.
            LanguageReload();
            SetMainColor();
        }

        /// <summary>
        /// Wired to the title panel, caption and logo, so moving over any of them can drag the
        /// form.
        /// </summary>
        private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // Both deltas stay zero when no drag is active, and the location is then left
            // unchanged.
            int deltaX = 0;     //Take distance of how much mouse has moved in x direction  
            int deltaY = 0;
            // The form moves only between a left-button press and its release.
            if (isMouseDown)
            {
                // Screen coordinates are used so the result does not shift as the form moves under
                // the mouse. Example: form at (100,50), press at (300,60), mouse now at (320,70)
                // gives a delta of (-20,-10) and a new location of (120,60).
                Point mousePosition = Control.MousePosition;
                deltaX = mouseDownPosition.X - mousePosition.X;
                deltaY = mouseDownPosition.Y - mousePosition.Y;
                this.Location = new Point(formLocation.X - deltaX, formLocation.Y - deltaY);
            }
        }

        private void pnlTitle_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button's release ends the drag, not only the left one.
            isMouseDown = false;
        }

        /// <summary>
        /// Shared by the title panel, caption and logo, so a press on any of them starts a drag.
        /// </summary>
        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle presses do not start a drag.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isMouseDown = true;
                // The form position and the mouse position are stored together at the press. Every
                // move is measured from this pair.
                formLocation = Location;
                mouseDownPosition = Control.MousePosition;
            }
        }

        private void btnClose1_Click(object sender, EventArgs e)
        {
            // Closing goes through the normal Close path, so closing events on derived forms still
            // fire.
            this.Close();
        }

        #region Designer

        /// <summary>
        /// Releases the components container before the base disposal, and with it the image
        /// collection that holds the close button images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the title bar and borders, reads their layout from the form's resources, and
        /// attaches the same three drag handlers to the title panel, caption and logo. It also sets
        /// no border, no taskbar button and key preview, and hooks Load to start the language and
        /// colour pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.pnlLeftBordor = new System.Windows.Forms.Panel();
            this.pnlTopBordor = new System.Windows.Forms.Panel();
            this.pnlRightBordor = new System.Windows.Forms.Panel();
            this.pnlBottomBordor = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose1 = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.picLogo = new DevExpress.XtraEditors.PictureEdit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeftBordor
            // 
            this.pnlLeftBordor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            resources.ApplyResources(this.pnlLeftBordor, "pnlLeftBordor");
            this.pnlLeftBordor.Name = "pnlLeftBordor";
            // 
            // pnlTopBordor
            // 
            this.pnlTopBordor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            resources.ApplyResources(this.pnlTopBordor, "pnlTopBordor");
            this.pnlTopBordor.Name = "pnlTopBordor";
            // 
            // pnlRightBordor
            // 
            this.pnlRightBordor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            resources.ApplyResources(this.pnlRightBordor, "pnlRightBordor");
            this.pnlRightBordor.Name = "pnlRightBordor";
            // 
            // pnlBottomBordor
            // 
            this.pnlBottomBordor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            resources.ApplyResources(this.pnlBottomBordor, "pnlBottomBordor");
            this.pnlBottomBordor.Name = "pnlBottomBordor";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.pnlTitle.Controls.Add(this.btnClose1);
            this.pnlTitle.Controls.Add(this.lblCaption);
            this.pnlTitle.Controls.Add(this.picLogo);
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            this.pnlTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseUp);
            // 
            // btnClose1
            // 
            resources.ApplyResources(this.btnClose1, "btnClose1");
            this.btnClose1.Appearance.HoverImageIndex = 1;
            this.btnClose1.Appearance.ImageIndex = 0;
            this.btnClose1.Appearance.ImageList = this.imageCollection1;
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "btnClose.png");
            this.imageCollection1.Images.SetKeyName(1, "btnCloseM.png");
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            this.lblCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseUp);
            // 
            // picLogo
            // 
            this.picLogo.EditValue = global::ServiceHelper.Properties.Resources.Logo;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.Properties.AllowFocused = false;
            this.picLogo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picLogo.Properties.Appearance.BackColor")));
            this.picLogo.Properties.Appearance.Options.UseBackColor = true;
            this.picLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLogo.Properties.ShowMenu = false;
            this.picLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.picLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            this.picLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            this.picLogo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseUp);
            // 
            // FrmBase
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("FrmBase.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlBottomBordor);
            this.Controls.Add(this.pnlRightBordor);
            this.Controls.Add(this.pnlLeftBordor);
            this.Controls.Add(this.pnlTopBordor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmBase";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmBase_Load);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
