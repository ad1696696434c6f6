namespace AutomateRecurringEntries
{
  partial class SelectCompany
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCompany));
      this.cboOrgId = new System.Windows.Forms.ComboBox();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.lblCompanyID = new System.Windows.Forms.Label();
      this.txtCompanyName = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // cboOrgId
      // 
      this.cboOrgId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboOrgId.FormattingEnabled = true;
      this.cboOrgId.Location = new System.Drawing.Point(83, 6);
      this.cboOrgId.Name = "cboOrgId";
      this.cboOrgId.Size = new System.Drawing.Size(118, 21);
      this.cboOrgId.Sorted = true;
      this.cboOrgId.TabIndex = 1;
      this.cboOrgId.SelectedIndexChanged += new System.EventHandler(this.cboOrgId_SelectedIndexChanged);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(565, 42);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(92, 21);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(15, 42);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(90, 22);
      this.btnOK.TabIndex = 3;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // lblCompanyID
      // 
      this.lblCompanyID.AutoSize = true;
      this.lblCompanyID.Location = new System.Drawing.Point(12, 9);
      this.lblCompanyID.Name = "lblCompanyID";
      this.lblCompanyID.Size = new System.Drawing.Size(65, 13);
      this.lblCompanyID.TabIndex = 0;
      this.lblCompanyID.Text = "Company ID";
      // 
      // txtCompanyName
      // 
      this.txtCompanyName.Enabled = false;
      this.txtCompanyName.Location = new System.Drawing.Point(207, 6);
      this.txtCompanyName.Name = "txtCompanyName";
      this.txtCompanyName.Size = new System.Drawing.Size(450, 20);
      this.txtCompanyName.TabIndex = 2;
      // 
      // SelectCompany
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(667, 66);
      this.Controls.Add(this.txtCompanyName);
      this.Controls.Add(this.lblCompanyID);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.cboOrgId);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SelectCompany";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Select Company";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.ComboBox cboOrgId;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Label lblCompanyID;
    private System.Windows.Forms.TextBox txtCompanyName;
  }
}
