using System.Windows.Forms;

namespace Quest.Tuning.MessageBox
{
    /// <summary>
    /// The program's message boxes: errors, warnings and questions with the program's caption
    /// unless the caller names one; a header goes on its own line above the message.
    /// </summary>
    public static partial class ShowMessage
    {
        /// <summary>
        /// This is the caption for every overload that is not handed one.
        /// </summary>
        const string C_Caption = "SQL Scanner";

        public static DialogResult Error(string aMessage, MessageBoxButtons aButtons = MessageBoxButtons.OK)
        {
            return Show(aMessage, C_Caption, aButtons, MessageBoxIcon.Error);
        }

        public static DialogResult Error(string aMessage, string aCaption, MessageBoxButtons aButtons)
        {
            return Show(aMessage, aCaption, aButtons, MessageBoxIcon.Error);
        }

        public static DialogResult Warning(string aMessage, MessageBoxButtons aButtons = MessageBoxButtons.OK)
        {
            return Show(aMessage, C_Caption, aButtons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Unlike Question, this overload keeps the program's caption. The header sits above the
        /// message with a blank line between them.
        /// </summary>
        public static DialogResult Warning(string aMessage, string aHeader, MessageBoxButtons aButtons)
        {
            return Show(aHeader + "\n\n" + aMessage, C_Caption, aButtons, MessageBoxIcon.Warning);
        }

        public static DialogResult Question(string aMessage, string aCaption, string aHeader, MessageBoxButtons aButtons)
        {
            return Show(aHeader + "\n\n" + aMessage, aCaption, aButtons, MessageBoxIcon.Question);
        }

        static DialogResult Show(string aText, string aCaption, MessageBoxButtons aButtons, MessageBoxIcon aIcon)
        {
            // The active form owns the box, so the box stays above it. When the program has no
            // active form, ActiveForm is null and the box has no owner.
            return System.Windows.Forms.MessageBox.Show(Form.ActiveForm, aText, aCaption, aButtons, aIcon);
        }
    }
}
