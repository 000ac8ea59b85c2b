/*
 * Dialog for picking a material type and a material name. On load it fills the type list from the
 * parent SettingsForm's material filter, minus the full-material-set entry. It then selects the
 * parent's current type, or else the first type. Each type change refills the name list with the
 * "Material" values of table rows whose "Material type" matches. The caller reads the public
 * combos after the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace XprJobsModule
{
    public partial class AddMaterialRecord : Form
    {
        DataTable m_DataTable;

        SettingsForm m_ParentForm;

        public AddMaterialRecord(SettingsForm Parent, DataTable Table)
        {
            InitializeComponent();
            m_DataTable = Table;
            m_ParentForm = Parent;
        }

        private void AddMaterialRecord_Load(object sender, EventArgs e)
        {
            foreach (string item in m_ParentForm.m_MaterialFilterCombo.Items)
            {
                if (item != Properties.Resources.StaticStrings_FullMaterialSet)
                {
                    m_MaterialTypeRecordCombo.Items.Add(item);
                }
            }

            // The parent's selection is copied only when it is not the full set, because the full
            // set is not in this list.
            if (m_ParentForm.m_MaterialFilterCombo.SelectedItem as string != Properties.Resources.StaticStrings_FullMaterialSet)
            {
                m_MaterialTypeRecordCombo.SelectedItem = m_ParentForm.m_MaterialFilterCombo.SelectedItem;
            }
            else
            {
                if (m_MaterialTypeRecordCombo.Items.Count > 0)
                {
                    m_MaterialTypeRecordCombo.SelectedIndex = 0;
                }
            }


        }

        private void m_MaterialTypeRecordCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps names from the previously selected type out of the list.
            m_MaterialNameRecordCombo.Items.Clear();

            foreach (DataRow row in m_DataTable.Rows)
            {
                if (row == null) { break; }
                if ((row["Material type"] as string) == m_MaterialTypeRecordCombo.Text)
                {
                    m_MaterialNameRecordCombo.Items.Add(row["Material"] as string);
                }
            }

            m_MaterialNameRecordCombo.SelectedItem = "";
        }

    }
}
