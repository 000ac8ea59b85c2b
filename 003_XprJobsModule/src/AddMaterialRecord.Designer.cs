namespace XprJobsModule
{
    partial class AddMaterialRecord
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
            this.m_MaterialNameRecordCombo = new System.Windows.Forms.ComboBox();
            this.m_MaterialTypeRecordCombo = new System.Windows.Forms.ComboBox();
            this.m_AddMaterialRecordCancelButton = new System.Windows.Forms.Button();
            this.m_AddMaterialRecordOKButton = new System.Windows.Forms.Button();
            System.Windows.Forms.Label m_MaterialNameRecordLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label m_MaterialTypeRecordLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_MaterialNameRecordLabel
            // 
            m_MaterialNameRecordLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            m_MaterialNameRecordLabel.Location = new System.Drawing.Point(18, 46);
            m_MaterialNameRecordLabel.MinimumSize = new System.Drawing.Size(50, 0);
            m_MaterialNameRecordLabel.Name = "m_MaterialNameRecordLabel";
            m_MaterialNameRecordLabel.Size = new System.Drawing.Size(102, 24);
            m_MaterialNameRecordLabel.TabIndex = 0;
            m_MaterialNameRecordLabel.Text = "Material Name:";
            m_MaterialNameRecordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_MaterialTypeRecordLabel
            // 
            m_MaterialTypeRecordLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            m_MaterialTypeRecordLabel.Location = new System.Drawing.Point(18, 16);
            m_MaterialTypeRecordLabel.MinimumSize = new System.Drawing.Size(50, 0);
            m_MaterialTypeRecordLabel.Name = "m_MaterialTypeRecordLabel";
            m_MaterialTypeRecordLabel.Size = new System.Drawing.Size(102, 21);
            m_MaterialTypeRecordLabel.TabIndex = 0;
            m_MaterialTypeRecordLabel.Text = "Material Type:";
            m_MaterialTypeRecordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_MaterialNameRecordCombo
            // 
            this.m_MaterialNameRecordCombo.FormattingEnabled = true;
            this.m_MaterialNameRecordCombo.Location = new System.Drawing.Point(126, 46);
            this.m_MaterialNameRecordCombo.Name = "m_MaterialNameRecordCombo";
            this.m_MaterialNameRecordCombo.Size = new System.Drawing.Size(175, 21);
            this.m_MaterialNameRecordCombo.TabIndex = 4;
            // 
            // m_MaterialTypeRecordCombo
            // 
            this.m_MaterialTypeRecordCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_MaterialTypeRecordCombo.FormattingEnabled = true;
            this.m_MaterialTypeRecordCombo.Location = new System.Drawing.Point(126, 16);
            this.m_MaterialTypeRecordCombo.Name = "m_MaterialTypeRecordCombo";
            this.m_MaterialTypeRecordCombo.Size = new System.Drawing.Size(175, 21);
            this.m_MaterialTypeRecordCombo.TabIndex = 3;
            this.m_MaterialTypeRecordCombo.SelectedIndexChanged += new System.EventHandler(this.m_MaterialTypeRecordCombo_SelectedIndexChanged);
            // 
            // m_AddMaterialRecordCancelButton
            // 
            this.m_AddMaterialRecordCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_AddMaterialRecordCancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_AddMaterialRecordCancelButton.Location = new System.Drawing.Point(183, 95);
            this.m_AddMaterialRecordCancelButton.Name = "m_AddMaterialRecordCancelButton";
            this.m_AddMaterialRecordCancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_AddMaterialRecordCancelButton.TabIndex = 2;
            this.m_AddMaterialRecordCancelButton.Text = "Cancel";
            this.m_AddMaterialRecordCancelButton.UseVisualStyleBackColor = true;
            // 
            // m_AddMaterialRecordOKButton
            // 
            this.m_AddMaterialRecordOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_AddMaterialRecordOKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_AddMaterialRecordOKButton.Location = new System.Drawing.Point(78, 95);
            this.m_AddMaterialRecordOKButton.Name = "m_AddMaterialRecordOKButton";
            this.m_AddMaterialRecordOKButton.Size = new System.Drawing.Size(75, 23);
            this.m_AddMaterialRecordOKButton.TabIndex = 1;
            this.m_AddMaterialRecordOKButton.Text = "OK";
            this.m_AddMaterialRecordOKButton.UseVisualStyleBackColor = true;
            // 
            // AddMaterialRecord
            // 
            this.AcceptButton = this.m_AddMaterialRecordOKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_AddMaterialRecordCancelButton;
            this.ClientSize = new System.Drawing.Size(318, 134);
            this.Controls.Add(this.m_MaterialNameRecordCombo);
            this.Controls.Add(this.m_MaterialTypeRecordCombo);
            this.Controls.Add(m_MaterialNameRecordLabel);
            this.Controls.Add(m_MaterialTypeRecordLabel);
            this.Controls.Add(this.m_AddMaterialRecordCancelButton);
            this.Controls.Add(this.m_AddMaterialRecordOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddMaterialRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update Material Mapping Table";
            this.Load += new System.EventHandler(this.AddMaterialRecord_Load);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.ComboBox m_MaterialNameRecordCombo;
        public System.Windows.Forms.ComboBox m_MaterialTypeRecordCombo;
        private System.Windows.Forms.Button m_AddMaterialRecordCancelButton;
        private System.Windows.Forms.Button m_AddMaterialRecordOKButton;
    }
}
