using System.Windows.Forms;

namespace SysFramework.Tools
{
    /// <summary>
    /// The program's message boxes: a title, a message, the buttons to offer and the icon.
    /// </summary>
    public static class SysUtil
    {
        #region Alerts
        /// <summary>
        /// Shows a modal message box and returns the button the user pressed.
        /// </summary>
        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage, Choice p_objChoice, IconType p_objIconType)
        {
            MessageBoxButtons objButtons = (p_objChoice == Choice.YESNO) ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            MessageBoxIcon objIcon = MessageBoxIcon.Information;
            if (p_objIconType == IconType.WARNING)
            {
                objIcon = MessageBoxIcon.Warning;
            }
            else if (p_objIconType == IconType.Error)
            {
                objIcon = MessageBoxIcon.Error;
            }
            return MessageBox.Show(p_strMessage, p_strTitle, objButtons, objIcon);
        }

        /// <summary>
        /// Like ShowAlert, for a message that may carry a longer detail text; a non-empty detail
        /// is shown below the message.
        /// </summary>
        public static void ShowLongAlert(string p_strDetails, string p_strTitle, string p_strMessage, Choice p_objChoice, IconType p_objIconType)
        {
            if (!string.IsNullOrEmpty(p_strDetails))
            {
                p_strMessage = p_strMessage + "\n\n" + p_strDetails;
            }
            ShowAlert(p_strTitle, p_strMessage, p_objChoice, p_objIconType);
        }
        #endregion
    }
}
