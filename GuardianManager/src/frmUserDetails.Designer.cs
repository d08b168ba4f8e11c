namespace GuardianManager
{
    partial class frmUserDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelMainUserID = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.mainTabCtrl = new MetroFramework.Controls.MetroTabControl();
            this.TabMyPage = new MetroFramework.Controls.MetroTabPage();
            this.EmailLabelVal = new System.Windows.Forms.Label();
            this.PhoneLabelVal = new System.Windows.Forms.Label();
            this.NameLabelVal = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.PhoneIconPict = new System.Windows.Forms.PictureBox();
            this.NameIconPict = new System.Windows.Forms.PictureBox();
            this.EmailLabel = new System.Windows.Forms.Label();
            this.PhoneLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.TabEvent = new MetroFramework.Controls.MetroTabPage();
            this.eventPaginationPanel = new System.Windows.Forms.Panel();
            this.gridEventMgr = new MetroFramework.Controls.MetroGrid();
            this.noDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventManagerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet = new GuardianManager.DataSet();
            this.TabHistory = new MetroFramework.Controls.MetroTabPage();
            this.authHistoryPaginationPanel = new System.Windows.Forms.Panel();
            this.gridAuthHistory = new MetroFramework.Controls.MetroGrid();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.authHistoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.LowerLine = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.mainTabCtrl.SuspendLayout();
            this.TabMyPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneIconPict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameIconPict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.TabEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEventMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventManagerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.TabHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAuthHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authHistoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerLine)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(730, 60);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelMainUserID
            // 
            this.labelMainUserID.AutoSize = true;
            this.labelMainUserID.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.labelMainUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.labelMainUserID.ForeColor = System.Drawing.Color.FromArgb(3, 88, 205);
            this.labelMainUserID.Location = new System.Drawing.Point(30, 16);
            this.labelMainUserID.Name = "labelMainUserID";
            this.labelMainUserID.Size = new System.Drawing.Size(152, 29);
            this.labelMainUserID.TabIndex = 12;
            this.labelMainUserID.Text = "jdoe01";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnExit.BackgroundImage = global::GuardianManager.Properties.Resources.exit_logo1;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.ForeColor = System.Drawing.Color.Transparent;
            this.btnExit.Location = new System.Drawing.Point(694, 5);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(31, 23);
            this.btnExit.TabIndex = 28;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // mainTabCtrl
            // 
            this.mainTabCtrl.BottomSeparatorLineSize = 1;
            this.mainTabCtrl.Controls.Add(this.TabMyPage);
            this.mainTabCtrl.Controls.Add(this.TabEvent);
            this.mainTabCtrl.Controls.Add(this.TabHistory);
            this.mainTabCtrl.ItemDeSelectedForeColor = System.Drawing.Color.FromArgb(87, 100, 119);
            this.mainTabCtrl.ItemSelectedForeColor = System.Drawing.Color.FromArgb(3, 88, 205);
            this.mainTabCtrl.ItemSize = new System.Drawing.Size(100, 35);
            this.mainTabCtrl.Location = new System.Drawing.Point(32, 81);
            this.mainTabCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.mainTabCtrl.Name = "mainTabCtrl";
            this.mainTabCtrl.SelectedIndex = 2;
            this.mainTabCtrl.Size = new System.Drawing.Size(666, 319);
            this.mainTabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.mainTabCtrl.TabIndex = 29;
            this.mainTabCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mainTabCtrl.UseCustomForeColor = true;
            this.mainTabCtrl.UseSelectable = true;
            // 
            // TabMyPage
            // 
            this.TabMyPage.Controls.Add(this.EmailLabelVal);
            this.TabMyPage.Controls.Add(this.PhoneLabelVal);
            this.TabMyPage.Controls.Add(this.NameLabelVal);
            this.TabMyPage.Controls.Add(this.pictureBox4);
            this.TabMyPage.Controls.Add(this.PhoneIconPict);
            this.TabMyPage.Controls.Add(this.NameIconPict);
            this.TabMyPage.Controls.Add(this.EmailLabel);
            this.TabMyPage.Controls.Add(this.PhoneLabel);
            this.TabMyPage.Controls.Add(this.NameLabel);
            this.TabMyPage.Controls.Add(this.pictureBox3);
            this.TabMyPage.Controls.Add(this.pictureBox2);
            this.TabMyPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabMyPage.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.TabMyPage.HorizontalScrollbarBarColor = true;
            this.TabMyPage.HorizontalScrollbarHighlightOnWheel = false;
            this.TabMyPage.HorizontalScrollbarSize = 10;
            this.TabMyPage.Location = new System.Drawing.Point(4, 39);
            this.TabMyPage.Margin = new System.Windows.Forms.Padding(0);
            this.TabMyPage.Name = "TabMyPage";
            this.TabMyPage.Size = new System.Drawing.Size(658, 276);
            this.TabMyPage.TabIndex = 0;
            this.TabMyPage.Text = "MyPage";
            this.TabMyPage.VerticalScrollbarBarColor = true;
            this.TabMyPage.VerticalScrollbarHighlightOnWheel = false;
            this.TabMyPage.VerticalScrollbarSize = 10;
            // 
            // EmailLabelVal
            // 
            this.EmailLabelVal.AutoSize = true;
            this.EmailLabelVal.BackColor = System.Drawing.Color.White;
            this.EmailLabelVal.ForeColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.EmailLabelVal.Location = new System.Drawing.Point(120, 163);
            this.EmailLabelVal.Name = "EmailLabelVal";
            this.EmailLabelVal.Size = new System.Drawing.Size(211, 20);
            this.EmailLabelVal.TabIndex = 12;
            this.EmailLabelVal.Text = "jdoe01@mail.example";
            // 
            // PhoneLabelVal
            // 
            this.PhoneLabelVal.AutoSize = true;
            this.PhoneLabelVal.BackColor = System.Drawing.Color.White;
            this.PhoneLabelVal.ForeColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.PhoneLabelVal.Location = new System.Drawing.Point(120, 94);
            this.PhoneLabelVal.Name = "PhoneLabelVal";
            this.PhoneLabelVal.Size = new System.Drawing.Size(145, 20);
            this.PhoneLabelVal.TabIndex = 11;
            this.PhoneLabelVal.Text = "+82) 10-0000-0000";
            // 
            // NameLabelVal
            // 
            this.NameLabelVal.AutoSize = true;
            this.NameLabelVal.BackColor = System.Drawing.Color.White;
            this.NameLabelVal.ForeColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.NameLabelVal.Location = new System.Drawing.Point(120, 27);
            this.NameLabelVal.Name = "NameLabelVal";
            this.NameLabelVal.Size = new System.Drawing.Size(70, 20);
            this.NameLabelVal.TabIndex = 10;
            this.NameLabelVal.Text = "Doe";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.BackgroundImage = global::GuardianManager.Properties.Resources.icon_mail;
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox4.Location = new System.Drawing.Point(10, 163);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(22, 18);
            this.pictureBox4.TabIndex = 9;
            this.pictureBox4.TabStop = false;
            // 
            // PhoneIconPict
            // 
            this.PhoneIconPict.BackColor = System.Drawing.Color.White;
            this.PhoneIconPict.BackgroundImage = global::GuardianManager.Properties.Resources.icon_phone;
            this.PhoneIconPict.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PhoneIconPict.Location = new System.Drawing.Point(10, 96);
            this.PhoneIconPict.Name = "PhoneIconPict";
            this.PhoneIconPict.Size = new System.Drawing.Size(20, 20);
            this.PhoneIconPict.TabIndex = 8;
            this.PhoneIconPict.TabStop = false;
            // 
            // NameIconPict
            // 
            this.NameIconPict.BackColor = System.Drawing.Color.White;
            this.NameIconPict.BackgroundImage = global::GuardianManager.Properties.Resources.icon_name;
            this.NameIconPict.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NameIconPict.Location = new System.Drawing.Point(10, 27);
            this.NameIconPict.Name = "NameIconPict";
            this.NameIconPict.Size = new System.Drawing.Size(22, 22);
            this.NameIconPict.TabIndex = 7;
            this.NameIconPict.TabStop = false;
            // 
            // EmailLabel
            // 
            this.EmailLabel.AutoSize = true;
            this.EmailLabel.BackColor = System.Drawing.Color.White;
            this.EmailLabel.ForeColor = System.Drawing.Color.FromArgb(136, 150, 170);
            this.EmailLabel.Location = new System.Drawing.Point(45, 163);
            this.EmailLabel.Name = "EmailLabel";
            this.EmailLabel.Size = new System.Drawing.Size(48, 20);
            this.EmailLabel.TabIndex = 6;
            this.EmailLabel.Text = "Email";
            // 
            // PhoneLabel
            // 
            this.PhoneLabel.AutoSize = true;
            this.PhoneLabel.BackColor = System.Drawing.Color.White;
            this.PhoneLabel.ForeColor = System.Drawing.Color.FromArgb(136, 150, 170);
            this.PhoneLabel.Location = new System.Drawing.Point(45, 94);
            this.PhoneLabel.Name = "PhoneLabel";
            this.PhoneLabel.Size = new System.Drawing.Size(55, 20);
            this.PhoneLabel.TabIndex = 5;
            this.PhoneLabel.Text = "Phone";
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.BackColor = System.Drawing.Color.White;
            this.NameLabel.ForeColor = System.Drawing.Color.FromArgb(136, 150, 170);
            this.NameLabel.Location = new System.Drawing.Point(45, 27);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(51, 20);
            this.NameLabel.TabIndex = 4;
            this.NameLabel.Text = "Name";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(0, 137);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(607, 2);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(0, 70);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(607, 2);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // TabEvent
            // 
            this.TabEvent.Controls.Add(this.eventPaginationPanel);
            this.TabEvent.Controls.Add(this.gridEventMgr);
            this.TabEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabEvent.HorizontalScrollbarBarColor = true;
            this.TabEvent.HorizontalScrollbarHighlightOnWheel = false;
            this.TabEvent.HorizontalScrollbarSize = 10;
            this.TabEvent.Location = new System.Drawing.Point(4, 39);
            this.TabEvent.Margin = new System.Windows.Forms.Padding(0);
            this.TabEvent.Name = "TabEvent";
            this.TabEvent.Size = new System.Drawing.Size(658, 276);
            this.TabEvent.TabIndex = 1;
            this.TabEvent.Text = "Event";
            this.TabEvent.VerticalScrollbarBarColor = true;
            this.TabEvent.VerticalScrollbarHighlightOnWheel = false;
            this.TabEvent.VerticalScrollbarSize = 10;
            // 
            // eventPaginationPanel
            // 
            this.eventPaginationPanel.BackColor = System.Drawing.Color.Transparent;
            this.eventPaginationPanel.Location = new System.Drawing.Point(167, 221);
            this.eventPaginationPanel.Name = "eventPaginationPanel";
            this.eventPaginationPanel.Size = new System.Drawing.Size(320, 38);
            this.eventPaginationPanel.TabIndex = 5;
            // 
            // gridEventMgr
            // 
            this.gridEventMgr.AllowUserToAddRows = false;
            this.gridEventMgr.AllowUserToResizeRows = false;
            this.gridEventMgr.AutoGenerateColumns = false;
            this.gridEventMgr.BackgroundColor = System.Drawing.Color.White;
            this.gridEventMgr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridEventMgr.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.gridEventMgr.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(105, 127, 170);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(105, 127, 170);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEventMgr.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridEventMgr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEventMgr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.noDataGridViewTextBoxColumn1,
            this.categoryDataGridViewTextBoxColumn1,
            this.typeDataGridViewTextBoxColumn1,
            this.commentDataGridViewTextBoxColumn1,
            this.dateDataGridViewTextBoxColumn1});
            this.gridEventMgr.DataSource = this.eventManagerBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(87, 100, 119);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(87, 100, 119);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEventMgr.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridEventMgr.EnableHeadersVisualStyles = false;
            this.gridEventMgr.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridEventMgr.GridColor = System.Drawing.Color.FromArgb(230, 234, 244);
            this.gridEventMgr.Location = new System.Drawing.Point(0, 17);
            this.gridEventMgr.Name = "gridEventMgr";
            this.gridEventMgr.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(105, 127, 170);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(105, 127, 170);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEventMgr.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridEventMgr.RowHeadersVisible = false;
            this.gridEventMgr.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridEventMgr.RowTemplate.Height = 40;
            this.gridEventMgr.RowTemplate.ReadOnly = true;
            this.gridEventMgr.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEventMgr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridEventMgr.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEventMgr.Size = new System.Drawing.Size(659, 255);
            this.gridEventMgr.TabIndex = 3;
            // 
            // noDataGridViewTextBoxColumn1
            // 
            this.noDataGridViewTextBoxColumn1.DataPropertyName = "No";
            this.noDataGridViewTextBoxColumn1.Frozen = true;
            this.noDataGridViewTextBoxColumn1.HeaderText = "No";
            this.noDataGridViewTextBoxColumn1.Name = "noDataGridViewTextBoxColumn1";
            this.noDataGridViewTextBoxColumn1.ReadOnly = true;
            this.noDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.noDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.noDataGridViewTextBoxColumn1.Width = 60;
            // 
            // categoryDataGridViewTextBoxColumn1
            // 
            this.categoryDataGridViewTextBoxColumn1.DataPropertyName = "Category";
            this.categoryDataGridViewTextBoxColumn1.Frozen = true;
            this.categoryDataGridViewTextBoxColumn1.HeaderText = "Category";
            this.categoryDataGridViewTextBoxColumn1.Name = "categoryDataGridViewTextBoxColumn1";
            this.categoryDataGridViewTextBoxColumn1.ReadOnly = true;
            this.categoryDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.categoryDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // typeDataGridViewTextBoxColumn1
            // 
            this.typeDataGridViewTextBoxColumn1.DataPropertyName = "Type";
            this.typeDataGridViewTextBoxColumn1.Frozen = true;
            this.typeDataGridViewTextBoxColumn1.HeaderText = "Type";
            this.typeDataGridViewTextBoxColumn1.Name = "typeDataGridViewTextBoxColumn1";
            this.typeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.typeDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.typeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.typeDataGridViewTextBoxColumn1.Width = 178;
            // 
            // commentDataGridViewTextBoxColumn1
            // 
            this.commentDataGridViewTextBoxColumn1.DataPropertyName = "Comment";
            this.commentDataGridViewTextBoxColumn1.Frozen = true;
            this.commentDataGridViewTextBoxColumn1.HeaderText = "Comment";
            this.commentDataGridViewTextBoxColumn1.Name = "commentDataGridViewTextBoxColumn1";
            this.commentDataGridViewTextBoxColumn1.ReadOnly = true;
            this.commentDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.commentDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.commentDataGridViewTextBoxColumn1.Width = 178;
            // 
            // dateDataGridViewTextBoxColumn1
            // 
            this.dateDataGridViewTextBoxColumn1.DataPropertyName = "Date";
            this.dateDataGridViewTextBoxColumn1.Frozen = true;
            this.dateDataGridViewTextBoxColumn1.HeaderText = "Date";
            this.dateDataGridViewTextBoxColumn1.Name = "dateDataGridViewTextBoxColumn1";
            this.dateDataGridViewTextBoxColumn1.ReadOnly = true;
            this.dateDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dateDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dateDataGridViewTextBoxColumn1.Width = 144;
            // 
            // eventManagerBindingSource
            // 
            this.eventManagerBindingSource.DataMember = "EventManager";
            this.eventManagerBindingSource.DataSource = this.dataSet;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "DataSet";
            this.dataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TabHistory
            // 
            this.TabHistory.Controls.Add(this.authHistoryPaginationPanel);
            this.TabHistory.Controls.Add(this.gridAuthHistory);
            this.TabHistory.HorizontalScrollbarBarColor = true;
            this.TabHistory.HorizontalScrollbarHighlightOnWheel = false;
            this.TabHistory.HorizontalScrollbarSize = 10;
            this.TabHistory.Location = new System.Drawing.Point(4, 39);
            this.TabHistory.Name = "TabHistory";
            this.TabHistory.Size = new System.Drawing.Size(658, 276);
            this.TabHistory.TabIndex = 2;
            this.TabHistory.Text = "AuthHistory";
            this.TabHistory.VerticalScrollbarBarColor = true;
            this.TabHistory.VerticalScrollbarHighlightOnWheel = false;
            this.TabHistory.VerticalScrollbarSize = 10;
            // 
            // authHistoryPaginationPanel
            // 
            this.authHistoryPaginationPanel.BackColor = System.Drawing.Color.Transparent;
            this.authHistoryPaginationPanel.Location = new System.Drawing.Point(167, 221);
            this.authHistoryPaginationPanel.Name = "authHistoryPaginationPanel";
            this.authHistoryPaginationPanel.Size = new System.Drawing.Size(320, 38);
            this.authHistoryPaginationPanel.TabIndex = 7;
            // 
            // gridAuthHistory
            // 
            this.gridAuthHistory.AllowUserToAddRows = false;
            this.gridAuthHistory.AllowUserToResizeRows = false;
            this.gridAuthHistory.AutoGenerateColumns = false;
            this.gridAuthHistory.BackgroundColor = System.Drawing.Color.White;
            this.gridAuthHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridAuthHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.gridAuthHistory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(105, 127, 170);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(105, 127, 170);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAuthHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridAuthHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAuthHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn5,
            this.Result,
            this.Content,
            this.IP});
            this.gridAuthHistory.DataSource = this.authHistoryBindingSource;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(87, 100, 119);
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(87, 100, 119);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridAuthHistory.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridAuthHistory.EnableHeadersVisualStyles = false;
            this.gridAuthHistory.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridAuthHistory.GridColor = System.Drawing.Color.FromArgb(230, 234, 244);
            this.gridAuthHistory.Location = new System.Drawing.Point(0, 17);
            this.gridAuthHistory.Name = "gridAuthHistory";
            this.gridAuthHistory.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(105, 127, 170);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(105, 127, 170);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAuthHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridAuthHistory.RowHeadersVisible = false;
            this.gridAuthHistory.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridAuthHistory.RowTemplate.Height = 40;
            this.gridAuthHistory.RowTemplate.ReadOnly = true;
            this.gridAuthHistory.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridAuthHistory.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridAuthHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridAuthHistory.Size = new System.Drawing.Size(659, 255);
            this.gridAuthHistory.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "No";
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Date";
            this.dataGridViewTextBoxColumn5.Frozen = true;
            this.dataGridViewTextBoxColumn5.HeaderText = "Date";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // Result
            // 
            this.Result.DataPropertyName = "Result";
            this.Result.Frozen = true;
            this.Result.HeaderText = "Result";
            this.Result.Name = "Result";
            this.Result.ReadOnly = true;
            this.Result.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Result.Width = 125;
            // 
            // Content
            // 
            this.Content.DataPropertyName = "Content";
            this.Content.Frozen = true;
            this.Content.HeaderText = "Content";
            this.Content.Name = "Content";
            this.Content.ReadOnly = true;
            this.Content.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Content.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Content.Width = 175;
            // 
            // IP
            // 
            this.IP.DataPropertyName = "IP";
            this.IP.Frozen = true;
            this.IP.HeaderText = "IP";
            this.IP.Name = "IP";
            this.IP.ReadOnly = true;
            this.IP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IP.Width = 150;
            // 
            // authHistoryBindingSource
            // 
            this.authHistoryBindingSource.DataMember = "AuthHistory";
            this.authHistoryBindingSource.DataSource = this.dataSet;
            // 
            // LowerLine
            // 
            this.LowerLine.BackColor = System.Drawing.Color.FromArgb(230, 234, 244);
            this.LowerLine.Location = new System.Drawing.Point(0, 60);
            this.LowerLine.Name = "LowerLine";
            this.LowerLine.Size = new System.Drawing.Size(730, 2);
            this.LowerLine.TabIndex = 36;
            this.LowerLine.TabStop = false;
            // 
            // frmUserDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(730, 410);
            this.ControlBox = false;
            this.Controls.Add(this.LowerLine);
            this.Controls.Add(this.mainTabCtrl);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.labelMainUserID);
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserDetailsNew";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.DropShadow;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.mainTabCtrl.ResumeLayout(false);
            this.TabMyPage.ResumeLayout(false);
            this.TabMyPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneIconPict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameIconPict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.TabEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEventMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventManagerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.TabHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAuthHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authHistoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelMainUserID;
        private System.Windows.Forms.Button btnExit;
        private MetroFramework.Controls.MetroTabControl mainTabCtrl;
        private MetroFramework.Controls.MetroTabPage TabMyPage;
        private MetroFramework.Controls.MetroTabPage TabEvent;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox NameIconPict;
        private System.Windows.Forms.Label EmailLabel;
        private System.Windows.Forms.Label PhoneLabel;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox PhoneIconPict;
        private System.Windows.Forms.Label NameLabelVal;
        private System.Windows.Forms.Label EmailLabelVal;
        private System.Windows.Forms.Label PhoneLabelVal;
        private GuardianManager.DataSet dataSet;
        private MetroFramework.Controls.MetroGrid gridEventMgr;
        private System.Windows.Forms.BindingSource eventManagerBindingSource;
        private System.Windows.Forms.Panel eventPaginationPanel;
        private System.Windows.Forms.PictureBox LowerLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn noDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn1;
        private MetroFramework.Controls.MetroTabPage TabHistory;
        private System.Windows.Forms.Panel authHistoryPaginationPanel;
        private MetroFramework.Controls.MetroGrid gridAuthHistory;
        private System.Windows.Forms.BindingSource authHistoryBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn Content;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP;
    }
}
