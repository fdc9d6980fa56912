/*
 * Holds what one report card shows: a caller-supplied model, a title, and normal and active images
 * for the card and each of three corner icons, with each icon's visibility flag and tooltip.
 */
using System;
using System.Drawing;
using BelviFen.BLL.Payroll;

namespace UI.Reports
{
    public class QuickCard
    {
        /// <summary>
        /// UCReportCard treats a null CardModel as no data and disables itself.
        /// </summary>
        public object CardModel { get; set; }
        public String Title { get; set; }
        public Image NormalImage { get; set; }
        public Image ActiveImage { get; set; }
        public Image RightTopNormalImage { get; set; }
        public Image RightTopActiveImage { get; set; }
        public Image LeftTopNormalImage { get; set; }
        public Image LeftTopActiveImage { get; set; }
        public Image LeftTopExNormalImage { get; set; }
        public Image LeftTopExActiveImage { get; set; }
        public bool RightTopIconVisiblity { get; set; }
        public String RightTopIconToolTip { get; set; }
        public bool LeftTopIconVisiblity { get; set; }
        public String LeftTopIconToolTip { get; set; }
        public bool LeftTopExIconVisiblity { get; set; }
        public String LeftTopExIconToolTip { get; set; }
    }
}
