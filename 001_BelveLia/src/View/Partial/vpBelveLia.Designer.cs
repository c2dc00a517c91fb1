namespace BelveLia.View.Partial
{
    partial class vpBelveLia
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlLobbyHeader = new System.Windows.Forms.Panel();
            this.lblPreference = new System.Windows.Forms.Label();
            this.btnReady = new System.Windows.Forms.Button();
            this.pnlLobbyOwner = new System.Windows.Forms.Panel();
            this.lblOwnerValue = new System.Windows.Forms.Label();
            this.lblOwner = new System.Windows.Forms.Label();
            this.lblTypeValue = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.pctLobbyLogo = new System.Windows.Forms.PictureBox();
            this.pnlOnline = new System.Windows.Forms.Panel();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pnlRows = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.doubleBufferedPanel1 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.pnlHeader = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.lblServerList = new System.Windows.Forms.Label();
            this.pnlUsers = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.doubleBufferedPanel10 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.doubleBufferedPanel11 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.pnlOnlineUsers = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.doubleBufferedPanel9 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.doubleBufferedPanel7 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.lblOnlineUsers = new System.Windows.Forms.Label();
            this.doubleBufferedPanel8 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.cmbPlaystyle = new BelveLia.Forms.Components.DarkComboBox();
            this.pnlSeparator = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.pnlTop = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.pnlTab = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.pnlActive = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.doubleBufferedPanel3 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.btnRight = new System.Windows.Forms.Button();
            this.doubleBufferedPanel2 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnAdd = new BelveLia.Forms.Components.TabButtonJoin();
            this.pnlLobbyHeader.SuspendLayout();
            this.pnlLobbyOwner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLobbyLogo)).BeginInit();
            this.pnlOnline.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlUsers.SuspendLayout();
            this.doubleBufferedPanel10.SuspendLayout();
            this.doubleBufferedPanel7.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.doubleBufferedPanel3.SuspendLayout();
            this.doubleBufferedPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLobbyHeader
            // 
            this.pnlLobbyHeader.Controls.Add(this.cmbPlaystyle);
            this.pnlLobbyHeader.Controls.Add(this.lblPreference);
            this.pnlLobbyHeader.Controls.Add(this.btnReady);
            this.pnlLobbyHeader.Controls.Add(this.pnlLobbyOwner);
            this.pnlLobbyHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLobbyHeader.Location = new System.Drawing.Point(0, 56);
            this.pnlLobbyHeader.Name = "pnlLobbyHeader";
            this.pnlLobbyHeader.Size = new System.Drawing.Size(988, 64);
            this.pnlLobbyHeader.TabIndex = 2;
            // 
            // lblPreference
            // 
            this.lblPreference.AutoEllipsis = true;
            this.lblPreference.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreference.ForeColor = System.Drawing.Color.White;
            this.lblPreference.Location = new System.Drawing.Point(591, 9);
            this.lblPreference.Name = "lblPreference";
            this.lblPreference.Size = new System.Drawing.Size(138, 21);
            this.lblPreference.TabIndex = 6;
            this.lblPreference.Text = "lblPreference";
            this.lblPreference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReady
            // 
            this.btnReady.BackColor = System.Drawing.Color.FromArgb(205, 164, 94);
            this.btnReady.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReady.FlatAppearance.BorderSize = 0;
            this.btnReady.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReady.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReady.ForeColor = System.Drawing.Color.White;
            this.btnReady.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReady.Location = new System.Drawing.Point(814, 27);
            this.btnReady.Name = "btnReady";
            this.btnReady.Size = new System.Drawing.Size(156, 27);
            this.btnReady.TabIndex = 9;
            this.btnReady.Text = "btnReady";
            this.btnReady.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReady.UseVisualStyleBackColor = false;
            this.btnReady.Click += new System.EventHandler(this.btnReady_Click);
            // 
            // pnlLobbyOwner
            // 
            this.pnlLobbyOwner.Controls.Add(this.lblOwnerValue);
            this.pnlLobbyOwner.Controls.Add(this.lblOwner);
            this.pnlLobbyOwner.Controls.Add(this.lblTypeValue);
            this.pnlLobbyOwner.Controls.Add(this.lblType);
            this.pnlLobbyOwner.Controls.Add(this.pctLobbyLogo);
            this.pnlLobbyOwner.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLobbyOwner.Location = new System.Drawing.Point(0, 0);
            this.pnlLobbyOwner.Name = "pnlLobbyOwner";
            this.pnlLobbyOwner.Size = new System.Drawing.Size(574, 64);
            this.pnlLobbyOwner.TabIndex = 0;
            // 
            // lblOwnerValue
            // 
            this.lblOwnerValue.AutoEllipsis = true;
            this.lblOwnerValue.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOwnerValue.ForeColor = System.Drawing.Color.White;
            this.lblOwnerValue.Location = new System.Drawing.Point(177, 33);
            this.lblOwnerValue.Name = "lblOwnerValue";
            this.lblOwnerValue.Size = new System.Drawing.Size(138, 21);
            this.lblOwnerValue.TabIndex = 5;
            this.lblOwnerValue.Text = "lblOwnerValue";
            this.lblOwnerValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOwner
            // 
            this.lblOwner.AutoEllipsis = true;
            this.lblOwner.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOwner.ForeColor = System.Drawing.Color.White;
            this.lblOwner.Location = new System.Drawing.Point(70, 33);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(101, 21);
            this.lblOwner.TabIndex = 4;
            this.lblOwner.Text = "lblOwner";
            this.lblOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTypeValue
            // 
            this.lblTypeValue.AutoEllipsis = true;
            this.lblTypeValue.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeValue.ForeColor = System.Drawing.Color.White;
            this.lblTypeValue.Location = new System.Drawing.Point(177, 9);
            this.lblTypeValue.Name = "lblTypeValue";
            this.lblTypeValue.Size = new System.Drawing.Size(138, 21);
            this.lblTypeValue.TabIndex = 3;
            this.lblTypeValue.Text = "lblTypeValue";
            this.lblTypeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblType
            // 
            this.lblType.AutoEllipsis = true;
            this.lblType.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(70, 9);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(101, 21);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "lblType";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctLobbyLogo
            // 
            this.pctLobbyLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pctLobbyLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pctLobbyLogo.Location = new System.Drawing.Point(0, 0);
            this.pctLobbyLogo.Name = "pctLobbyLogo";
            this.pctLobbyLogo.Size = new System.Drawing.Size(64, 64);
            this.pctLobbyLogo.TabIndex = 0;
            this.pctLobbyLogo.TabStop = false;
            // 
            // pnlOnline
            // 
            this.pnlOnline.Controls.Add(this.pnlRows);
            this.pnlOnline.Controls.Add(this.doubleBufferedPanel1);
            this.pnlOnline.Controls.Add(this.pnlHeader);
            this.pnlOnline.Controls.Add(this.pnlUsers);
            this.pnlOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOnline.Location = new System.Drawing.Point(0, 120);
            this.pnlOnline.Name = "pnlOnline";
            this.pnlOnline.Size = new System.Drawing.Size(988, 478);
            this.pnlOnline.TabIndex = 3;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewImageColumn1.FillWeight = 121.8274F;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // pnlRows
            // 
            this.pnlRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRows.Location = new System.Drawing.Point(0, 54);
            this.pnlRows.Name = "pnlRows";
            this.pnlRows.Size = new System.Drawing.Size(730, 424);
            this.pnlRows.TabIndex = 3;
            this.pnlRows.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pnlRows_ControlAdded);
            this.pnlRows.Resize += new System.EventHandler(this.pnlRows_Resize);
            // 
            // doubleBufferedPanel1
            // 
            this.doubleBufferedPanel1.BackColor = System.Drawing.Color.FromArgb(42, 45, 52);
            this.doubleBufferedPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.doubleBufferedPanel1.Location = new System.Drawing.Point(0, 50);
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            this.doubleBufferedPanel1.Size = new System.Drawing.Size(730, 4);
            this.doubleBufferedPanel1.TabIndex = 2;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblServerList);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(730, 50);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblServerList
            // 
            this.lblServerList.AutoEllipsis = true;
            this.lblServerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServerList.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerList.ForeColor = System.Drawing.Color.White;
            this.lblServerList.Location = new System.Drawing.Point(0, 0);
            this.lblServerList.Name = "lblServerList";
            this.lblServerList.Size = new System.Drawing.Size(730, 50);
            this.lblServerList.TabIndex = 8;
            this.lblServerList.Text = "lblServerList";
            this.lblServerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlUsers
            // 
            this.pnlUsers.Controls.Add(this.doubleBufferedPanel10);
            this.pnlUsers.Controls.Add(this.doubleBufferedPanel8);
            this.pnlUsers.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlUsers.Location = new System.Drawing.Point(730, 0);
            this.pnlUsers.Name = "pnlUsers";
            this.pnlUsers.Size = new System.Drawing.Size(258, 478);
            this.pnlUsers.TabIndex = 0;
            // 
            // doubleBufferedPanel10
            // 
            this.doubleBufferedPanel10.Controls.Add(this.doubleBufferedPanel11);
            this.doubleBufferedPanel10.Controls.Add(this.pnlOnlineUsers);
            this.doubleBufferedPanel10.Controls.Add(this.doubleBufferedPanel9);
            this.doubleBufferedPanel10.Controls.Add(this.doubleBufferedPanel7);
            this.doubleBufferedPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedPanel10.Location = new System.Drawing.Point(4, 0);
            this.doubleBufferedPanel10.Name = "doubleBufferedPanel10";
            this.doubleBufferedPanel10.Size = new System.Drawing.Size(254, 478);
            this.doubleBufferedPanel10.TabIndex = 4;
            // 
            // doubleBufferedPanel11
            // 
            this.doubleBufferedPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.doubleBufferedPanel11.Location = new System.Drawing.Point(0, 54);
            this.doubleBufferedPanel11.Name = "doubleBufferedPanel11";
            this.doubleBufferedPanel11.Size = new System.Drawing.Size(254, 4);
            this.doubleBufferedPanel11.TabIndex = 4;
            // 
            // pnlOnlineUsers
            // 
            this.pnlOnlineUsers.AutoScroll = true;
            this.pnlOnlineUsers.AutoSize = true;
            this.pnlOnlineUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOnlineUsers.Location = new System.Drawing.Point(0, 54);
            this.pnlOnlineUsers.Name = "pnlOnlineUsers";
            this.pnlOnlineUsers.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.pnlOnlineUsers.Size = new System.Drawing.Size(254, 424);
            this.pnlOnlineUsers.TabIndex = 1;
            // 
            // doubleBufferedPanel9
            // 
            this.doubleBufferedPanel9.BackColor = System.Drawing.Color.FromArgb(42, 45, 52);
            this.doubleBufferedPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.doubleBufferedPanel9.Location = new System.Drawing.Point(0, 50);
            this.doubleBufferedPanel9.Name = "doubleBufferedPanel9";
            this.doubleBufferedPanel9.Size = new System.Drawing.Size(254, 4);
            this.doubleBufferedPanel9.TabIndex = 3;
            // 
            // doubleBufferedPanel7
            // 
            this.doubleBufferedPanel7.Controls.Add(this.lblOnlineUsers);
            this.doubleBufferedPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.doubleBufferedPanel7.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedPanel7.Name = "doubleBufferedPanel7";
            this.doubleBufferedPanel7.Size = new System.Drawing.Size(254, 50);
            this.doubleBufferedPanel7.TabIndex = 0;
            // 
            // lblOnlineUsers
            // 
            this.lblOnlineUsers.AutoEllipsis = true;
            this.lblOnlineUsers.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOnlineUsers.ForeColor = System.Drawing.Color.White;
            this.lblOnlineUsers.Location = new System.Drawing.Point(6, 15);
            this.lblOnlineUsers.Name = "lblOnlineUsers";
            this.lblOnlineUsers.Size = new System.Drawing.Size(239, 21);
            this.lblOnlineUsers.TabIndex = 7;
            this.lblOnlineUsers.Text = "lblOnlineUsers";
            this.lblOnlineUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // doubleBufferedPanel8
            // 
            this.doubleBufferedPanel8.BackColor = System.Drawing.Color.FromArgb(42, 45, 52);
            this.doubleBufferedPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.doubleBufferedPanel8.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedPanel8.Name = "doubleBufferedPanel8";
            this.doubleBufferedPanel8.Size = new System.Drawing.Size(4, 478);
            this.doubleBufferedPanel8.TabIndex = 3;
            // 
            // cmbPlaystyle
            // 
            this.cmbPlaystyle.BackColor = System.Drawing.Color.FromArgb(62, 65, 72);
            this.cmbPlaystyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPlaystyle.ForeColor = System.Drawing.Color.White;
            this.cmbPlaystyle.FormattingEnabled = true;
            this.cmbPlaystyle.ItemHeight = 16;
            this.cmbPlaystyle.Location = new System.Drawing.Point(594, 30);
            this.cmbPlaystyle.Name = "cmbPlaystyle";
            this.cmbPlaystyle.Size = new System.Drawing.Size(175, 24);
            this.cmbPlaystyle.TabIndex = 10;
            this.cmbPlaystyle.SelectedIndexChanged += new System.EventHandler(this.cmbPlaystyle_SelectedIndexChanged);
            // 
            // pnlSeparator
            // 
            this.pnlSeparator.BackColor = System.Drawing.Color.FromArgb(42, 45, 52);
            this.pnlSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSeparator.Location = new System.Drawing.Point(0, 52);
            this.pnlSeparator.Name = "pnlSeparator";
            this.pnlSeparator.Size = new System.Drawing.Size(988, 4);
            this.pnlSeparator.TabIndex = 1;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.pnlTab);
            this.pnlTop.Controls.Add(this.doubleBufferedPanel3);
            this.pnlTop.Controls.Add(this.doubleBufferedPanel2);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(988, 52);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlTab
            // 
            this.pnlTab.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab.Controls.Add(this.btnAdd);
            this.pnlTab.Controls.Add(this.pnlActive);
            this.pnlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTab.Location = new System.Drawing.Point(30, 0);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(928, 52);
            this.pnlTab.TabIndex = 2;
            // 
            // pnlActive
            // 
            this.pnlActive.BackColor = System.Drawing.Color.DarkGray;
            this.pnlActive.Location = new System.Drawing.Point(3, 48);
            this.pnlActive.Name = "pnlActive";
            this.pnlActive.Size = new System.Drawing.Size(100, 4);
            this.pnlActive.TabIndex = 2;
            // 
            // doubleBufferedPanel3
            // 
            this.doubleBufferedPanel3.Controls.Add(this.btnRight);
            this.doubleBufferedPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.doubleBufferedPanel3.Location = new System.Drawing.Point(958, 0);
            this.doubleBufferedPanel3.Name = "doubleBufferedPanel3";
            this.doubleBufferedPanel3.Size = new System.Drawing.Size(30, 52);
            this.doubleBufferedPanel3.TabIndex = 1;
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.DimGray;
            this.btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRight.FlatAppearance.BorderSize = 0;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Font = new System.Drawing.Font("Modern No. 20", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRight.ForeColor = System.Drawing.Color.White;
            this.btnRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRight.Location = new System.Drawing.Point(0, 0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(30, 52);
            this.btnRight.TabIndex = 11;
            this.btnRight.Text = ">";
            this.btnRight.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // doubleBufferedPanel2
            // 
            this.doubleBufferedPanel2.Controls.Add(this.btnLeft);
            this.doubleBufferedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.doubleBufferedPanel2.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            this.doubleBufferedPanel2.Size = new System.Drawing.Size(30, 52);
            this.doubleBufferedPanel2.TabIndex = 0;
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.DimGray;
            this.btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeft.FlatAppearance.BorderSize = 0;
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeft.Font = new System.Drawing.Font("Modern No. 20", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeft.ForeColor = System.Drawing.Color.White;
            this.btnLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLeft.Location = new System.Drawing.Point(0, 0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(30, 52);
            this.btnLeft.TabIndex = 10;
            this.btnLeft.Text = "<";
            this.btnLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Details = "label2";
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdd.IsClosable = false;
            this.btnAdd.Location = new System.Drawing.Point(871, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(57, 52);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Title = "lblTitle";
            this.btnAdd.UserCount = -1;
            // 
            // vpBelveLia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(62, 65, 72);
            this.Controls.Add(this.pnlOnline);
            this.Controls.Add(this.pnlLobbyHeader);
            this.Controls.Add(this.pnlSeparator);
            this.Controls.Add(this.pnlTop);
            this.Name = "vpBelveLia";
            this.Size = new System.Drawing.Size(988, 598);
            this.pnlLobbyHeader.ResumeLayout(false);
            this.pnlLobbyOwner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLobbyLogo)).EndInit();
            this.pnlOnline.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlUsers.ResumeLayout(false);
            this.doubleBufferedPanel10.ResumeLayout(false);
            this.doubleBufferedPanel10.PerformLayout();
            this.doubleBufferedPanel7.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.pnlTab.PerformLayout();
            this.doubleBufferedPanel3.ResumeLayout(false);
            this.doubleBufferedPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmrReadyButton;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlSeparator;
        private System.Windows.Forms.Panel pnlLobbyHeader;
        private System.Windows.Forms.Panel pnlLobbyOwner;
        private System.Windows.Forms.PictureBox pctLobbyLogo;
        private System.Windows.Forms.Label lblTypeValue;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Panel pnlOnline;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel1;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlUsers;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel9;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlOnlineUsers;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel7;
        private System.Windows.Forms.Label lblOnlineUsers;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel8;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel10;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel11;
        private System.Windows.Forms.Label lblOwnerValue;
        private System.Windows.Forms.Label lblOwner;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlHeader;
        private System.Windows.Forms.Label lblServerList;
        private System.Windows.Forms.Button btnReady;
        private System.Windows.Forms.Label lblPreference;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlRows;
        private BelveLia.Forms.Components.DarkComboBox cmbPlaystyle;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlActive;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlTop;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlTab;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel3;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel2;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnLeft;
        private BelveLia.Forms.Components.TabButtonJoin btnAdd;
    }
}
