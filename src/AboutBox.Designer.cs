namespace AutomateRecurringEntries
{
    partial class AboutBox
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.btnOK = new System.Windows.Forms.Button();
            this.groProduct = new System.Windows.Forms.GroupBox();
            this.lblSystemManagerVersion = new System.Windows.Forms.Label();
            this.txtSystemManagerVersion = new System.Windows.Forms.TextBox();
            this.lblClientID = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.linkCompany = new System.Windows.Forms.LinkLabel();
            this.linkLatestFeatures = new System.Windows.Forms.LinkLabel();
            this.lblBuildNumber = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(642, 197);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 21);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groProduct
            // 
            this.groProduct.Controls.Add(this.lblSystemManagerVersion);
            this.groProduct.Controls.Add(this.txtSystemManagerVersion);
            this.groProduct.Controls.Add(this.lblClientID);
            this.groProduct.Controls.Add(this.lblCompany);
            this.groProduct.Controls.Add(this.txtClientID);
            this.groProduct.Controls.Add(this.txtCompany);
            this.groProduct.Controls.Add(this.lblCopyright);
            this.groProduct.Controls.Add(this.linkCompany);
            this.groProduct.Controls.Add(this.linkLatestFeatures);
            this.groProduct.Controls.Add(this.lblBuildNumber);
            this.groProduct.Controls.Add(this.pictureBox1);
            this.groProduct.Location = new System.Drawing.Point(3, 12);
            this.groProduct.Name = "groProduct";
            this.groProduct.Size = new System.Drawing.Size(734, 179);
            this.groProduct.TabIndex = 1;
            this.groProduct.TabStop = false;
            this.groProduct.Text = "xProduct";
            // 
            // lblSystemManagerVersion
            // 
            this.lblSystemManagerVersion.AutoSize = true;
            this.lblSystemManagerVersion.Location = new System.Drawing.Point(125, 104);
            this.lblSystemManagerVersion.Name = "lblSystemManagerVersion";
            this.lblSystemManagerVersion.Size = new System.Drawing.Size(124, 13);
            this.lblSystemManagerVersion.TabIndex = 4;
            this.lblSystemManagerVersion.Text = "System Manager Version";
            // 
            // txtSystemManagerVersion
            // 
            this.txtSystemManagerVersion.BackColor = System.Drawing.SystemColors.Control;
            this.txtSystemManagerVersion.Location = new System.Drawing.Point(255, 101);
            this.txtSystemManagerVersion.MaxLength = 60;
            this.txtSystemManagerVersion.Name = "txtSystemManagerVersion";
            this.txtSystemManagerVersion.Size = new System.Drawing.Size(471, 20);
            this.txtSystemManagerVersion.TabIndex = 5;
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.Location = new System.Drawing.Point(125, 155);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(47, 13);
            this.lblClientID.TabIndex = 8;
            this.lblClientID.Text = "Client ID";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(125, 130);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(51, 13);
            this.lblCompany.TabIndex = 6;
            this.lblCompany.Text = "Company";
            // 
            // txtClientID
            // 
            this.txtClientID.Location = new System.Drawing.Point(255, 152);
            this.txtClientID.MaxLength = 60;
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.ReadOnly = true;
            this.txtClientID.Size = new System.Drawing.Size(471, 20);
            this.txtClientID.TabIndex = 9;
            this.txtClientID.TabStop = false;
            // 
            // txtCompany
            // 
            this.txtCompany.BackColor = System.Drawing.SystemColors.Control;
            this.txtCompany.Location = new System.Drawing.Point(255, 126);
            this.txtCompany.MaxLength = 60;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(471, 20);
            this.txtCompany.TabIndex = 7;
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(125, 82);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(243, 13);
            this.lblCopyright.TabIndex = 3;
            this.lblCopyright.Text = "x© Example Software Inc.";
            // 
            // linkCompany
            // 
            this.linkCompany.AutoSize = true;
            this.linkCompany.Location = new System.Drawing.Point(125, 60);
            this.linkCompany.Name = "linkCompany";
            this.linkCompany.Size = new System.Drawing.Size(100, 13);
            this.linkCompany.TabIndex = 2;
            this.linkCompany.TabStop = true;
            this.linkCompany.Text = "Example Software Home Page";
            this.linkCompany.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCompany_LinkClicked);
            // 
            // linkLatestFeatures
            // 
            this.linkLatestFeatures.AutoSize = true;
            this.linkLatestFeatures.Location = new System.Drawing.Point(125, 38);
            this.linkLatestFeatures.Name = "linkLatestFeatures";
            this.linkLatestFeatures.Size = new System.Drawing.Size(85, 13);
            this.linkLatestFeatures.TabIndex = 1;
            this.linkLatestFeatures.TabStop = true;
            this.linkLatestFeatures.Text = "xLatest Features";
            this.linkLatestFeatures.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLatestFeatures_LinkClicked);
            // 
            // lblBuildNumber
            // 
            this.lblBuildNumber.AutoSize = true;
            this.lblBuildNumber.Location = new System.Drawing.Point(125, 19);
            this.lblBuildNumber.Name = "lblBuildNumber";
            this.lblBuildNumber.Size = new System.Drawing.Size(35, 13);
            this.lblBuildNumber.TabIndex = 0;
            this.lblBuildNumber.Text = "xBuild";
            this.lblBuildNumber.UseMnemonic = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(113, 113);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // AboutBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 222);
            this.Controls.Add(this.groProduct);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.groProduct.ResumeLayout(false);
            this.groProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groProduct;
        private System.Windows.Forms.Label lblSystemManagerVersion;
        private System.Windows.Forms.TextBox txtSystemManagerVersion;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.TextBox txtClientID;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.LinkLabel linkCompany;
        private System.Windows.Forms.LinkLabel linkLatestFeatures;
        private System.Windows.Forms.Label lblBuildNumber;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
