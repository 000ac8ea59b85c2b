using System.Windows.Forms;

namespace XprJobsModule
{
    /// <summary>
    /// Links a data column and its format to the text box that edits it.
    /// </summary>
    public struct DataRelation
    {
        public string DataFormatType;
        public string DataColumnName;
        public TextBox RelatedEditBox;
    }
}
