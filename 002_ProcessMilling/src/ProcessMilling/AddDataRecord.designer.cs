using System;
using System.Windows.Forms;

namespace ProcessMilling
{
    partial class AddDataRecord
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button m_AddDaraRecordOKButton;
        private System.Windows.Forms.Button m_AddDataRecordCancelButton;
        public System.Windows.Forms.ComboBox m_ThicknessAddRecordComboBox;
        public System.Windows.Forms.ComboBox m_MaterialAddRecordComboBox;
        private System.Windows.Forms.Label m_ToolTypeAddRecordLabel;
        public System.Windows.Forms.ComboBox m_ToolTypeAddRecordComboBox;
        private System.Windows.Forms.Label m_ToolNameAddRecordLabel;
        private System.Windows.Forms.Label m_ToolDiameterAddRecordLabel;
        public System.Windows.Forms.TextBox m_ToolNameAddRecordEdit;
        public System.Windows.Forms.TextBox m_ToolDiameterAddRecordEdit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDataRecord));
            this.m_AddDaraRecordOKButton = new System.Windows.Forms.Button();
            this.m_AddDataRecordCancelButton = new System.Windows.Forms.Button();
            this.m_ThicknessAddRecordComboBox = new System.Windows.Forms.ComboBox();
            this.m_MaterialAddRecordComboBox = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label m_MaterialAddRecordLabel;
            System.Windows.Forms.Label m_ThicknessAddRecordLabel;
            this.m_ToolTypeAddRecordLabel = new System.Windows.Forms.Label();
            this.m_ToolTypeAddRecordComboBox = new System.Windows.Forms.ComboBox();
            this.m_ToolNameAddRecordLabel = new System.Windows.Forms.Label();
            this.m_ToolDiameterAddRecordLabel = new System.Windows.Forms.Label();
            this.m_ToolNameAddRecordEdit = new System.Windows.Forms.TextBox();
            this.m_ToolDiameterAddRecordEdit = new System.Windows.Forms.TextBox();
            m_MaterialAddRecordLabel = new System.Windows.Forms.Label();
            m_ThicknessAddRecordLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_MaterialAddRecordLabel
            // 
            resources.ApplyResources(m_MaterialAddRecordLabel, "m_MaterialAddRecordLabel");
            m_MaterialAddRecordLabel.Name = "m_MaterialAddRecordLabel";
            // 
            // m_ThicknessAddRecordLabel
            // 
            resources.ApplyResources(m_ThicknessAddRecordLabel, "m_ThicknessAddRecordLabel");
            m_ThicknessAddRecordLabel.Name = "m_ThicknessAddRecordLabel";
            // 
            // m_AddDaraRecordOKButton
            // 
            this.m_AddDaraRecordOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_AddDaraRecordOKButton, "m_AddDaraRecordOKButton");
            this.m_AddDaraRecordOKButton.Name = "m_AddDaraRecordOKButton";
            this.m_AddDaraRecordOKButton.UseVisualStyleBackColor = true;
            // 
            // m_AddDataRecordCancelButton
            // 
            this.m_AddDataRecordCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_AddDataRecordCancelButton, "m_AddDataRecordCancelButton");
            this.m_AddDataRecordCancelButton.Name = "m_AddDataRecordCancelButton";
            this.m_AddDataRecordCancelButton.UseVisualStyleBackColor = true;
            // 
            // m_ThicknessAddRecordComboBox
            // 
            this.m_ThicknessAddRecordComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.m_ThicknessAddRecordComboBox, "m_ThicknessAddRecordComboBox");
            this.m_ThicknessAddRecordComboBox.Name = "m_ThicknessAddRecordComboBox";
            // 
            // m_MaterialAddRecordComboBox
            // 
            this.m_MaterialAddRecordComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.m_MaterialAddRecordComboBox, "m_MaterialAddRecordComboBox");
            this.m_MaterialAddRecordComboBox.Name = "m_MaterialAddRecordComboBox";
            // 
            // m_ToolTypeAddRecordLabel
            // 
            resources.ApplyResources(this.m_ToolTypeAddRecordLabel, "m_ToolTypeAddRecordLabel");
            this.m_ToolTypeAddRecordLabel.Name = "m_ToolTypeAddRecordLabel";
            // 
            // m_ToolTypeAddRecordComboBox
            // 
            this.m_ToolTypeAddRecordComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ToolTypeAddRecordComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.m_ToolTypeAddRecordComboBox, "m_ToolTypeAddRecordComboBox");
            this.m_ToolTypeAddRecordComboBox.Name = "m_ToolTypeAddRecordComboBox";
            // 
            // m_ToolNameAddRecordLabel
            // 
            resources.ApplyResources(this.m_ToolNameAddRecordLabel, "m_ToolNameAddRecordLabel");
            this.m_ToolNameAddRecordLabel.Name = "m_ToolNameAddRecordLabel";
            // 
            // m_ToolDiameterAddRecordLabel
            // 
            resources.ApplyResources(this.m_ToolDiameterAddRecordLabel, "m_ToolDiameterAddRecordLabel");
            this.m_ToolDiameterAddRecordLabel.Name = "m_ToolDiameterAddRecordLabel";
            // 
            // m_ToolNameAddRecordEdit
            // 
            resources.ApplyResources(this.m_ToolNameAddRecordEdit, "m_ToolNameAddRecordEdit");
            this.m_ToolNameAddRecordEdit.Name = "m_ToolNameAddRecordEdit";
            // 
            // m_ToolDiameterAddRecordEdit
            // 
            resources.ApplyResources(this.m_ToolDiameterAddRecordEdit, "m_ToolDiameterAddRecordEdit");
            this.m_ToolDiameterAddRecordEdit.Name = "m_ToolDiameterAddRecordEdit";
            // 
            // AddDataRecord
            // 
            this.AcceptButton = this.m_AddDaraRecordOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_AddDataRecordCancelButton;
            this.Controls.Add(this.m_ToolDiameterAddRecordEdit);
            this.Controls.Add(this.m_ToolNameAddRecordEdit);
            this.Controls.Add(this.m_ToolDiameterAddRecordLabel);
            this.Controls.Add(this.m_ToolNameAddRecordLabel);
            this.Controls.Add(this.m_ToolTypeAddRecordComboBox);
            this.Controls.Add(this.m_ToolTypeAddRecordLabel);
            this.Controls.Add(this.m_ThicknessAddRecordComboBox);
            this.Controls.Add(this.m_MaterialAddRecordComboBox);
            this.Controls.Add(m_MaterialAddRecordLabel);
            this.Controls.Add(m_ThicknessAddRecordLabel);
            this.Controls.Add(this.m_AddDataRecordCancelButton);
            this.Controls.Add(this.m_AddDaraRecordOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddDataRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AddDataRecord_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
