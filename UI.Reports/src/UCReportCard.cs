/*
 * A user control that shows one QuickCard as an image with a title beneath and three small corner
 * icons over the image. LoadData copies the card's texts and normal images into the controls, both
 * on Load and whenever SetCardEntity swaps the card; without a card or model the control is
 * disabled. Every hover, move and leave over the image or an icon runs CheckState, which compares
 * the cursor's screen position with each control to show the icons and choose active or normal
 * images. Clicks raise events carrying the card, and a double click on the title opens an inline
 * rename that ends by raising OnUpdate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using BelviFen.BLL.System;

namespace UI.Reports
{
    /// <summary>
    /// 报表卡片
    /// </summary>
    public partial class UCReportCard : UserControl
    {
        /// <summary>
        /// Each delegate type takes the card the control is showing.
        /// </summary>
        public delegate void RightTopEvent(QuickCard entity);
        public delegate void LeftTopEvent(QuickCard entity);
        public delegate void LeftTopExEvent(QuickCard entity);
        public delegate void ViewReportEvent(QuickCard entity);
        public delegate void UpdateEntityEvent(QuickCard entity);
        public UCReportCard()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stays null until a constructor or SetCardEntity sets it. CheckState reads it without a
        /// check, so every mouse handler tests it first.
        /// </summary>
        QuickCard entity;

        /// <summary>
        /// Only stores the card; the controls are filled when Load runs LoadData.
        /// </summary>
        public UCReportCard(QuickCard _entity)
            : this()
        {
            entity = _entity;
        }

        public event RightTopEvent OnRightTopClick;
        public event LeftTopEvent OnLeftTopClick;
        public event LeftTopExEvent OnLeftTopExClick;
        public event ViewReportEvent ViewReport;
        public event UpdateEntityEvent OnUpdate;

        /// <summary>
        /// 设置卡片的数据
        /// </summary>
        /// <param name="_entity">实体数据</param>
        public void SetCardEntity(QuickCard _entity)
        {
            entity = _entity;
            // Redraws at once, so a card set after Load still appears.
            LoadData();
        }

        private void ReportCard_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // When this check fails, only Enabled changes and the controls keep whatever they
            // showed before.
            if (entity != null && entity.CardModel != null)
            {
                this.Enabled = true;

                this.btnPicLeftTop.ToolTip = entity.LeftTopIconToolTip;
                // The icons start hidden; only CheckState shows them, and only while the cursor is
                // over the image.
                this.btnPicLeftTop.Visible = false;
                this.btnPicLeftTop.Image = entity.LeftTopNormalImage;

                this.btnPicLeftTopEx.ToolTip = entity.LeftTopExIconToolTip;
                this.btnPicLeftTopEx.Visible = false;
                this.btnPicLeftTopEx.Image = entity.LeftTopExNormalImage;

                this.btnPicRightTop.ToolTip = entity.RightTopIconToolTip;
                this.btnPicRightTop.Visible = false;
                this.btnPicRightTop.Image = entity.RightTopNormalImage;

                this.lblReportName.Text = entity.Title;
                // Centres the title horizontally at a fixed height. With the card 124 wide and the
                // label 120, x is (124 - 120) / 2 = 2.
                lblReportName.Location = new Point((this.Width -lblReportName.Width) / 2, 104);

                this.picReportImage.Image = entity.NormalImage;
            }
            else
            {
                this.Enabled = false;
            }
        }

        private void CheckState()
        {
            // Rectangles are converted to screen coordinates because Control.MousePosition is in
            // screen coordinates, so all tests share one space.
            Rectangle picImageRectScreen = this.picReportImage.RectangleToScreen(this.picReportImage.ClientRectangle);
            Rectangle btnPicLeftTopRectScreen = this.btnPicLeftTop.RectangleToScreen(this.btnPicLeftTop.ClientRectangle);
            Rectangle btnPicRightTopRectScreen = this.btnPicRightTop.RectangleToScreen(this.btnPicRightTop.ClientRectangle);
            Rectangle btnPicLeftTopExRectScreen = this.btnPicLeftTopEx.RectangleToScreen(this.btnPicLeftTopEx.ClientRectangle);
            Point mousePosition = Control.MousePosition;
            // Each icon lies inside the image's bounds, so a cursor on an icon also counts as over
            // the image and keeps the hover look; the icon tests therefore sit inside this branch.
            if (picImageRectScreen.Contains(mousePosition))
            {
                this.picReportImage.Image = entity.ActiveImage;
                this.btnPicLeftTop.Visible = entity.LeftTopIconVisiblity;
                this.btnPicLeftTopEx.Visible = entity.LeftTopExIconVisiblity;
                this.btnPicRightTop.Visible = entity.RightTopIconVisiblity;
                

                if (btnPicLeftTopRectScreen.Contains(mousePosition))
                {
                    this.btnPicLeftTop.Image = entity.LeftTopActiveImage;
                }
                else
                {
                    this.btnPicLeftTop.Image = entity.LeftTopNormalImage;
                }

                if (btnPicRightTopRectScreen.Contains(mousePosition))
                {
                    this.btnPicRightTop.Image = entity.RightTopActiveImage;
                }
                else
                {
                   this.btnPicRightTop.Image = entity.RightTopNormalImage;
                }
                if (btnPicLeftTopExRectScreen.Contains(mousePosition))
                {
                    this.btnPicLeftTopEx.Image = entity.LeftTopExActiveImage;
                }
                else
                {
                    this.btnPicLeftTopEx.Image = entity.LeftTopExNormalImage;
                }
            }
            else
            {
                // Icon images are left unchanged here; the next pass inside the image sets them
                // again.
                this.picReportImage.Image = entity.NormalImage;
                this.btnPicRightTop.Visible = false;
                this.btnPicLeftTop.Visible = false;
                this.btnPicLeftTopEx.Visible = false;
            }
        }

        /// <summary>
        /// The hover, move and leave handlers for the image and all three icons make the same
        /// guarded call, so state always comes from the cursor position, not from which control
        /// raised the event.
        /// </summary>
        private void ReportCard_MouseHover(object sender, EventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void ReportCardImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void ReportCard_MouseLeave(object sender, EventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void btnPicLeftTop_MouseHover(object sender, EventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void btnPicLeftTop_MouseLeave(object sender, EventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void btnPicLeftTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void btnPicRightTop_MouseHover(object sender, EventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void btnPicRightTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void btnPicRightTop_MouseLeave(object sender, EventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void btnPicLeftTopEx_MouseHover(object sender, EventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void btnPicLeftTopEx_MouseLeave(object sender, EventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        private void btnPicLeftTopEx_MouseMove(object sender, MouseEventArgs e)
        {
            if (entity != null)
            {
                CheckState();
            }
        }

        /// <summary>
        /// 双击名称，重新命名报表名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReportName_DoubleClick(object sender, EventArgs e)
        {
            // Swaps the label for the text box, seeded with the current title, to start an inline
            // rename.
            this.lblReportName.Visible = false;
            this.txtReportName.Visible = true;
            this.txtReportName.Text = this.lblReportName.Text;
            this.txtReportName.Focus();
           
            
        }

        /// <summary>
        /// 文本框失去焦点,验证数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtReportName_Leave(object sender, EventArgs e)
        {
            // The label takes the typed text in every case, but the card's Title changes and
            // OnUpdate fires only when a card with a model is set.
            this.txtReportName.Visible = false;
            this.lblReportName.Visible = true;
            this.lblReportName.Text = this.txtReportName.Text;
            if (entity != null && entity.CardModel != null)
            {
                entity.Title = this.txtReportName.Text;
                if (OnUpdate != null)
                    OnUpdate(entity);
            }

        }

        private void btnPicRightTop_Click(object sender, EventArgs e)
        {
            // Click events pass the current card, which is null if none was ever set.
            if (OnRightTopClick != null)
            {
                OnRightTopClick(entity);
            }
        }

        private void picReportImage_Click(object sender, EventArgs e)
        {
            // The wait cursor shows while ViewReport handlers run, since they run synchronously
            // before the arrow returns.
            this.Cursor = Cursors.WaitCursor;
            //报表预览
            if (ViewReport != null)
            {
                ViewReport(entity);
            }
            this.Cursor = Cursors.Arrow;
        }

        private void btnPicLeftTop_Click(object sender, EventArgs e)
        {
            if (OnLeftTopClick != null)
            {
                OnLeftTopClick(entity);
            }
        }

        private void btnPicLeftTopEx_Click(object sender, EventArgs e)
        {
            if (OnLeftTopExClick != null)
            {
                OnLeftTopExClick(entity);
            }
        }

        private void lblReportName_Click(object sender, EventArgs e)
        {
            // Moves focus to the card itself.
            this.Focus();
        }

        private void ReportCard_Click(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// 可直接回车，用回车代替失去焦点/
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtReportName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter commits through the same code as losing focus, so both paths update the
                // label, the title and listeners in the same way.
                txtReportName_Leave(sender,e);
            }
        }
    }
}
