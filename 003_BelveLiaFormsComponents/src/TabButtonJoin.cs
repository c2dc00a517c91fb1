/*
 * A tab-style button made of a title label, a detail label and a close label, whose background
 * colour follows hover, press and active state. The constructor sends mouse events from the child
 * controls and their children, except the close label, to the control's own handlers, so the whole
 * surface acts as one button. SetActive and SetInactive set the active state, and the active
 * colour takes priority in every handler. UserCount raises PropertyChanged through
 * SetPropertyField, and IsClosable shows the close label and reserves room for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    public class TabButtonJoin : UserControl
    {
        private Label lblDetail;
        private Panel panel2;
        private Label lblTitle;
        private Label btnCloseTab;

        private IContainer components = null;

        #region 색
        private Color _transparent = Color.Transparent;
        private Color _active = Color.FromArgb(30, 34, 42);
        private Color _hover = Color.FromArgb(46, 50, 58);
        private Color _down = Color.FromArgb(36, 40, 48);
        private Color _fontColor = Color.PaleGreen;
        #endregion
    
        /// <summary>
        /// _isActive is changed only by SetActive and SetInactive; _isMouseOver is set on enter and
        /// cleared only when the pointer truly leaves the control.
        /// </summary>
        private bool _isActive    = false;
        private bool _isMouseOver = false;

        #region 이벤트
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Compares with the type's default equality comparer and assigns and raises
        /// PropertyChanged only when the value changes, so assigning the same value twice raises
        /// the event once.
        /// </summary>
        protected void SetPropertyField<T>(string propertyName, ref T field, T newValue)
        {
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;
                this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region 프로퍼티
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
            get
            {
                return _isActive;
            }
        }

        /// <summary>
        /// Starts at -1, which the setter can never store, so the first assignment of any value
        /// counts as a change and raises PropertyChanged.
        /// </summary>
        private int _userCount = -1;
        public int UserCount
        {
            get
            {
                return _userCount;
            }
            set
            {
                // Negative counts are clamped, e.g. setting -5 stores 0.
                if (value < 0) value = 0;
                this.SetPropertyField("UserCount", ref _userCount, value);
            }
        }
        

        private bool _isClosable = false;

        /// <summary>
        /// 닫기 버튼의 활성여부를 설정합니다.
        /// </summary>
        public bool IsClosable
        {
            get
            {
                return _isClosable;
            }

            set
            {
                _isClosable = value;
                btnCloseTab.Visible = _isClosable;
                // The 20-pixel right padding widens the auto-sized title so it does not run under
                // the 18-pixel-wide close label.
                int rightPadding = _isClosable ? 20 : 0;
                lblTitle.Padding = new Padding(0, 0, rightPadding, 0);
            }
        }
        #endregion


        public TabButtonJoin()
        {
            InitializeComponent();

            // The close label stays hidden until IsClosable is set to true.
            btnCloseTab.Visible = false;
            lblTitle.ForeColor = _fontColor;
            lblDetail.ForeColor = _fontColor;

            // Only two levels are walked: the direct children (the detail label and panel2) and
            // their children. The close label is skipped so its clicks and hover stay separate
            // from the button's.
            foreach (Control c in Controls)
            {
                if (c.Name == "btnCloseTab")
                {
                    continue;
                }
                c.MouseEnter += new EventHandler((s, e) => TabButton_MouseEnter(s, e));
                // A child's MouseLeave goes to this control's OnMouseLeave, which ignores the
                // event while the pointer is still inside the control, so moving between children
                // keeps the hover colour.
                c.MouseLeave += new EventHandler((s, e) => OnMouseLeave(e));
                c.MouseDown  += new MouseEventHandler((s, e) => OnMouseDown(e));
                c.MouseUp    += new MouseEventHandler((s, e) => OnMouseUp(e));
                if(c.HasChildren)
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2.Name == "btnCloseTab")
                        {
                            continue;
                        }
                        c2.MouseEnter += new EventHandler((s, e) => TabButton_MouseEnter(s, e));
                        c2.MouseLeave += new EventHandler((s, e) => OnMouseLeave(e));
                        c2.MouseDown  += new MouseEventHandler((s, e) => OnMouseDown(e));
                        c2.MouseUp    += new MouseEventHandler((s, e) => OnMouseUp(e));
                    }
                }
            }

            // The close label has its own hover effect, red while the pointer is over it.
            btnCloseTab.MouseEnter += new EventHandler((s, e) => btnCloseTab.BackColor = Color.Red);
            btnCloseTab.MouseLeave += new EventHandler((s, e) => btnCloseTab.BackColor = _transparent);
        }


        private void TabButton_MouseEnter(object sender, EventArgs e)
        {
            // An active button keeps the active colour under the pointer instead of turning to the
            // hover colour.
            if (_isActive) this.BackColor = _active;
            else           this.BackColor = _hover;
            _isMouseOver = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The pressed colour is shown only while the pointer is known to be over the button.
            if (_isMouseOver)
            {
                this.BackColor = _down;
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }


        protected override void OnMouseUp(MouseEventArgs e)
        {
            // After release the colour falls back in priority order: active, then hover, then
            // transparent.
            if (_isActive) this.BackColor = _active;
            else if (_isMouseOver) this.BackColor = _hover;
            else this.BackColor = _transparent;

            this.Invalidate();
            base.OnMouseUp(e);
        }

        // 마우스가 리브됬을때, 영역밖이면 효과 없애기 추가.
        protected override void OnMouseLeave(EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to client coordinates
            // first. If the pointer is still inside, the leave came from moving between children,
            // and the method returns without raising the base event.
            if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition))) return ;

            if (_isMouseOver)
            {
                if(_isActive) this.BackColor = _active;
                else          this.BackColor = _transparent;

                _isMouseOver = false;
                this.Invalidate();
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 버튼을 활성화시킵니다.
        /// </summary>
        public void SetActive()
        {
            // Active state and colour are set together, so the next mouse handlers keep the active
            // colour.
            _isActive = true;
            this.BackColor = _active;
            this.Invalidate();
        }

        /// <summary>
        /// 버튼을 비활성화 시킵니다.
        /// </summary>
        public void SetInactive()
        {
            _isActive = false;
            this.BackColor = _transparent;
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDetail = new Label();
            this.panel2 = new Panel();
            this.btnCloseTab = new Label();
            this.lblTitle = new Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDetail
            // 
            this.lblDetail.Dock = DockStyle.Bottom;
            this.lblDetail.ForeColor = Color.White;
            this.lblDetail.Location = new Point(0, 47);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new Size(91, 22);
            this.lblDetail.TabIndex = 4;
            this.lblDetail.Text = "label2";
            this.lblDetail.TextAlign = ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.btnCloseTab);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(91, 69);
            this.panel2.TabIndex = 5;
            // 
            // btnCloseTab
            // 
            this.btnCloseTab.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCloseTab.BackColor = Color.Transparent;
            this.btnCloseTab.BorderStyle = BorderStyle.Fixed3D;
            this.btnCloseTab.Font = new Font("Marlett", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(2)));
            this.btnCloseTab.ForeColor = Color.White;
            this.btnCloseTab.Location = new Point(70, 0);
            this.btnCloseTab.Name = "btnCloseTab";
            this.btnCloseTab.Size = new Size(18, 19);
            this.btnCloseTab.TabIndex = 2;
            this.btnCloseTab.Text = "r";
            this.btnCloseTab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Century Gothic", 11.25F);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(3, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(51, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "lblTitle";
            // 
            // TabButtonJoin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblDetail);
            this.Controls.Add(this.panel2);
            this.Name = "TabButtonJoin";
            this.Size = new Size(91, 69);
            this.MouseEnter += new EventHandler(this.TabButton_MouseEnter);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
