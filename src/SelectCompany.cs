/*
 * A company picker: the sorted combo box lists the keys of the given dictionary, and the text box
 * shows the value of the selected key.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace AutomateRecurringEntries
{
  public partial class SelectCompany : Form
  {
    private Dictionary<string, string> _orgs;
    public SelectCompany(Dictionary<string, string> orgs)
    {
      // _orgs is stored before selection, because setting SelectedIndex fires the handler that
      // reads it.
      _orgs = orgs;

      InitializeComponent();

      cboOrgId.Items.Clear();
      foreach (var org in orgs)
      {
        cboOrgId.Items.Add(org.Key);
      }

      // An empty dictionary leaves nothing selected, so OrgId returns empty text.
      if (cboOrgId.Items.Count > 0)
        cboOrgId.SelectedIndex = 0;
    }
    public string OrgId => cboOrgId.Text;

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void cboOrgId_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      ComboBox cb = (ComboBox)sender;
      if (_orgs == null)
        return;
      // An unknown key leaves the name box unchanged.
      if (_orgs.ContainsKey(cb.Text))
        txtCompanyName.Text = _orgs[cb.Text];
    }
  }
}
