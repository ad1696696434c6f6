namespace AutomateRecurringEntries
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TabPage tabSettings;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Label lblSettingsFile;
        internal System.Windows.Forms.Button btnSettingsFile;
        internal System.Windows.Forms.TextBox txtSettingsFile;
        internal System.Windows.Forms.ComboBox cboLogLevel;
        internal System.Windows.Forms.Label lblLogLevel;
        internal System.Windows.Forms.TabPage tabLog;
        internal System.Windows.Forms.TextBox txtLog;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem CloseToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem UserGuideToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem LicenseInformationToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TaiRoxSoftwareIncHomePageToolStripMenuItem;
        internal System.Windows.Forms.Button btnProcess;
        internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        internal System.Windows.Forms.TabControl TabConfig;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabPage tabRecurring;
        private System.Windows.Forms.DataGridView dgRecurring;
        internal System.Windows.Forms.TabPage Tabemail;
        internal System.Windows.Forms.CheckBox chkSendMailTo;
        internal System.Windows.Forms.GroupBox gpbEmail;
        internal System.Windows.Forms.TextBox txtMailSubject;
        internal System.Windows.Forms.Label lblMailSubject;
        internal System.Windows.Forms.Button btnDefaultEmail;
        internal System.Windows.Forms.Label lblSMTPPassword;
        internal System.Windows.Forms.TextBox txtSMTPPassword;
        internal System.Windows.Forms.TextBox txtSMTPAccountName;
        internal System.Windows.Forms.Label lblSMTPAccountName;
        internal System.Windows.Forms.CheckBox chkEnableSSL;
        internal System.Windows.Forms.Button btnMailTest;
        internal System.Windows.Forms.TextBox txtSmtpPort;
        internal System.Windows.Forms.TextBox txtMailTo;
        internal System.Windows.Forms.TextBox txtMailFrom;
        internal System.Windows.Forms.TextBox txtSmtpServer;
        internal System.Windows.Forms.Label lblSmtpPort;
        internal System.Windows.Forms.Label lblMailFrom;
        internal System.Windows.Forms.Label lblMailTo;
        internal System.Windows.Forms.Label lblSmtpServer;
        internal System.Windows.Forms.TextBox txtTaskName;
        internal System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        internal System.Windows.Forms.Button btnSourceSignonTest;
        internal System.Windows.Forms.Label lblDelayRange;
        internal System.Windows.Forms.Label lblMaxDelayRange;
        internal System.Windows.Forms.TextBox txtDelay;
        internal System.Windows.Forms.TextBox txtMaxDelay;
        internal System.Windows.Forms.Label lblDelay;
        internal System.Windows.Forms.Label lblMaxDelay;
        private System.Windows.Forms.GroupBox groupSage300LoginInformation;
        internal System.Windows.Forms.Button btnSignOnTest;
        internal System.Windows.Forms.TextBox txtAccpacPassword;
        internal System.Windows.Forms.TextBox txtAccpacUser;
        internal System.Windows.Forms.Label lblAccpacPass;
        internal System.Windows.Forms.Label lblAccpacUser;
        private System.Windows.Forms.Button btnLogFiles;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.Button btnSelectAll;
        internal System.Windows.Forms.Label lblTransactionDate;
        private System.Windows.Forms.DateTimePicker dateRunDate;
        private System.Windows.Forms.DataGridViewComboBoxColumn SourceCompanyId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SourceCompanyName;
        private System.Windows.Forms.DataGridViewComboBoxColumn RecurringEntry;
        private System.Windows.Forms.DataGridViewTextBoxColumn RangeFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn RangeTo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PostEntries;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SourceEnabled;
        internal System.Windows.Forms.Button btnStartTaskScheduler;
        internal System.Windows.Forms.Button btnCreateScheduledTask;
        private System.Windows.Forms.ToolStripMenuItem checkForProductUpdatesToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.groupSage300LoginInformation = new System.Windows.Forms.GroupBox();
            this.lblTransactionDate = new System.Windows.Forms.Label();
            this.dateRunDate = new System.Windows.Forms.DateTimePicker();
            this.btnSignOnTest = new System.Windows.Forms.Button();
            this.txtAccpacPassword = new System.Windows.Forms.TextBox();
            this.txtAccpacUser = new System.Windows.Forms.TextBox();
            this.lblAccpacPass = new System.Windows.Forms.Label();
            this.lblAccpacUser = new System.Windows.Forms.Label();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblSettingsFile = new System.Windows.Forms.Label();
            this.btnSettingsFile = new System.Windows.Forms.Button();
            this.txtSettingsFile = new System.Windows.Forms.TextBox();
            this.cboLogLevel = new System.Windows.Forms.ComboBox();
            this.lblLogLevel = new System.Windows.Forms.Label();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.btnPrint = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UserGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LicenseInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TaiRoxSoftwareIncHomePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnProcess = new System.Windows.Forms.Button();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.TabConfig = new System.Windows.Forms.TabControl();
            this.tabRecurring = new System.Windows.Forms.TabPage();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSourceSignonTest = new System.Windows.Forms.Button();
            this.dgRecurring = new System.Windows.Forms.DataGridView();
            this.SourceCompanyId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SourceCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecurringEntry = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.RangeFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RangeTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PostEntries = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SourceEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Tabemail = new System.Windows.Forms.TabPage();
            this.lblDelayRange = new System.Windows.Forms.Label();
            this.lblMaxDelayRange = new System.Windows.Forms.Label();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.txtMaxDelay = new System.Windows.Forms.TextBox();
            this.lblDelay = new System.Windows.Forms.Label();
            this.lblMaxDelay = new System.Windows.Forms.Label();
            this.chkSendMailTo = new System.Windows.Forms.CheckBox();
            this.gpbEmail = new System.Windows.Forms.GroupBox();
            this.txtMailSubject = new System.Windows.Forms.TextBox();
            this.lblMailSubject = new System.Windows.Forms.Label();
            this.btnDefaultEmail = new System.Windows.Forms.Button();
            this.lblSMTPPassword = new System.Windows.Forms.Label();
            this.txtSMTPPassword = new System.Windows.Forms.TextBox();
            this.txtSMTPAccountName = new System.Windows.Forms.TextBox();
            this.lblSMTPAccountName = new System.Windows.Forms.Label();
            this.chkEnableSSL = new System.Windows.Forms.CheckBox();
            this.btnMailTest = new System.Windows.Forms.Button();
            this.txtSmtpPort = new System.Windows.Forms.TextBox();
            this.txtMailTo = new System.Windows.Forms.TextBox();
            this.txtMailFrom = new System.Windows.Forms.TextBox();
            this.txtSmtpServer = new System.Windows.Forms.TextBox();
            this.lblSmtpPort = new System.Windows.Forms.Label();
            this.lblMailFrom = new System.Windows.Forms.Label();
            this.lblMailTo = new System.Windows.Forms.Label();
            this.lblSmtpServer = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnLogFiles = new System.Windows.Forms.Button();
            this.btnStartTaskScheduler = new System.Windows.Forms.Button();
            this.btnCreateScheduledTask = new System.Windows.Forms.Button();
            this.checkForProductUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabSettings.SuspendLayout();
            this.groupSage300LoginInformation.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.TabConfig.SuspendLayout();
            this.tabRecurring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRecurring)).BeginInit();
            this.Tabemail.SuspendLayout();
            this.gpbEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.groupSage300LoginInformation);
            this.tabSettings.Controls.Add(this.txtTaskName);
            this.tabSettings.Controls.Add(this.lblTaskName);
            this.tabSettings.Controls.Add(this.btnSave);
            this.tabSettings.Controls.Add(this.lblSettingsFile);
            this.tabSettings.Controls.Add(this.btnSettingsFile);
            this.tabSettings.Controls.Add(this.txtSettingsFile);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(840, 354);
            this.tabSettings.TabIndex = 8;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // groupSage300LoginInformation
            // 
            this.groupSage300LoginInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSage300LoginInformation.Controls.Add(this.lblTransactionDate);
            this.groupSage300LoginInformation.Controls.Add(this.dateRunDate);
            this.groupSage300LoginInformation.Controls.Add(this.btnSignOnTest);
            this.groupSage300LoginInformation.Controls.Add(this.txtAccpacPassword);
            this.groupSage300LoginInformation.Controls.Add(this.txtAccpacUser);
            this.groupSage300LoginInformation.Controls.Add(this.lblAccpacPass);
            this.groupSage300LoginInformation.Controls.Add(this.lblAccpacUser);
            this.groupSage300LoginInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupSage300LoginInformation.Location = new System.Drawing.Point(7, 102);
            this.groupSage300LoginInformation.Name = "groupSage300LoginInformation";
            this.groupSage300LoginInformation.Size = new System.Drawing.Size(811, 249);
            this.groupSage300LoginInformation.TabIndex = 6;
            this.groupSage300LoginInformation.TabStop = false;
            this.groupSage300LoginInformation.Text = "Sage 300 Login Information";
            // 
            // lblTransactionDate
            // 
            this.lblTransactionDate.AutoSize = true;
            this.lblTransactionDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransactionDate.Location = new System.Drawing.Point(8, 84);
            this.lblTransactionDate.Name = "lblTransactionDate";
            this.lblTransactionDate.Size = new System.Drawing.Size(64, 16);
            this.lblTransactionDate.TabIndex = 5;
            this.lblTransactionDate.Text = "Run Date";
            // 
            // dateRunDate
            // 
            this.dateRunDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateRunDate.Location = new System.Drawing.Point(137, 82);
            this.dateRunDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateRunDate.Name = "dateRunDate";
            this.dateRunDate.Size = new System.Drawing.Size(90, 22);
            this.dateRunDate.TabIndex = 6;
            this.dateRunDate.Tag = "Date From";
            // 
            // btnSignOnTest
            // 
            this.btnSignOnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSignOnTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignOnTest.Location = new System.Drawing.Point(709, 23);
            this.btnSignOnTest.Name = "btnSignOnTest";
            this.btnSignOnTest.Size = new System.Drawing.Size(96, 25);
            this.btnSignOnTest.TabIndex = 2;
            this.btnSignOnTest.Text = "Test Sign-on";
            this.btnSignOnTest.UseVisualStyleBackColor = true;
            this.btnSignOnTest.Click += new System.EventHandler(this.btnSignOnTest_Click);
            // 
            // txtAccpacPassword
            // 
            this.txtAccpacPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccpacPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccpacPassword.Location = new System.Drawing.Point(137, 54);
            this.txtAccpacPassword.MaxLength = 40;
            this.txtAccpacPassword.Name = "txtAccpacPassword";
            this.txtAccpacPassword.PasswordChar = '*';
            this.txtAccpacPassword.Size = new System.Drawing.Size(324, 22);
            this.txtAccpacPassword.TabIndex = 4;
            // 
            // txtAccpacUser
            // 
            this.txtAccpacUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccpacUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccpacUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccpacUser.Location = new System.Drawing.Point(137, 26);
            this.txtAccpacUser.MaxLength = 8;
            this.txtAccpacUser.Name = "txtAccpacUser";
            this.txtAccpacUser.Size = new System.Drawing.Size(324, 22);
            this.txtAccpacUser.TabIndex = 1;
            // 
            // lblAccpacPass
            // 
            this.lblAccpacPass.AutoSize = true;
            this.lblAccpacPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccpacPass.Location = new System.Drawing.Point(8, 57);
            this.lblAccpacPass.Name = "lblAccpacPass";
            this.lblAccpacPass.Size = new System.Drawing.Size(68, 16);
            this.lblAccpacPass.TabIndex = 3;
            this.lblAccpacPass.Text = "Password";
            // 
            // lblAccpacUser
            // 
            this.lblAccpacUser.AutoSize = true;
            this.lblAccpacUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccpacUser.Location = new System.Drawing.Point(8, 29);
            this.lblAccpacUser.Name = "lblAccpacUser";
            this.lblAccpacUser.Size = new System.Drawing.Size(40, 16);
            this.lblAccpacUser.TabIndex = 0;
            this.lblAccpacUser.Text = "User ";
            // 
            // txtTaskName
            // 
            this.txtTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTaskName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaskName.Location = new System.Drawing.Point(144, 65);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(590, 22);
            this.txtTaskName.TabIndex = 5;
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskName.Location = new System.Drawing.Point(4, 68);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(71, 16);
            this.lblTaskName.TabIndex = 4;
            this.lblTaskName.Text = "Job Name";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(740, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(78, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Save...";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSettingsFile
            // 
            this.lblSettingsFile.AutoSize = true;
            this.lblSettingsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingsFile.Location = new System.Drawing.Point(4, 10);
            this.lblSettingsFile.Name = "lblSettingsFile";
            this.lblSettingsFile.Size = new System.Drawing.Size(81, 16);
            this.lblSettingsFile.TabIndex = 0;
            this.lblSettingsFile.Text = "Settings File";
            // 
            // btnSettingsFile
            // 
            this.btnSettingsFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSettingsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettingsFile.Location = new System.Drawing.Point(740, 7);
            this.btnSettingsFile.Name = "btnSettingsFile";
            this.btnSettingsFile.Size = new System.Drawing.Size(78, 23);
            this.btnSettingsFile.TabIndex = 2;
            this.btnSettingsFile.Text = "Open...";
            this.btnSettingsFile.UseVisualStyleBackColor = true;
            this.btnSettingsFile.Click += new System.EventHandler(this.btnSettingsFile_Click);
            // 
            // txtSettingsFile
            // 
            this.txtSettingsFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSettingsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSettingsFile.Location = new System.Drawing.Point(144, 7);
            this.txtSettingsFile.Name = "txtSettingsFile";
            this.txtSettingsFile.Size = new System.Drawing.Size(590, 22);
            this.txtSettingsFile.TabIndex = 1;
            // 
            // cboLogLevel
            // 
            this.cboLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLogLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLogLevel.FormattingEnabled = true;
            this.cboLogLevel.Location = new System.Drawing.Point(80, 6);
            this.cboLogLevel.Name = "cboLogLevel";
            this.cboLogLevel.Size = new System.Drawing.Size(88, 24);
            this.cboLogLevel.TabIndex = 1;
            // 
            // lblLogLevel
            // 
            this.lblLogLevel.AutoSize = true;
            this.lblLogLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogLevel.Location = new System.Drawing.Point(4, 9);
            this.lblLogLevel.Name = "lblLogLevel";
            this.lblLogLevel.Size = new System.Drawing.Size(67, 16);
            this.lblLogLevel.TabIndex = 0;
            this.lblLogLevel.Text = "Log Level";
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.btnPrint);
            this.tabLog.Controls.Add(this.cboLogLevel);
            this.tabLog.Controls.Add(this.lblLogLevel);
            this.tabLog.Controls.Add(this.txtLog);
            this.tabLog.Location = new System.Drawing.Point(4, 22);
            this.tabLog.Name = "tabLog";
            this.tabLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabLog.Size = new System.Drawing.Size(840, 354);
            this.tabLog.TabIndex = 7;
            this.tabLog.Text = "Log";
            this.tabLog.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(738, 325);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(78, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLog.Location = new System.Drawing.Point(4, 36);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(812, 282);
            this.txtLog.TabIndex = 2;
            this.txtLog.WordWrap = false;
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(872, 24);
            this.MenuStrip1.TabIndex = 0;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "File";
            // 
            // CloseToolStripMenuItem
            // 
            this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
            this.CloseToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.CloseToolStripMenuItem.Text = "Close";
            this.CloseToolStripMenuItem.Click += new System.EventHandler(this.CloseToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UserGuideToolStripMenuItem,
            this.LicenseInformationToolStripMenuItem,
            this.toolStripSeparator1,
            this.TaiRoxSoftwareIncHomePageToolStripMenuItem,
            this.AboutToolStripMenuItem,
            this.checkForProductUpdatesToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.HelpToolStripMenuItem.Text = "&Help";
            // 
            // UserGuideToolStripMenuItem
            // 
            this.UserGuideToolStripMenuItem.Name = "UserGuideToolStripMenuItem";
            this.UserGuideToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.UserGuideToolStripMenuItem.Text = "User Guide";
            this.UserGuideToolStripMenuItem.Click += new System.EventHandler(this.UserGuideToolStripMenuItem_Click);
            // 
            // LicenseInformationToolStripMenuItem
            // 
            this.LicenseInformationToolStripMenuItem.Name = "LicenseInformationToolStripMenuItem";
            this.LicenseInformationToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.LicenseInformationToolStripMenuItem.Text = "License Information...";
            this.LicenseInformationToolStripMenuItem.Click += new System.EventHandler(this.LicenseInformationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(222, 6);
            // 
            // TaiRoxSoftwareIncHomePageToolStripMenuItem
            // 
            this.TaiRoxSoftwareIncHomePageToolStripMenuItem.Name = "TaiRoxSoftwareIncHomePageToolStripMenuItem";
            this.TaiRoxSoftwareIncHomePageToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.TaiRoxSoftwareIncHomePageToolStripMenuItem.Text = "Larkspur Home Page";
            this.TaiRoxSoftwareIncHomePageToolStripMenuItem.Click += new System.EventHandler(this.TaiRoxSoftwareIncHomePageToolStripMenuItem_Click);
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.AboutToolStripMenuItem.Text = "&About...";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcess.Location = new System.Drawing.Point(12, 423);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(90, 23);
            this.btnProcess.TabIndex = 1;
            this.btnProcess.Text = "&Process";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // SaveFileDialog1
            // 
            this.SaveFileDialog1.DefaultExt = "xml";
            this.SaveFileDialog1.Filter = "XML files|*.xml|All files|*.*";
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.DefaultExt = "xml";
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            this.OpenFileDialog1.Filter = "XML files|*.xml|All files|*.*";
            // 
            // TabConfig
            // 
            this.TabConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TabConfig.Controls.Add(this.tabSettings);
            this.TabConfig.Controls.Add(this.tabRecurring);
            this.TabConfig.Controls.Add(this.Tabemail);
            this.TabConfig.Controls.Add(this.tabLog);
            this.TabConfig.Location = new System.Drawing.Point(12, 37);
            this.TabConfig.Name = "TabConfig";
            this.TabConfig.SelectedIndex = 0;
            this.TabConfig.Size = new System.Drawing.Size(848, 380);
            this.TabConfig.TabIndex = 0;
            // 
            // tabRecurring
            // 
            this.tabRecurring.Controls.Add(this.btnSelectNone);
            this.tabRecurring.Controls.Add(this.btnSelectAll);
            this.tabRecurring.Controls.Add(this.btnSourceSignonTest);
            this.tabRecurring.Controls.Add(this.dgRecurring);
            this.tabRecurring.Location = new System.Drawing.Point(4, 22);
            this.tabRecurring.Name = "tabRecurring";
            this.tabRecurring.Size = new System.Drawing.Size(840, 354);
            this.tabRecurring.TabIndex = 9;
            this.tabRecurring.Text = "Recurring";
            this.tabRecurring.UseVisualStyleBackColor = true;
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectNone.Location = new System.Drawing.Point(106, 328);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(96, 23);
            this.btnSelectNone.TabIndex = 2;
            this.btnSelectNone.Text = "Select None";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Location = new System.Drawing.Point(4, 328);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(96, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSourceSignonTest
            // 
            this.btnSourceSignonTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSourceSignonTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSourceSignonTest.Location = new System.Drawing.Point(738, 328);
            this.btnSourceSignonTest.Name = "btnSourceSignonTest";
            this.btnSourceSignonTest.Size = new System.Drawing.Size(97, 23);
            this.btnSourceSignonTest.TabIndex = 3;
            this.btnSourceSignonTest.Text = "Test Sign-on";
            this.btnSourceSignonTest.UseVisualStyleBackColor = true;
            this.btnSourceSignonTest.Click += new System.EventHandler(this.btnSourceSignonTest_Click);
            // 
            // dgRecurring
            // 
            this.dgRecurring.AllowDrop = true;
            this.dgRecurring.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgRecurring.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgRecurring.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRecurring.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SourceCompanyId,
            this.SourceCompanyName,
            this.RecurringEntry,
            this.RangeFrom,
            this.RangeTo,
            this.PostEntries,
            this.SourceEnabled});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRecurring.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgRecurring.Location = new System.Drawing.Point(6, 7);
            this.dgRecurring.MultiSelect = false;
            this.dgRecurring.Name = "dgRecurring";
            this.dgRecurring.Size = new System.Drawing.Size(831, 315);
            this.dgRecurring.TabIndex = 0;
            this.dgRecurring.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgRecurring_CellBeginEdit);
            this.dgRecurring.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgRecurring_CellFormatting);
            this.dgRecurring.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgRecurring_CellValidating);
            this.dgRecurring.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgRecurring_DefaultValuesNeeded);
            this.dgRecurring.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgRecurring_EditingControlShowing);
            this.dgRecurring.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgRecurring_RowValidating);
            // 
            // SourceCompanyId
            // 
            this.SourceCompanyId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.SourceCompanyId.HeaderText = "Company ID";
            this.SourceCompanyId.Name = "SourceCompanyId";
            this.SourceCompanyId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SourceCompanyId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.SourceCompanyId.Width = 90;
            // 
            // SourceCompanyName
            // 
            this.SourceCompanyName.HeaderText = "Source Company Name";
            this.SourceCompanyName.Name = "SourceCompanyName";
            this.SourceCompanyName.Width = 200;
            // 
            // RecurringEntry
            // 
            this.RecurringEntry.HeaderText = "Recurring Entry";
            this.RecurringEntry.Items.AddRange(new object[] {
            "A/R Recurring Charges",
            "A/P Recurring Payables",
            "G/L Recurring Entries"});
            this.RecurringEntry.Name = "RecurringEntry";
            this.RecurringEntry.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RecurringEntry.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RecurringEntry.Width = 140;
            // 
            // RangeFrom
            // 
            this.RangeFrom.HeaderText = "From Entry Code";
            this.RangeFrom.Name = "RangeFrom";
            this.RangeFrom.Width = 110;
            // 
            // RangeTo
            // 
            this.RangeTo.HeaderText = "To Entry Code";
            this.RangeTo.Name = "RangeTo";
            this.RangeTo.Width = 110;
            // 
            // PostEntries
            // 
            this.PostEntries.HeaderText = "Post Entries";
            this.PostEntries.Name = "PostEntries";
            this.PostEntries.Width = 70;
            // 
            // SourceEnabled
            // 
            this.SourceEnabled.HeaderText = "Enabled";
            this.SourceEnabled.Name = "SourceEnabled";
            this.SourceEnabled.Width = 50;
            // 
            // Tabemail
            // 
            this.Tabemail.Controls.Add(this.lblDelayRange);
            this.Tabemail.Controls.Add(this.lblMaxDelayRange);
            this.Tabemail.Controls.Add(this.txtDelay);
            this.Tabemail.Controls.Add(this.txtMaxDelay);
            this.Tabemail.Controls.Add(this.lblDelay);
            this.Tabemail.Controls.Add(this.lblMaxDelay);
            this.Tabemail.Controls.Add(this.chkSendMailTo);
            this.Tabemail.Controls.Add(this.gpbEmail);
            this.Tabemail.Location = new System.Drawing.Point(4, 22);
            this.Tabemail.Name = "Tabemail";
            this.Tabemail.Padding = new System.Windows.Forms.Padding(3);
            this.Tabemail.Size = new System.Drawing.Size(840, 354);
            this.Tabemail.TabIndex = 11;
            this.Tabemail.Text = "Email Notification";
            this.Tabemail.UseVisualStyleBackColor = true;
            // 
            // lblDelayRange
            // 
            this.lblDelayRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDelayRange.AutoSize = true;
            this.lblDelayRange.Location = new System.Drawing.Point(266, 324);
            this.lblDelayRange.Name = "lblDelayRange";
            this.lblDelayRange.Size = new System.Drawing.Size(80, 13);
            this.lblDelayRange.TabIndex = 7;
            this.lblDelayRange.Text = "(0 - 99 Minutes)";
            // 
            // lblMaxDelayRange
            // 
            this.lblMaxDelayRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMaxDelayRange.AutoSize = true;
            this.lblMaxDelayRange.Location = new System.Drawing.Point(266, 292);
            this.lblMaxDelayRange.Name = "lblMaxDelayRange";
            this.lblMaxDelayRange.Size = new System.Drawing.Size(86, 13);
            this.lblMaxDelayRange.TabIndex = 4;
            this.lblMaxDelayRange.Text = "(0 - 999 Minutes)";
            // 
            // txtDelay
            // 
            this.txtDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDelay.Location = new System.Drawing.Point(205, 320);
            this.txtDelay.MaxLength = 2;
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(55, 20);
            this.txtDelay.TabIndex = 6;
            this.txtDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaxDelay_KeyDown);
            this.txtDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxDelay_KeyPress);
            // 
            // txtMaxDelay
            // 
            this.txtMaxDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMaxDelay.Location = new System.Drawing.Point(205, 289);
            this.txtMaxDelay.MaxLength = 3;
            this.txtMaxDelay.Name = "txtMaxDelay";
            this.txtMaxDelay.Size = new System.Drawing.Size(55, 20);
            this.txtMaxDelay.TabIndex = 3;
            this.txtMaxDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDelay_KeyDown);
            this.txtMaxDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay_KeyPress);
            // 
            // lblDelay
            // 
            this.lblDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDelay.AutoSize = true;
            this.lblDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelay.Location = new System.Drawing.Point(1, 325);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(189, 16);
            this.lblDelay.TabIndex = 5;
            this.lblDelay.Text = "Delay Between Retry Attempts";
            // 
            // lblMaxDelay
            // 
            this.lblMaxDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMaxDelay.AutoSize = true;
            this.lblMaxDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxDelay.Location = new System.Drawing.Point(1, 292);
            this.lblMaxDelay.Name = "lblMaxDelay";
            this.lblMaxDelay.Size = new System.Drawing.Size(138, 16);
            this.lblMaxDelay.TabIndex = 2;
            this.lblMaxDelay.Text = "Maximum Delay Time";
            // 
            // chkSendMailTo
            // 
            this.chkSendMailTo.AutoSize = true;
            this.chkSendMailTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSendMailTo.Location = new System.Drawing.Point(4, 7);
            this.chkSendMailTo.Name = "chkSendMailTo";
            this.chkSendMailTo.Size = new System.Drawing.Size(130, 20);
            this.chkSendMailTo.TabIndex = 0;
            this.chkSendMailTo.Text = "Email Notification";
            this.chkSendMailTo.UseVisualStyleBackColor = true;
            this.chkSendMailTo.CheckedChanged += new System.EventHandler(this.chkSendMailTo_CheckedChanged);
            // 
            // gpbEmail
            // 
            this.gpbEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbEmail.Controls.Add(this.txtMailSubject);
            this.gpbEmail.Controls.Add(this.lblMailSubject);
            this.gpbEmail.Controls.Add(this.btnDefaultEmail);
            this.gpbEmail.Controls.Add(this.lblSMTPPassword);
            this.gpbEmail.Controls.Add(this.txtSMTPPassword);
            this.gpbEmail.Controls.Add(this.txtSMTPAccountName);
            this.gpbEmail.Controls.Add(this.lblSMTPAccountName);
            this.gpbEmail.Controls.Add(this.chkEnableSSL);
            this.gpbEmail.Controls.Add(this.btnMailTest);
            this.gpbEmail.Controls.Add(this.txtSmtpPort);
            this.gpbEmail.Controls.Add(this.txtMailTo);
            this.gpbEmail.Controls.Add(this.txtMailFrom);
            this.gpbEmail.Controls.Add(this.txtSmtpServer);
            this.gpbEmail.Controls.Add(this.lblSmtpPort);
            this.gpbEmail.Controls.Add(this.lblMailFrom);
            this.gpbEmail.Controls.Add(this.lblMailTo);
            this.gpbEmail.Controls.Add(this.lblSmtpServer);
            this.gpbEmail.Location = new System.Drawing.Point(4, 33);
            this.gpbEmail.Name = "gpbEmail";
            this.gpbEmail.Size = new System.Drawing.Size(813, 242);
            this.gpbEmail.TabIndex = 1;
            this.gpbEmail.TabStop = false;
            // 
            // txtMailSubject
            // 
            this.txtMailSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailSubject.Location = new System.Drawing.Point(142, 181);
            this.txtMailSubject.Name = "txtMailSubject";
            this.txtMailSubject.Size = new System.Drawing.Size(665, 22);
            this.txtMailSubject.TabIndex = 14;
            // 
            // lblMailSubject
            // 
            this.lblMailSubject.AutoSize = true;
            this.lblMailSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailSubject.Location = new System.Drawing.Point(15, 181);
            this.lblMailSubject.Name = "lblMailSubject";
            this.lblMailSubject.Size = new System.Drawing.Size(53, 16);
            this.lblMailSubject.TabIndex = 13;
            this.lblMailSubject.Text = "Subject";
            // 
            // btnDefaultEmail
            // 
            this.btnDefaultEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultEmail.Location = new System.Drawing.Point(18, 209);
            this.btnDefaultEmail.Name = "btnDefaultEmail";
            this.btnDefaultEmail.Size = new System.Drawing.Size(153, 24);
            this.btnDefaultEmail.TabIndex = 15;
            this.btnDefaultEmail.Text = "Reset Email Settings";
            this.btnDefaultEmail.UseVisualStyleBackColor = true;
            this.btnDefaultEmail.Click += new System.EventHandler(this.btnDefaultEmail_Click);
            // 
            // lblSMTPPassword
            // 
            this.lblSMTPPassword.AutoSize = true;
            this.lblSMTPPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSMTPPassword.Location = new System.Drawing.Point(15, 100);
            this.lblSMTPPassword.Name = "lblSMTPPassword";
            this.lblSMTPPassword.Size = new System.Drawing.Size(68, 16);
            this.lblSMTPPassword.TabIndex = 7;
            this.lblSMTPPassword.Text = "Password";
            // 
            // txtSMTPPassword
            // 
            this.txtSMTPPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSMTPPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSMTPPassword.Location = new System.Drawing.Point(142, 97);
            this.txtSMTPPassword.Name = "txtSMTPPassword";
            this.txtSMTPPassword.PasswordChar = '*';
            this.txtSMTPPassword.Size = new System.Drawing.Size(665, 22);
            this.txtSMTPPassword.TabIndex = 8;
            // 
            // txtSMTPAccountName
            // 
            this.txtSMTPAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSMTPAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSMTPAccountName.Location = new System.Drawing.Point(142, 71);
            this.txtSMTPAccountName.Name = "txtSMTPAccountName";
            this.txtSMTPAccountName.Size = new System.Drawing.Size(665, 22);
            this.txtSMTPAccountName.TabIndex = 6;
            // 
            // lblSMTPAccountName
            // 
            this.lblSMTPAccountName.AutoSize = true;
            this.lblSMTPAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSMTPAccountName.Location = new System.Drawing.Point(15, 74);
            this.lblSMTPAccountName.Name = "lblSMTPAccountName";
            this.lblSMTPAccountName.Size = new System.Drawing.Size(96, 16);
            this.lblSMTPAccountName.TabIndex = 5;
            this.lblSMTPAccountName.Text = "Account Name";
            // 
            // chkEnableSSL
            // 
            this.chkEnableSSL.AutoSize = true;
            this.chkEnableSSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableSSL.Location = new System.Drawing.Point(18, 44);
            this.chkEnableSSL.Name = "chkEnableSSL";
            this.chkEnableSSL.Size = new System.Drawing.Size(98, 20);
            this.chkEnableSSL.TabIndex = 4;
            this.chkEnableSSL.Text = "Enable SSL";
            this.chkEnableSSL.UseVisualStyleBackColor = true;
            // 
            // btnMailTest
            // 
            this.btnMailTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMailTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMailTest.Location = new System.Drawing.Point(685, 209);
            this.btnMailTest.Name = "btnMailTest";
            this.btnMailTest.Size = new System.Drawing.Size(122, 24);
            this.btnMailTest.TabIndex = 16;
            this.btnMailTest.Text = "Send Test Email";
            this.btnMailTest.UseVisualStyleBackColor = true;
            this.btnMailTest.Click += new System.EventHandler(this.btnMailTest_Click);
            // 
            // txtSmtpPort
            // 
            this.txtSmtpPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSmtpPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSmtpPort.Location = new System.Drawing.Point(764, 16);
            this.txtSmtpPort.MaxLength = 5;
            this.txtSmtpPort.Name = "txtSmtpPort";
            this.txtSmtpPort.Size = new System.Drawing.Size(43, 22);
            this.txtSmtpPort.TabIndex = 3;
            this.txtSmtpPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSmtpPort_KeyDown);
            this.txtSmtpPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSmtpPort_KeyPress);
            // 
            // txtMailTo
            // 
            this.txtMailTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailTo.Location = new System.Drawing.Point(142, 125);
            this.txtMailTo.Name = "txtMailTo";
            this.txtMailTo.Size = new System.Drawing.Size(665, 22);
            this.txtMailTo.TabIndex = 10;
            // 
            // txtMailFrom
            // 
            this.txtMailFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailFrom.Location = new System.Drawing.Point(142, 153);
            this.txtMailFrom.Name = "txtMailFrom";
            this.txtMailFrom.Size = new System.Drawing.Size(665, 22);
            this.txtMailFrom.TabIndex = 12;
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSmtpServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSmtpServer.Location = new System.Drawing.Point(142, 16);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(478, 22);
            this.txtSmtpServer.TabIndex = 1;
            // 
            // lblSmtpPort
            // 
            this.lblSmtpPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSmtpPort.AutoSize = true;
            this.lblSmtpPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmtpPort.Location = new System.Drawing.Point(626, 19);
            this.lblSmtpPort.Name = "lblSmtpPort";
            this.lblSmtpPort.Size = new System.Drawing.Size(132, 16);
            this.lblSmtpPort.TabIndex = 2;
            this.lblSmtpPort.Text = "Port Number (SMTP)";
            // 
            // lblMailFrom
            // 
            this.lblMailFrom.AutoSize = true;
            this.lblMailFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailFrom.Location = new System.Drawing.Point(15, 153);
            this.lblMailFrom.Name = "lblMailFrom";
            this.lblMailFrom.Size = new System.Drawing.Size(67, 16);
            this.lblMailFrom.TabIndex = 11;
            this.lblMailFrom.Text = "Mail From";
            // 
            // lblMailTo
            // 
            this.lblMailTo.AutoSize = true;
            this.lblMailTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailTo.Location = new System.Drawing.Point(15, 127);
            this.lblMailTo.Name = "lblMailTo";
            this.lblMailTo.Size = new System.Drawing.Size(56, 16);
            this.lblMailTo.TabIndex = 9;
            this.lblMailTo.Text = "Mail To ";
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.AutoSize = true;
            this.lblSmtpServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmtpServer.Location = new System.Drawing.Point(15, 19);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Size = new System.Drawing.Size(125, 16);
            this.lblSmtpServer.TabIndex = 0;
            this.lblSmtpServer.Text = "Mail Server (SMTP)";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(783, 423);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(107, 423);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnLogFiles
            // 
            this.btnLogFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLogFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogFiles.Location = new System.Drawing.Point(107, 423);
            this.btnLogFiles.Name = "btnLogFiles";
            this.btnLogFiles.Size = new System.Drawing.Size(78, 23);
            this.btnLogFiles.TabIndex = 2;
            this.btnLogFiles.Text = "&Log Files";
            this.btnLogFiles.UseVisualStyleBackColor = true;
            this.btnLogFiles.Click += new System.EventHandler(this.btnLogFiles_Click);
            // 
            // btnStartTaskScheduler
            // 
            this.btnStartTaskScheduler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStartTaskScheduler.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartTaskScheduler.Location = new System.Drawing.Point(357, 423);
            this.btnStartTaskScheduler.Name = "btnStartTaskScheduler";
            this.btnStartTaskScheduler.Size = new System.Drawing.Size(160, 23);
            this.btnStartTaskScheduler.TabIndex = 4;
            this.btnStartTaskScheduler.Text = "S&tart Task Scheduler";
            this.btnStartTaskScheduler.UseVisualStyleBackColor = true;
            this.btnStartTaskScheduler.Click += new System.EventHandler(this.btnStartTaskScheduler_Click);
            // 
            // btnCreateScheduledTask
            // 
            this.btnCreateScheduledTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCreateScheduledTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateScheduledTask.Location = new System.Drawing.Point(191, 423);
            this.btnCreateScheduledTask.Name = "btnCreateScheduledTask";
            this.btnCreateScheduledTask.Size = new System.Drawing.Size(160, 23);
            this.btnCreateScheduledTask.TabIndex = 3;
            this.btnCreateScheduledTask.Text = "C&reate Scheduled Task";
            this.btnCreateScheduledTask.UseVisualStyleBackColor = true;
            this.btnCreateScheduledTask.Click += new System.EventHandler(this.btnCreateScheduledTask_Click);
            // 
            // checkForProductUpdatesToolStripMenuItem
            // 
            this.checkForProductUpdatesToolStripMenuItem.Name = "checkForProductUpdatesToolStripMenuItem";
            this.checkForProductUpdatesToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.checkForProductUpdatesToolStripMenuItem.Text = "Check for Updates...";
            this.checkForProductUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForProductUpdatesToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 451);
            this.Controls.Add(this.btnStartTaskScheduler);
            this.Controls.Add(this.btnCreateScheduledTask);
            this.Controls.Add(this.btnLogFiles);
            this.Controls.Add(this.MenuStrip1);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.TabConfig);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Form1";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.groupSage300LoginInformation.ResumeLayout(false);
            this.groupSage300LoginInformation.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.tabLog.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.TabConfig.ResumeLayout(false);
            this.tabRecurring.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRecurring)).EndInit();
            this.Tabemail.ResumeLayout(false);
            this.Tabemail.PerformLayout();
            this.gpbEmail.ResumeLayout(false);
            this.gpbEmail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
