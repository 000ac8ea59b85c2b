/*
 * Collects a new milling data record in a dialog that starts filled with the parent dialog's
 * current values. On load it copies the material and thickness choices from the parent's filter
 * lists, binds the two tool types, then copies the parent's current edit values so the user
 * changes only what differs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProcessMilling
{
    public partial class AddDataRecord : Form
    {
        /// <summary>
        /// Parent dialog whose public controls are read during Load.
        /// </summary>
        MillingDataDialog m_ParentForm;

        public AddDataRecord(MillingDataDialog Parent)
        {
            InitializeComponent();
            m_ParentForm = Parent;
        }

        private void AddDataRecord_Load(object sender, EventArgs e)
        {
            foreach (string Item in m_ParentForm.m_MaterialFilterComboBox.Items)
                m_MaterialAddRecordComboBox.Items.Add(Item);

            // The all-thicknesses filter entry is left out, so a record always gets a specific
            // thickness.
            foreach (string Item in m_ParentForm.m_ThicknessFilterComboBox.Items)
                if (Item != m_ParentForm._allThicknesses)
                    m_ThicknessAddRecordComboBox.Items.Add(Item);

            //Add the tool types within Comboboxes
            Dictionary<string, string> myDict = new Dictionary<string, string>();
            myDict.Add("Through Hole", Properties.Resources.StaticStrings_ThroughHoleMillType);
            myDict.Add("Pocket", Properties.Resources.StaticStrings_PocketMillType);
            // Each bound item is a key/value pair: the key is the value member and the resource
            // string is shown.
            m_ToolTypeAddRecordComboBox.DataSource = new System.Windows.Forms.BindingSource(myDict, null);
            m_ToolTypeAddRecordComboBox.ValueMember = "Key";
            m_ToolTypeAddRecordComboBox.DisplayMember = "Value";

            //Setting the filter comoboboxes to the current recorded Thickness/Material
            //The user just need to modify the value and add it
            m_MaterialAddRecordComboBox.Text = m_ParentForm.m_MaterialSelectEdit.Text;
            m_ThicknessAddRecordComboBox.Text = m_ParentForm.m_ThicknessSelectEdit.Text;
            // The index is copied by position, so it matches only if the parent's tool type list
            // holds the same entries in this order.
            m_ToolTypeAddRecordComboBox.SelectedIndex = m_ParentForm.m_ToolTypeSelectComboBox.SelectedIndex;
            m_ToolNameAddRecordEdit.Text = m_ParentForm.m_ToolNameSelectEdit.Text;
            m_ToolDiameterAddRecordEdit.Text = m_ParentForm.m_ToolDiameterSelectEdit.Text;
        }
    }
}
