using System;
using System.Windows.Forms;

namespace ProcessMilling
{
    partial class MillingDataDialog
    {
        public System.Windows.Forms.ComboBox m_MaterialFilterComboBox;
        public System.Windows.Forms.ComboBox m_ThicknessFilterComboBox;
        public System.Windows.Forms.TextBox m_MaterialSelectEdit;
        public System.Windows.Forms.TextBox m_ThicknessSelectEdit;
        public System.Windows.Forms.ComboBox m_ToolTypeSelectComboBox;
        public System.Windows.Forms.TextBox m_ToolNameSelectEdit;
        public System.Windows.Forms.TextBox m_ToolDiameterSelectEdit;

        private void InitializeComponent()
        {
            this.m_MaterialFilterComboBox = new System.Windows.Forms.ComboBox();
            this.m_ThicknessFilterComboBox = new System.Windows.Forms.ComboBox();
            this.m_MaterialSelectEdit = new System.Windows.Forms.TextBox();
            this.m_ThicknessSelectEdit = new System.Windows.Forms.TextBox();
            this.m_ToolTypeSelectComboBox = new System.Windows.Forms.ComboBox();
            this.m_ToolNameSelectEdit = new System.Windows.Forms.TextBox();
            this.m_ToolDiameterSelectEdit = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.m_MaterialFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_MaterialFilterComboBox.Location = new System.Drawing.Point(12, 12);
            this.m_ThicknessFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ThicknessFilterComboBox.Location = new System.Drawing.Point(140, 12);
            this.m_MaterialSelectEdit.Location = new System.Drawing.Point(12, 48);
            this.m_ThicknessSelectEdit.Location = new System.Drawing.Point(140, 48);
            this.m_ToolTypeSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ToolTypeSelectComboBox.Location = new System.Drawing.Point(12, 75);
            this.m_ToolNameSelectEdit.Location = new System.Drawing.Point(140, 75);
            this.m_ToolDiameterSelectEdit.Location = new System.Drawing.Point(12, 102);
            this.Controls.Add(this.m_MaterialFilterComboBox);
            this.Controls.Add(this.m_ThicknessFilterComboBox);
            this.Controls.Add(this.m_MaterialSelectEdit);
            this.Controls.Add(this.m_ThicknessSelectEdit);
            this.Controls.Add(this.m_ToolTypeSelectComboBox);
            this.Controls.Add(this.m_ToolNameSelectEdit);
            this.Controls.Add(this.m_ToolDiameterSelectEdit);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
