namespace PelmeTix
{
	partial class SummaryForm
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.TabPage m_ParameterTabPage;
			System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Parameters of commands from NC code", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Internal parameters of calculation", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("G-code", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("M-code", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("T-code", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("Hash-code", System.Windows.Forms.HorizontalAlignment.Left);
			this.m_ParametersListView = new System.Windows.Forms.ListView();
			this.m_ParameterDescriptionColumn = new System.Windows.Forms.ColumnHeader();
			this.m_ParameterKeywordColumn = new System.Windows.Forms.ColumnHeader();
			this.m_ParameterReferenceColumn = new System.Windows.Forms.ColumnHeader();
			this.m_ParameterVariableColumn = new System.Windows.Forms.ColumnHeader();
			this.m_ProcedureCommandColumn = new System.Windows.Forms.ColumnHeader();
			this.m_ProcedureDescriptionColumn = new System.Windows.Forms.ColumnHeader();
			this.m_ProcedureKeywordColumn = new System.Windows.Forms.ColumnHeader();
			this.m_ProcedureTabPage = new System.Windows.Forms.TabPage();
			this.m_ProceduresListView = new System.Windows.Forms.ListView();
			this.m_ConfigurationTabControl = new System.Windows.Forms.TabControl();
			this.m_AddItemButton = new System.Windows.Forms.Button();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_ChangeItemButton = new System.Windows.Forms.Button();
			this.m_DeleteItemButton = new System.Windows.Forms.Button();
			this.m_CancelButton = new System.Windows.Forms.Button();
			m_ParameterTabPage = new System.Windows.Forms.TabPage();
			m_ParameterTabPage.SuspendLayout();
			this.m_ProcedureTabPage.SuspendLayout();
			this.m_ConfigurationTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ParameterTabPage
			// 
			m_ParameterTabPage.Controls.Add(this.m_ParametersListView);
			m_ParameterTabPage.Location = new System.Drawing.Point(4, 23);
			m_ParameterTabPage.Name = "m_ParameterTabPage";
			m_ParameterTabPage.Padding = new System.Windows.Forms.Padding(3);
			m_ParameterTabPage.Size = new System.Drawing.Size(662, 206);
			m_ParameterTabPage.TabIndex = 1;
			m_ParameterTabPage.Text = "  Variables  ";
			m_ParameterTabPage.UseVisualStyleBackColor = true;
			// 
			// m_ParametersListView
			// 
			this.m_ParametersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_ParameterDescriptionColumn,
            this.m_ParameterKeywordColumn,
            this.m_ParameterReferenceColumn,
            this.m_ParameterVariableColumn});
			this.m_ParametersListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ParametersListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.m_ParametersListView.FullRowSelect = true;
			this.m_ParametersListView.GridLines = true;
			listViewGroup1.Header = "Parameters of commands from NC code";
			listViewGroup1.Name = "listViewGroup1";
			listViewGroup2.Header = "Internal parameters of calculation";
			listViewGroup2.Name = "listViewGroup2";
			this.m_ParametersListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
			this.m_ParametersListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.m_ParametersListView.HideSelection = false;
			this.m_ParametersListView.Location = new System.Drawing.Point(3, 3);
			this.m_ParametersListView.MultiSelect = false;
			this.m_ParametersListView.Name = "m_ParametersListView";
			this.m_ParametersListView.Size = new System.Drawing.Size(656, 200);
			this.m_ParametersListView.TabIndex = 7;
			this.m_ParametersListView.UseCompatibleStateImageBehavior = false;
			this.m_ParametersListView.View = System.Windows.Forms.View.Details;
			this.m_ParametersListView.SelectedIndexChanged += new System.EventHandler(this.m_ListView_SelectedIndexChanged);
			this.m_ParametersListView.SizeChanged += new System.EventHandler(this.m_ListView_SizeChanged);
			this.m_ParametersListView.DoubleClick += new System.EventHandler(this.m_ListView_DoubleClick);
			// 
			// m_ParameterDescriptionColumn
			// 
			this.m_ParameterDescriptionColumn.Text = "Description";
			this.m_ParameterDescriptionColumn.Width = 250;
			// 
			// m_ParameterKeywordColumn
			// 
			this.m_ParameterKeywordColumn.Text = "Keyword";
			this.m_ParameterKeywordColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ParameterKeywordColumn.Width = 75;
			// 
			// m_ParameterReferenceColumn
			// 
			this.m_ParameterReferenceColumn.Text = "Reference";
			this.m_ParameterReferenceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ParameterReferenceColumn.Width = 200;
			// 
			// m_ParameterVariableColumn
			// 
			this.m_ParameterVariableColumn.Text = "Variable type";
			this.m_ParameterVariableColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ParameterVariableColumn.Width = 100;
			// 
			// m_ProcedureCommandColumn
			// 
			this.m_ProcedureCommandColumn.Text = "Command type";
			this.m_ProcedureCommandColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ProcedureCommandColumn.Width = 150;
			// 
			// m_ProcedureDescriptionColumn
			// 
			this.m_ProcedureDescriptionColumn.Text = "Description";
			this.m_ProcedureDescriptionColumn.Width = 275;
			// 
			// m_ProcedureKeywordColumn
			// 
			this.m_ProcedureKeywordColumn.Text = "Keyword";
			this.m_ProcedureKeywordColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ProcedureKeywordColumn.Width = 200;
			// 
			// m_ProcedureTabPage
			// 
			this.m_ProcedureTabPage.Controls.Add(this.m_ProceduresListView);
			this.m_ProcedureTabPage.Location = new System.Drawing.Point(4, 23);
			this.m_ProcedureTabPage.Name = "m_ProcedureTabPage";
			this.m_ProcedureTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.m_ProcedureTabPage.Size = new System.Drawing.Size(662, 206);
			this.m_ProcedureTabPage.TabIndex = 0;
			this.m_ProcedureTabPage.Text = "  Commands  ";
			this.m_ProcedureTabPage.UseVisualStyleBackColor = true;
			// 
			// m_ProceduresListView
			// 
			this.m_ProceduresListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_ProcedureDescriptionColumn,
            this.m_ProcedureKeywordColumn,
            this.m_ProcedureCommandColumn});
			this.m_ProceduresListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ProceduresListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.m_ProceduresListView.FullRowSelect = true;
			this.m_ProceduresListView.GridLines = true;
			listViewGroup3.Header = "G-code";
			listViewGroup3.Name = "listViewGroup1";
			listViewGroup4.Header = "M-code";
			listViewGroup4.Name = "listViewGroup2";
			listViewGroup5.Header = "T-code";
			listViewGroup5.Name = "listViewGroup3";
			listViewGroup6.Header = "Hash-code";
			listViewGroup6.Name = "listViewGroup4";
			this.m_ProceduresListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6});
			this.m_ProceduresListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.m_ProceduresListView.HideSelection = false;
			this.m_ProceduresListView.Location = new System.Drawing.Point(3, 3);
			this.m_ProceduresListView.MultiSelect = false;
			this.m_ProceduresListView.Name = "m_ProceduresListView";
			this.m_ProceduresListView.ShowItemToolTips = true;
			this.m_ProceduresListView.Size = new System.Drawing.Size(656, 200);
			this.m_ProceduresListView.TabIndex = 7;
			this.m_ProceduresListView.UseCompatibleStateImageBehavior = false;
			this.m_ProceduresListView.View = System.Windows.Forms.View.Details;
			this.m_ProceduresListView.SelectedIndexChanged += new System.EventHandler(this.m_ListView_SelectedIndexChanged);
			this.m_ProceduresListView.SizeChanged += new System.EventHandler(this.m_ListView_SizeChanged);
			this.m_ProceduresListView.DoubleClick += new System.EventHandler(this.m_ListView_DoubleClick);
			// 
			// m_ConfigurationTabControl
			// 
			this.m_ConfigurationTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_ConfigurationTabControl.Controls.Add(this.m_ProcedureTabPage);
			this.m_ConfigurationTabControl.Controls.Add(m_ParameterTabPage);
			this.m_ConfigurationTabControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.m_ConfigurationTabControl.Location = new System.Drawing.Point(0, 0);
			this.m_ConfigurationTabControl.Multiline = true;
			this.m_ConfigurationTabControl.Name = "m_ConfigurationTabControl";
			this.m_ConfigurationTabControl.SelectedIndex = 0;
			this.m_ConfigurationTabControl.Size = new System.Drawing.Size(670, 233);
			this.m_ConfigurationTabControl.TabIndex = 6;
			this.m_ConfigurationTabControl.SelectedIndexChanged += new System.EventHandler(this.m_TabControl_SelectedIndexChanged);
			// 
			// m_AddItemButton
			// 
			this.m_AddItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_AddItemButton.Location = new System.Drawing.Point(676, 33);
			this.m_AddItemButton.Name = "m_AddItemButton";
			this.m_AddItemButton.Size = new System.Drawing.Size(101, 23);
			this.m_AddItemButton.TabIndex = 3;
			this.m_AddItemButton.Text = "Add ...";
			this.m_AddItemButton.UseVisualStyleBackColor = true;
			this.m_AddItemButton.Click += new System.EventHandler(this.m_AddButton_Click);
			// 
			// m_OKButton
			// 
			this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_OKButton.Location = new System.Drawing.Point(676, 158);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(101, 23);
			this.m_OKButton.TabIndex = 2;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			// 
			// m_ChangeItemButton
			// 
			this.m_ChangeItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_ChangeItemButton.Location = new System.Drawing.Point(676, 62);
			this.m_ChangeItemButton.Name = "m_ChangeItemButton";
			this.m_ChangeItemButton.Size = new System.Drawing.Size(101, 23);
			this.m_ChangeItemButton.TabIndex = 4;
			this.m_ChangeItemButton.Text = "Change ...";
			this.m_ChangeItemButton.UseVisualStyleBackColor = true;
			this.m_ChangeItemButton.Click += new System.EventHandler(this.m_ChangeButton_Click);
			// 
			// m_DeleteItemButton
			// 
			this.m_DeleteItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_DeleteItemButton.Location = new System.Drawing.Point(676, 91);
			this.m_DeleteItemButton.Name = "m_DeleteItemButton";
			this.m_DeleteItemButton.Size = new System.Drawing.Size(101, 23);
			this.m_DeleteItemButton.TabIndex = 5;
			this.m_DeleteItemButton.Text = "Delete";
			this.m_DeleteItemButton.UseVisualStyleBackColor = true;
			this.m_DeleteItemButton.Click += new System.EventHandler(this.m_DeleteButton_Click);
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(676, 187);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(101, 23);
			this.m_CancelButton.TabIndex = 1;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
			// 
			// SummaryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 236);
			this.Controls.Add(this.m_ConfigurationTabControl);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_DeleteItemButton);
			this.Controls.Add(this.m_ChangeItemButton);
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.m_AddItemButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(550, 250);
			this.Name = "SummaryForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configuration";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SummaryForm_Closed);
			this.Load += new System.EventHandler(this.SummaryForm_Load);
			m_ParameterTabPage.ResumeLayout(false);
			this.m_ProcedureTabPage.ResumeLayout(false);
			this.m_ConfigurationTabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		protected static int _dpiscale = 0;

		protected Library m_Library;
		protected Summary m_Summary;

		private System.Windows.Forms.ListView m_ProceduresListView;
		private System.Windows.Forms.Button m_AddItemButton;
		private System.Windows.Forms.Button m_OKButton;
		private System.Windows.Forms.Button m_ChangeItemButton;
		private System.Windows.Forms.Button m_DeleteItemButton;
		private System.Windows.Forms.Button m_CancelButton;
		private System.Windows.Forms.ListView m_ParametersListView;
		private System.Windows.Forms.TabControl m_ConfigurationTabControl;
		private System.Windows.Forms.TabPage m_ProcedureTabPage;

		private System.Windows.Forms.ColumnHeader m_ProcedureDescriptionColumn;
		private System.Windows.Forms.ColumnHeader m_ProcedureKeywordColumn;
		private System.Windows.Forms.ColumnHeader m_ProcedureCommandColumn;

		private System.Windows.Forms.ColumnHeader m_ParameterDescriptionColumn;
		private System.Windows.Forms.ColumnHeader m_ParameterKeywordColumn;
		private System.Windows.Forms.ColumnHeader m_ParameterReferenceColumn;
		private System.Windows.Forms.ColumnHeader m_ParameterVariableColumn;
	}
}
