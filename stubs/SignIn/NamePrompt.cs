// Stand-in sign-in dialog: asks for the account name the person would sign in with.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.SignIn
{
    public class NamePrompt : Form
    {
        private readonly TextBox txtName = new TextBox { Name = "txtName", Location = new Point(12, 40), Width = 260 };

        /// <summary>
        /// Answers the name typed for the first time with it unchanged; a test sets it to sign in
        /// without a person.
        /// </summary>
        public static Func<string, string> Answer { get; set; }

        private NamePrompt(string title, string label, bool cancellable)
        {
            Text = title;
            ClientSize = new Size(284, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = cancellable;
            var ok = new Button { Name = "btnOk", Text = "OK", Location = new Point(197, 72), DialogResult = DialogResult.OK };
            Controls.Add(new Label { Text = label, Location = new Point(12, 14), AutoSize = true });
            Controls.Add(txtName);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        /// <summary>
        /// The name typed, or null when the dialog was closed without one.
        /// </summary>
        public static string Ask(string title, string label, bool cancellable)
        {
            if (Answer != null) return Answer(title);
            using (var prompt = new NamePrompt(title, label, cancellable))
            {
                while (prompt.ShowDialog() == DialogResult.OK || !cancellable)
                {
                    if (!string.IsNullOrWhiteSpace(prompt.txtName.Text)) return prompt.txtName.Text.Trim();
                }
                return null;
            }
        }

        /// <summary>
        /// A stable id for a name, so the same name signs in as the same account.
        /// </summary>
        public static string IdOf(string name)
        {
            using (var sha = System.Security.Cryptography.SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(name.ToLowerInvariant()))).Replace("-", "").Substring(0, 16);
        }
    }
}
