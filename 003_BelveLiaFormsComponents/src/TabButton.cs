/*
 * A clickable tab with a title, a detail line and an optional close mark, whose background color
 * shows whether it is active, hovered or pressed. The constructor forwards mouse events from the
 * child panel and labels to the tab's own handlers, so the whole surface acts as one control,
 * while the close mark keeps its own red hover. Each handler picks a color from _isMouseOver and
 * _isActive and repaints. UserCount raises PropertyChanged through SetPropertyField.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    public partial class TabButton : UserControl
    {
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string Details
        {
            get { return lblDetail.Text; }
            set { lblDetail.Text = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
        }

        public int UserCount
        {
            get { return _userCount; }
            set
            {
                // Negative counts are clamped, so setting -5 stores 0.
                if (value < 0)
                    value = 0;
                SetPropertyField("UserCount", ref _userCount, value);
            }
        }

        public bool IsClosable
        {
            get { return _isClosable; }
            set
            {
                _isClosable = value;
                btnCloseTab.Visible = _isClosable;
                // The 20-pixel right padding keeps the title text clear of the 18-pixel-wide close
                // mark anchored at the top right.
                int rightPadding = _isClosable ? 20 : 0;
                lblTitle.Padding = new Padding(0, 0, rightPadding, 0);
            }
        }

        private Color _transparent = Color.Transparent;
        private Color _active = Color.FromArgb(30, 34, 42);
        private Color _hover = Color.FromArgb(46, 50, 58);
        private Color _down = Color.FromArgb(36, 40, 48);
        private bool _isActive = false;
        private bool _isMouseOver = false;
        /// <summary>
        /// Starts at -1, a value the UserCount setter can never store, so the first assignment of
        /// any count raises PropertyChanged.
        /// </summary>
        private int _userCount = -1;
        private bool _isClosable = false;

        public TabButton()
        {
            InitializeComponent();
            btnCloseTab.Visible = false;

            // Only two levels are walked: the tab's direct children and their children. Each one
            // forwards enter, leave, down and up to the tab's handlers with its own event args, so
            // mouse coordinates stay relative to that child.
            foreach (Control child in this.Controls)
            {
                if (child.Name == "btnCloseTab")
                    continue;

                child.MouseEnter += new EventHandler((s, e) => TabButton_MouseEnter(s, e));
                child.MouseLeave += new EventHandler((s, e) => OnMouseLeave(e));
                child.MouseDown += new MouseEventHandler((s, e) => OnMouseDown(e));
                child.MouseUp += new MouseEventHandler((s, e) => OnMouseUp(e));

                if (child.HasChildren)
                {
                    foreach (Control child2 in child.Controls)
                    {
                        // The close mark sits inside panel2, so this inner check is the one that
                        // keeps it out of the forwarding.
                        if (child2.Name == "btnCloseTab")
                            continue;

                        child2.MouseEnter += new EventHandler((s, e) => TabButton_MouseEnter(s, e));
                        child2.MouseLeave += new EventHandler((s, e) => OnMouseLeave(e));
                        child2.MouseDown += new MouseEventHandler((s, e) => OnMouseDown(e));
                        child2.MouseUp += new MouseEventHandler((s, e) => OnMouseUp(e));
                    }
                }
            }
            btnCloseTab.MouseEnter += new EventHandler((s, e) => btnCloseTab.BackColor = Color.Red);
            // Leaving the tab through the close mark ends the tab's hover too.
            btnCloseTab.MouseLeave += new EventHandler((s, e) => { btnCloseTab.BackColor = _transparent; OnMouseLeave(e); });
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
            if (_isMouseOver)
            {
                this.BackColor = _down;

                this.Invalidate();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Active takes priority over hover, so releasing the button on the active tab restores
            // the active color rather than the hover color.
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
            // Moving from the tab onto one of its children, or between children, raises a leave
            // event while the cursor is still inside. Returning here keeps the hover color in that
            // case.
            if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
                return;

            if (_isMouseOver)
            {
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
            // The hover flag is not consulted, so a tab deactivated under the cursor stays
            // transparent until the mouse enters again.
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

        protected void SetPropertyField<T>(string propertyName, ref T field, T newValue)
        {
            // Assigns the value and raises PropertyChanged only when EqualityComparer<T>.Default
            // reports that the new value differs.
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;

                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

    }
}
