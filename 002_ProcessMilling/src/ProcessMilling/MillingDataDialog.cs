using System.Windows.Forms;

namespace ProcessMilling
{
    public partial class MillingDataDialog : Form
    {
        /// <summary>
        /// This text only serves as the first, unfiltered entry of the thickness filter.
        /// </summary>
        public string _allThicknesses = ProcessMilling.Properties.Resources.StaticStrings_FullThicknessRange;

        public MillingDataDialog()
        {
            InitializeComponent();

            m_ThicknessFilterComboBox.Items.Add(_allThicknesses);

            // Same tool types at the same positions as in AddDataRecord, which copies the index.
            m_ToolTypeSelectComboBox.Items.Add(Properties.Resources.StaticStrings_ThroughHoleMillType);
            m_ToolTypeSelectComboBox.Items.Add(Properties.Resources.StaticStrings_PocketMillType);
        }
    }
}
