using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    /// <summary>
    /// TextBox that shows TextPlaceholder in grey while it is empty and has no focus. Text never
    /// returns the placeholder: it is empty while the placeholder shows.
    /// </summary>
    public class PlaceholderTextbox : TextBox
    {
        private string _placeholder = string.Empty;
        private bool _showingPlaceholder;
        private Color _textColor = SystemColors.WindowText;
        private char _passwordChar;

        public string TextPlaceholder
        {
            get { return _placeholder; }
            set
            {
                // The designer sets Text to the placeholder before setting the placeholder itself.
                bool show = _showingPlaceholder || base.Text.Length == 0 || base.Text == value;
                _placeholder = value ?? string.Empty;
                if (show && !Focused) ShowPlaceholder();
            }
        }

        public override string Text
        {
            get { return _showingPlaceholder ? string.Empty : base.Text; }
            set
            {
                HidePlaceholder();
                base.Text = value;
                if (string.IsNullOrEmpty(value) && !Focused) ShowPlaceholder();
            }
        }

        private void ShowPlaceholder()
        {
            if (!_showingPlaceholder)
            {
                _textColor = ForeColor;
                _passwordChar = PasswordChar;
            }
            _showingPlaceholder = true;
            PasswordChar = '\0';
            base.Text = _placeholder;
            ForeColor = Color.Gray;
        }

        private void HidePlaceholder()
        {
            if (!_showingPlaceholder) return;
            _showingPlaceholder = false;
            base.Text = string.Empty;
            ForeColor = _textColor == Color.Gray ? SystemColors.WindowText : _textColor;
            PasswordChar = _passwordChar;
        }

        protected override void OnEnter(EventArgs e)
        {
            HidePlaceholder();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (base.Text.Length == 0) ShowPlaceholder();
            base.OnLeave(e);
        }
    }
}
