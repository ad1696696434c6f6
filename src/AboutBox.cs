using System;
using System.Reflection;
using System.Windows.Forms;

using TaiRox.AccpacAPI;

namespace AutomateRecurringEntries
{
    partial class AboutBox : Form
    {
        public AboutBox()
        {
            // InitializeComponent must run first, because the lines below overwrite the
            // placeholder texts set in the designer.
            InitializeComponent();

            Text = string.Format("About {0}", Helper.AssemblyProduct);

            groProduct.Text = Helper.AssemblyProduct;
            lblBuildNumber.Text = Helper.BuildNumber;
            linkLatestFeatures.Text = string.Format("The Latest {0} Features", Helper.AssemblyTitle);
            lblCopyright.Text = Helper.AssemblyCopyright;
            //Check if System Manager Library is installed and retrieval of Version
            AccpacConfig ac = AccpacConfig.GetInstance();
            if (ac.IsInstalled)
            {
                txtClientID.Text = ac.ClientID;
                txtCompany.Text = ac.ClientName;
                txtSystemManagerVersion.Text = ac.GetVersionString("ENG");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkLatestFeatures_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Settings.Default.URLLatestFeatures);
        }

        private void linkCompany_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Settings.Default.URLTaiRox);
        }
    }
}
