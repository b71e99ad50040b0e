/*
 * Shows a modal message box with the caption "DBManager" and a single OK button; the three methods
 * differ only in the icon (Hand, Exclamation, Asterisk).
 */
using System.Windows.Forms;

namespace DBManager
{
    static class Msg
    {
        public static void ShowError(string Message)
        {
            MessageBox.Show(Message, "DBManager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public static void ShowWarning(string Message)
        {
            MessageBox.Show(Message, "DBManager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void ShowSuccess(string Message)
        {
            MessageBox.Show(Message, "DBManager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
