/*
 * Dialog that, on load, copies the process, material and thickness choices from the parent
 * SettingsForm's filter combo boxes into its own combos. The caller reads the picks from those
 * public combos after OK or Cancel closes it.
 */
using System;
using System.Windows.Forms;

namespace XprJobsModule
{
    public partial class AddDataRecord : Form
    {
        SettingsForm m_ParentForm;

        public AddDataRecord(SettingsForm Parent)
        {
            InitializeComponent();
            m_ParentForm = Parent;
        }

        private void AddDataRecord_Load(object sender, EventArgs e)
        {
            foreach (string item in m_ParentForm.m_ProcessFilterCombo.Items)
            {
                m_ProcessAddRecordCombo.Items.Add(item);
            }

            foreach (string item in m_ParentForm.m_MaterialFilterCombo.Items)
            {
                m_MaterialAddRecordCombo.Items.Add(item);
            }

            foreach (string item in m_ParentForm.m_ThicknessFilterCombo.Items)
            {
                // Leaves out the parent's all-thicknesses filter entry, so only single thickness
                // values can be picked.
                if (item != m_ParentForm._allThicknesses)
                {
                    m_ThicknessAddRecordCombo.Items.Add(item);
                }
            }

        }



    }
}
