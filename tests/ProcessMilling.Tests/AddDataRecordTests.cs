/*
 * Checks that AddDataRecord, built from a MillingDataDialog, starts with the parent's material and
 * thickness lists and its current selection. OK must then return those values with only the
 * thickness changed. ShowDialog blocks until the dialog closes, so the edit and the accept click
 * run in the Shown handler.
 */
using System.Linq;
using System.Windows.Forms;
using ProcessMilling;
using Xunit;

public class AddDataRecordTests
{
    [Fact]
    public void AddStartsFromTheParentsRecordAndOkReturnsTheChosenValues()
    {
        var parent = new MillingDataDialog();
        parent.m_MaterialFilterComboBox.Items.AddRange(new object[] { "Steel", "Alu" });
        parent.m_ThicknessFilterComboBox.Items.AddRange(new object[] { "2.000", "5.000" });
        parent.m_MaterialSelectEdit.Text = "Alu";
        parent.m_ThicknessSelectEdit.Text = "5.000";
        parent.m_ToolTypeSelectComboBox.SelectedIndex = 1;
        parent.m_ToolNameSelectEdit.Text = "T1";
        parent.m_ToolDiameterSelectEdit.Text = "6";
        var dialog = new AddDataRecord(parent);
        dialog.Shown += (s, e) =>
        {
            dialog.m_ThicknessAddRecordComboBox.Text = "2.000";
            dialog.AcceptButton.PerformClick();
        };

        Assert.Equal(DialogResult.OK, dialog.ShowDialog());
        Assert.Equal(new[] { "Steel", "Alu" }, dialog.m_MaterialAddRecordComboBox.Items.Cast<string>());
        Assert.Equal(new[] { "2.000", "5.000" }, dialog.m_ThicknessAddRecordComboBox.Items.Cast<string>());
        // Tool type index 1 on the parent comes back as the value Pocket.
        Assert.Equal(new object[] { "Alu", "2.000", "Pocket", "T1", "6" }, new object[] { dialog.m_MaterialAddRecordComboBox.Text,
            dialog.m_ThicknessAddRecordComboBox.Text, dialog.m_ToolTypeAddRecordComboBox.SelectedValue, dialog.m_ToolNameAddRecordEdit.Text,
            dialog.m_ToolDiameterAddRecordEdit.Text });
    }
}
