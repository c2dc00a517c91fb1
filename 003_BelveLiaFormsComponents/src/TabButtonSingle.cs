/*
 * A single-title tab that shows hover, press and selection through its background color, like
 * TabButton but with no detail line and no close mark. Every child control, down to two levels,
 * forwards its mouse events to the tab's own handlers, so the label filling the tab does not
 * swallow hover and clicks. _isMouseOver and _isActive decide each color, and only SetActive and
 * SetInactive change selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    public partial class TabButtonSingle : UserControl
    {
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
        }

        private Color _transparent = Color.Transparent;
        private Color _active = Color.FromArgb(30, 34, 42);
        private Color _hover = Color.FromArgb(46, 50, 58);
        private Color _down = Color.FromArgb(36, 40, 48);
        private bool _isActive = false;
        private bool _isMouseOver = false;

        public TabButtonSingle()
        {
            InitializeComponent();

            // No child is skipped here. Because the title label fills panel2, nearly every mouse
            // event arrives through this forwarding, with coordinates relative to the child that
            // raised it.
            foreach(Control child in this.Controls)
            {
                child.MouseEnter += new EventHandler((s, e) => TabButton_MouseEnter(s, e));
                child.MouseLeave += new EventHandler((s, e) => OnMouseLeave(e));
                child.MouseDown += new MouseEventHandler((s, e) => OnMouseDown(e));
                child.MouseUp += new MouseEventHandler((s, e) => OnMouseUp(e));

                if (child.HasChildren)
                {
                    foreach(Control child2 in child.Controls)
                    {
                        child2.MouseEnter += new EventHandler((s, e) => TabButton_MouseEnter(s, e));
                        child2.MouseLeave += new EventHandler((s, e) => OnMouseLeave(e));
                        child2.MouseDown += new MouseEventHandler((s, e) => OnMouseDown(e));
                        child2.MouseUp += new MouseEventHandler((s, e) => OnMouseUp(e));
                    }
                }
            }

            // Holds the tab at no less than its designer size of 85 by 69 pixels.
            this.MinimumSize = new Size(85, 69);

        }

        private void TabButton_MouseEnter(object sender, EventArgs e)
        {
            if (_isActive)
                this.BackColor = _active;
            else
                this.BackColor = _hover;
            _isMouseOver = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Pressing darkens the tab only while the hover flag is set; a press that arrives with
            // no prior enter leaves the color unchanged.
            if (_isMouseOver)
            {
                this.BackColor = _down;

                this.Invalidate();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // On release the color is chosen in order of priority: active first, then hover, then
            // transparent.
            if (_isActive)
                this.BackColor = _active;
            else if (_isMouseOver)
                this.BackColor = _hover;
            else
                this.BackColor = _transparent;

            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leave events raised when the cursor passes onto a child, or moves between children,
            // are ignored while the cursor is still inside the tab's client area.
            if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
                return;

            if (_isMouseOver)
            {
                // On a real exit, an active tab keeps its active color and any other tab becomes
                // transparent.
                if (_isActive)
                    this.BackColor = _active;
                else
                    this.BackColor = _transparent;

                _isMouseOver = false;

                this.Invalidate();
            }

            base.OnMouseLeave(e);
        }

        public void SetActive()
        {
            _isActive = true;
            this.BackColor = _active;
            this.Invalidate();
        }

        public void SetInactive()
        {
            _isActive = false;
            this.BackColor = _transparent;
            this.Invalidate();
        }



        #region INotifyPropertyChanged members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Raises PropertyChanged only when EqualityComparer&lt;T&gt;.Default reports that the new
        /// value differs from the field.
        /// </summary>
        protected void SetPropertyField<T>(string propertyName, ref T field, T newValue)
        {
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;

                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
