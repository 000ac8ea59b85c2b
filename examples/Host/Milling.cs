/*
 * Runs the "milling add" verb: fills a MillingDataDialog's filter lists and, if given, its
 * selection fields from the arguments, hands it to AddDataRecord as parent, and prints the
 * confirmed record as one tab-separated line.
 */
using System;
using System.Windows.Forms;
using ProcessMilling;

static partial class Program
{
    // milling add <material,...> <thickness,...> [<material> <thickness> <tool type> <tool name> <diameter>]
    static int Milling(string[] args)
    {
        if (args[1] != "add")
            return 2;
        var parent = new MillingDataDialog();
        parent.m_MaterialFilterComboBox.Items.AddRange(args[2].Split(','));
        parent.m_ThicknessFilterComboBox.Items.AddRange(args[3].Split(','));
        // The selection is filled only when all five values, args[4] through args[8], are present.
        if (args.Length > 8)
        {
            parent.m_MaterialSelectEdit.Text = args[4];
            parent.m_ThicknessSelectEdit.Text = args[5];
            parent.m_ToolTypeSelectComboBox.SelectedItem = args[6];
            parent.m_ToolNameSelectEdit.Text = args[7];
            parent.m_ToolDiameterSelectEdit.Text = args[8];
        }
        var dialog = new AddDataRecord(parent);
        if (dialog.ShowDialog() == DialogResult.OK)
            Console.WriteLine(string.Join("\t", dialog.m_MaterialAddRecordComboBox.Text, dialog.m_ThicknessAddRecordComboBox.Text,
                dialog.m_ToolTypeAddRecordComboBox.SelectedValue, dialog.m_ToolNameAddRecordEdit.Text, dialog.m_ToolDiameterAddRecordEdit.Text));
        // Cancelling also gives 0, just with nothing printed.
        return 0;
    }
}
