/*
 * Turns a report CardEntity into a QuickCard tile with three corner icons: a settings tool at left
 * top, a remove icon at right top, and a design icon. The design icon shows only when the card has
 * a positive RTemplateId or a non-blank FName. The three tooltip strings are public static fields
 * that can be reassigned, and each card built afterwards uses the new text. The tile's title comes
 * from the entity.
 */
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
            QuickCard quickCard = new QuickCard();
            quickCard.CardModel = entity;

            quickCard.LeftTopIconVisiblity = true;
            quickCard.LeftTopIconToolTip = StrSetting;
            quickCard.LeftTopActiveImage = UI.Reports.Resource.Ico16_Tool;
            quickCard.LeftTopNormalImage = UI.Reports.Resource.Ico16_Tool;

            quickCard.RightTopIconVisiblity = true;
            quickCard.RightTopIconToolTip = StrRemove;
            quickCard.RightTopActiveImage = UI.Reports.Resource.Ico16_Delete_b;
            quickCard.RightTopNormalImage = UI.Reports.Resource.Ico16_Delete;

            quickCard.LeftTopExIconVisiblity = (entity.RTemplateId > 0 || !string.IsNullOrWhiteSpace(entity.FName));
            quickCard.LeftTopExIconToolTip = StrDesign;
            quickCard.LeftTopExActiveImage = UI.Reports.Resource.Ico16_Design;
            quickCard.LeftTopExNormalImage = UI.Reports.Resource.Ico16_Design;

            quickCard.Title = entity.Title;
            // A leading "$" marks a built-in resource name, so "$Report" loads "Report" through
            // GetImage, while any other value goes to GetImageEx unchanged. TrimStart removes
            // every leading "$", not just the first.
            quickCard.ActiveImage = entity.ActiveImgFile.StartsWith("$") ? ResourceExtend.GetImage(entity.ActiveImgFile.TrimStart('$')) : ResourceExtend.GetImageEx(entity.ActiveImgFile);
            quickCard.NormalImage = entity.NormalImgFile.StartsWith("$") ? ResourceExtend.GetImage(entity.NormalImgFile.TrimStart('$')) : ResourceExtend.GetImageEx(entity.NormalImgFile);

            return quickCard;
        }
    }
}
