/*
 * Shows standard Windows Forms message boxes, each titled with the application's product name: a
 * yes/no question, an information note and an error.
 */
using System.Windows.Forms;

namespace BelviFen.UI.Base
{
    public static class XtraMessageBoxHelper
    {
        /// <summary>
        /// Returns DialogResult.Yes or No for the caller to test.
        /// </summary>
        public static DialogResult ConfirmYesNo(string text)
        {
            return MessageBox.Show(text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void Information(string text)
        {
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Error(string text)
        {
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
