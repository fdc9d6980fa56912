using System;
using BelviFen.Entities.Report;

namespace UI.Reports
{
    public static class CardEntityExtend
    {
        public static string StrSetting = "Setting";

        public static string StrRemove = "Remove";

        public static string StrDesign = "Design";

        public static QuickCard ToQuickCard(this CardEntity entity)
        {
            QuickCard qTableModel = new QuickCard();
            qTableModel.CardModel = entity;

            qTableModel.LeftTopIconVisiblity = true;
            qTableModel.LeftTopIconToolTip = StrSetting;
            qTableModel.LeftTopActiveImage = UI.Reports.Resource.Ico16_Tool;
            qTableModel.LeftTopNormalImage = UI.Reports.Resource.Ico16_Tool;

            qTableModel.RightTopIconVisiblity = true;
            qTableModel.RightTopIconToolTip = StrRemove;
            qTableModel.RightTopActiveImage = UI.Reports.Resource.Ico16_Delete_b;
            qTableModel.RightTopNormalImage = UI.Reports.Resource.Ico16_Delete;

            // The design icon shows only when the card has a template id above zero or a non-blank
            // file name.
            qTableModel.LeftTopExIconVisiblity = (entity.RTemplateId > 0 || !string.IsNullOrWhiteSpace(entity.FName));
            qTableModel.LeftTopExIconToolTip = StrDesign;
            qTableModel.LeftTopExActiveImage = UI.Reports.Resource.Ico16_Design;
            qTableModel.LeftTopExNormalImage = UI.Reports.Resource.Ico16_Design;

            qTableModel.Title = entity.Title;
            // A leading "$" marks a name looked up with GetImage after the "$" is stripped; any
            // other name goes to GetImageEx. ActiveImgFile and NormalImgFile must not be null.
            qTableModel.ActiveImage = entity.ActiveImgFile.StartsWith("$") ? ResourceExtend.GetImage(entity.ActiveImgFile.TrimStart('$')) : ResourceExtend.GetImageEx(entity.ActiveImgFile);
            qTableModel.NormalImage = entity.NormalImgFile.StartsWith("$") ? ResourceExtend.GetImage(entity.NormalImgFile.TrimStart('$')) : ResourceExtend.GetImageEx(entity.NormalImgFile);

            return qTableModel;
        }
    }
}
