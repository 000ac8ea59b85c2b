namespace XprJobsModule
{
    partial class AddDataRecord
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.m_AddDataRecordOKButton = new System.Windows.Forms.Button();
            this.m_AddDataRecordCancelButton = new System.Windows.Forms.Button();
            this.m_ThicknessAddRecordCombo = new System.Windows.Forms.ComboBox();
            this.m_MaterialAddRecordCombo = new System.Windows.Forms.ComboBox();
            this.m_ProcessAddRecordCombo = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label m_MaterialAddRecordLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label m_ThicknessAddRecordLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label m_ProcessAddRecordLabel = new System.Windows.Forms.Label();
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
            // m_ProcessAddRecordLabel
            // 
            resources.ApplyResources(m_ProcessAddRecordLabel, "m_ProcessAddRecordLabel");
            m_ProcessAddRecordLabel.Name = "m_ProcessAddRecordLabel";
            // 
            // m_AddDataRecordOKButton
            // 
            this.m_AddDataRecordOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_AddDataRecordOKButton, "m_AddDataRecordOKButton");
            this.m_AddDataRecordOKButton.Name = "m_AddDataRecordOKButton";
            this.m_AddDataRecordOKButton.UseVisualStyleBackColor = true;
            // 
            // m_AddDataRecordCancelButton
            // 
            this.m_AddDataRecordCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_AddDataRecordCancelButton, "m_AddDataRecordCancelButton");
            this.m_AddDataRecordCancelButton.Name = "m_AddDataRecordCancelButton";
            this.m_AddDataRecordCancelButton.UseVisualStyleBackColor = true;
            // 
            // m_ThicknessAddRecordCombo
            // 
            this.m_ThicknessAddRecordCombo.FormattingEnabled = true;
            resources.ApplyResources(this.m_ThicknessAddRecordCombo, "m_ThicknessAddRecordCombo");
            this.m_ThicknessAddRecordCombo.Name = "m_ThicknessAddRecordCombo";
            // 
            // m_MaterialAddRecordCombo
            // 
            this.m_MaterialAddRecordCombo.FormattingEnabled = true;
            resources.ApplyResources(this.m_MaterialAddRecordCombo, "m_MaterialAddRecordCombo");
            this.m_MaterialAddRecordCombo.Name = "m_MaterialAddRecordCombo";
            // 
            // m_ProcessAddRecordCombo
            // 
            this.m_ProcessAddRecordCombo.FormattingEnabled = true;
            resources.ApplyResources(this.m_ProcessAddRecordCombo, "m_ProcessAddRecordCombo");
            this.m_ProcessAddRecordCombo.Name = "m_ProcessAddRecordCombo";
            // 
            // AddDataRecord
            // 
            this.AcceptButton = this.m_AddDataRecordOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_AddDataRecordCancelButton;
            this.Controls.Add(this.m_ThicknessAddRecordCombo);
            this.Controls.Add(this.m_MaterialAddRecordCombo);
            this.Controls.Add(this.m_ProcessAddRecordCombo);
            this.Controls.Add(m_MaterialAddRecordLabel);
            this.Controls.Add(m_ThicknessAddRecordLabel);
            this.Controls.Add(m_ProcessAddRecordLabel);
            this.Controls.Add(this.m_AddDataRecordCancelButton);
            this.Controls.Add(this.m_AddDataRecordOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddDataRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AddDataRecord_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button m_AddDataRecordOKButton;
        private System.Windows.Forms.Button m_AddDataRecordCancelButton;
        public System.Windows.Forms.ComboBox m_ThicknessAddRecordCombo;
        public System.Windows.Forms.ComboBox m_MaterialAddRecordCombo;
        public System.Windows.Forms.ComboBox m_ProcessAddRecordCombo;
    }
}
