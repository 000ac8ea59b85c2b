using System;

namespace XprJobsModule
{
   partial class SettingsForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Windows.Forms.SplitContainer m_SplitContainerV;
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SettingsForm ) );
         this.m_ProcessDataGridView = new System.Windows.Forms.DataGridView();
         this.m_RemoveDataItemsButton = new System.Windows.Forms.Button();
         this.m_UpdateDataItemButton = new System.Windows.Forms.Button();
         this.m_AddDataItemButton = new System.Windows.Forms.Button();
         this.m_AddDataItemMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
         this.m_AddDataContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.m_ChangeMaterialContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.m_ThicknessFilterCombo = new System.Windows.Forms.ComboBox();
         this.m_MaterialFilterCombo = new System.Windows.Forms.ComboBox();
         this.m_ProcessFilterCombo = new System.Windows.Forms.ComboBox();
         this.m_ParametersTabControl = new System.Windows.Forms.TabControl();
         this.m_ParamC3Point1Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC2Point1Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC1Point1Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC0Point1Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC3Point2Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC2Point2Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC1Point2Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC0Point2Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC3Point3Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC2Point3Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC1Point3Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC0Point3Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC3Point4Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC2Point4Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC1Point4Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC0Point4Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC3Point5Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC2Point5Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC1Point5Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC0Point5Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC3Point6Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC2Point6Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC1Point6Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC0Point6Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC3Point7Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC2Point7Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC1Point7Edit = new System.Windows.Forms.TextBox();
         this.m_ParamC0Point7Edit = new System.Windows.Forms.TextBox();
         this.m_PierceTimeEdit = new System.Windows.Forms.TextBox();
         this.m_SigmaClearenceEdit = new System.Windows.Forms.TextBox();
         this.m_LevelKerfWidthEdit = new System.Windows.Forms.TextBox();
         this.m_CircleKerfWidthEdit = new System.Windows.Forms.TextBox();
         this.m_ThicknessSelectEdit = new System.Windows.Forms.TextBox();
         this.m_MaterialSelectEdit = new System.Windows.Forms.TextBox();
         this.m_ProcessSelectEdit = new System.Windows.Forms.TextBox();
         this.m_MaterialTypeToolTip = new System.Windows.Forms.ToolTip( this.components );
         this.m_InfoImageToolTip = new System.Windows.Forms.ToolTip( this.components );
         this.m_DataBindingSource = new System.Windows.Forms.BindingSource( this.components );
         System.Windows.Forms.SplitContainer m_SplitContainerH;
         System.Windows.Forms.GroupBox m_FilterGroup;
         System.Windows.Forms.Label m_MaterialFilterLabel;
         System.Windows.Forms.Label m_ThicknessFilterLabel;
         System.Windows.Forms.Label m_ProcessFilterLabel;
         System.Windows.Forms.GroupBox m_SelectDataGroup;
         System.Windows.Forms.TabPage m_ParamPoint1TabPage;
         System.Windows.Forms.Label m_ParamC3Point1Label;
         System.Windows.Forms.Label m_ParamC2Point1Label;
         System.Windows.Forms.Label m_ParamC1Point1Label;
         System.Windows.Forms.Label m_ParamC0Point1Label;
         System.Windows.Forms.TabPage m_ParamPoint2TabPage;
         System.Windows.Forms.Label m_ParamC3Point2Label;
         System.Windows.Forms.Label m_ParamC2Point2Label;
         System.Windows.Forms.Label m_ParamC1Point2Label;
         System.Windows.Forms.Label m_ParamC0Point2Label;
         System.Windows.Forms.TabPage m_ParamPoint3TabPage;
         System.Windows.Forms.Label m_ParamC3Point3Label;
         System.Windows.Forms.Label m_ParamC2Point3Label;
         System.Windows.Forms.Label m_ParamC1Point3Label;
         System.Windows.Forms.Label m_ParamC0Point3Label;
         System.Windows.Forms.TabPage m_ParamPoint4TabPage;
         System.Windows.Forms.Label m_ParamC3Point4Label;
         System.Windows.Forms.Label m_ParamC2Point4Label;
         System.Windows.Forms.Label m_ParamC1Point4Label;
         System.Windows.Forms.Label m_ParamC0Point4Label;
         System.Windows.Forms.TabPage m_ParamPoint5TabPage;
         System.Windows.Forms.Label m_ParamC3Point5Label;
         System.Windows.Forms.Label m_ParamC2Point5Label;
         System.Windows.Forms.Label m_ParamC1Point5Label;
         System.Windows.Forms.Label m_ParamC0Point5Label;
         System.Windows.Forms.TabPage m_ParamPoint6TabPage;
         System.Windows.Forms.Label m_ParamC3Point6Label;
         System.Windows.Forms.Label m_ParamC2Point6Label;
         System.Windows.Forms.Label m_ParamC1Point6Label;
         System.Windows.Forms.Label m_ParamC0Point6Label;
         System.Windows.Forms.TabPage m_ParamPoint7TabPage;
         System.Windows.Forms.Label m_ParamC3Point7Label;
         System.Windows.Forms.Label m_ParamC2Point7Label;
         System.Windows.Forms.Label m_ParamC1Point7Label;
         System.Windows.Forms.Label m_ParamC0Point7Label;
         System.Windows.Forms.Label m_PierceTimeLabel;
         System.Windows.Forms.Label m_SigmaClearenceLabel;
         System.Windows.Forms.Label m_LevelKerfWidthLabel;
         System.Windows.Forms.Label m_CircleKerfWidthLabel;
         System.Windows.Forms.GroupBox m_SelectGroup;
         System.Windows.Forms.Label m_ThicknessSelectLabel;
         System.Windows.Forms.Label m_ProcessSelectLabel;
         System.Windows.Forms.Label m_MaterialSelectLabel;
         m_SplitContainerV = new System.Windows.Forms.SplitContainer();
         m_SplitContainerH = new System.Windows.Forms.SplitContainer();
         m_FilterGroup = new System.Windows.Forms.GroupBox();
         m_MaterialFilterLabel = new System.Windows.Forms.Label();
         m_ThicknessFilterLabel = new System.Windows.Forms.Label();
         m_ProcessFilterLabel = new System.Windows.Forms.Label();
         m_SelectDataGroup = new System.Windows.Forms.GroupBox();
         m_ParamPoint1TabPage = new System.Windows.Forms.TabPage();
         m_ParamC3Point1Label = new System.Windows.Forms.Label();
         m_ParamC2Point1Label = new System.Windows.Forms.Label();
         m_ParamC1Point1Label = new System.Windows.Forms.Label();
         m_ParamC0Point1Label = new System.Windows.Forms.Label();
         m_ParamPoint2TabPage = new System.Windows.Forms.TabPage();
         m_ParamC3Point2Label = new System.Windows.Forms.Label();
         m_ParamC2Point2Label = new System.Windows.Forms.Label();
         m_ParamC1Point2Label = new System.Windows.Forms.Label();
         m_ParamC0Point2Label = new System.Windows.Forms.Label();
         m_ParamPoint3TabPage = new System.Windows.Forms.TabPage();
         m_ParamC3Point3Label = new System.Windows.Forms.Label();
         m_ParamC2Point3Label = new System.Windows.Forms.Label();
         m_ParamC1Point3Label = new System.Windows.Forms.Label();
         m_ParamC0Point3Label = new System.Windows.Forms.Label();
         m_ParamPoint4TabPage = new System.Windows.Forms.TabPage();
         m_ParamC3Point4Label = new System.Windows.Forms.Label();
         m_ParamC2Point4Label = new System.Windows.Forms.Label();
         m_ParamC1Point4Label = new System.Windows.Forms.Label();
         m_ParamC0Point4Label = new System.Windows.Forms.Label();
         m_ParamPoint5TabPage = new System.Windows.Forms.TabPage();
         m_ParamC3Point5Label = new System.Windows.Forms.Label();
         m_ParamC2Point5Label = new System.Windows.Forms.Label();
         m_ParamC1Point5Label = new System.Windows.Forms.Label();
         m_ParamC0Point5Label = new System.Windows.Forms.Label();
         m_ParamPoint6TabPage = new System.Windows.Forms.TabPage();
         m_ParamC3Point6Label = new System.Windows.Forms.Label();
         m_ParamC2Point6Label = new System.Windows.Forms.Label();
         m_ParamC1Point6Label = new System.Windows.Forms.Label();
         m_ParamC0Point6Label = new System.Windows.Forms.Label();
         m_ParamPoint7TabPage = new System.Windows.Forms.TabPage();
         m_ParamC3Point7Label = new System.Windows.Forms.Label();
         m_ParamC2Point7Label = new System.Windows.Forms.Label();
         m_ParamC1Point7Label = new System.Windows.Forms.Label();
         m_ParamC0Point7Label = new System.Windows.Forms.Label();
         m_PierceTimeLabel = new System.Windows.Forms.Label();
         m_SigmaClearenceLabel = new System.Windows.Forms.Label();
         m_LevelKerfWidthLabel = new System.Windows.Forms.Label();
         m_CircleKerfWidthLabel = new System.Windows.Forms.Label();
         m_SelectGroup = new System.Windows.Forms.GroupBox();
         m_ThicknessSelectLabel = new System.Windows.Forms.Label();
         m_ProcessSelectLabel = new System.Windows.Forms.Label();
         m_MaterialSelectLabel = new System.Windows.Forms.Label();
         ( ( System.ComponentModel.ISupportInitialize )( m_SplitContainerV ) ).BeginInit();
         m_SplitContainerV.Panel1.SuspendLayout();
         m_SplitContainerV.Panel2.SuspendLayout();
         m_SplitContainerV.SuspendLayout();
         ( ( System.ComponentModel.ISupportInitialize )( m_SplitContainerH ) ).BeginInit();
         m_SplitContainerH.Panel1.SuspendLayout();
         m_SplitContainerH.Panel2.SuspendLayout();
         m_SplitContainerH.SuspendLayout();
         ( ( System.ComponentModel.ISupportInitialize )( this.m_ProcessDataGridView ) ).BeginInit();
         this.m_AddDataItemMenu.SuspendLayout();
         m_FilterGroup.SuspendLayout();
         m_SelectDataGroup.SuspendLayout();
         this.m_ParametersTabControl.SuspendLayout();
         m_ParamPoint1TabPage.SuspendLayout();
         m_ParamPoint2TabPage.SuspendLayout();
         m_ParamPoint3TabPage.SuspendLayout();
         m_ParamPoint4TabPage.SuspendLayout();
         m_ParamPoint5TabPage.SuspendLayout();
         m_ParamPoint6TabPage.SuspendLayout();
         m_ParamPoint7TabPage.SuspendLayout();
         m_SelectGroup.SuspendLayout();
         ( ( System.ComponentModel.ISupportInitialize )( this.m_DataBindingSource ) ).BeginInit();
         this.SuspendLayout();
         // 
         // m_SplitContainerV
         // 
         resources.ApplyResources( m_SplitContainerV, "m_SplitContainerV" );
         m_SplitContainerV.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
         m_SplitContainerV.Name = "m_SplitContainerV";
         // 
         // m_SplitContainerV.Panel1
         // 
         m_SplitContainerV.Panel1.Controls.Add( m_SplitContainerH );
         // 
         // m_SplitContainerV.Panel2
         // 
         resources.ApplyResources( m_SplitContainerV.Panel2, "m_SplitContainerV.Panel2" );
         m_SplitContainerV.Panel2.Controls.Add( m_SelectDataGroup );
         m_SplitContainerV.Panel2.Controls.Add( m_SelectGroup );
         m_SplitContainerV.TabStop = false;
         // 
         // m_SplitContainerH
         // 
         resources.ApplyResources( m_SplitContainerH, "m_SplitContainerH" );
         m_SplitContainerH.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
         m_SplitContainerH.Name = "m_SplitContainerH";
         // 
         // m_SplitContainerH.Panel1
         // 
         m_SplitContainerH.Panel1.Controls.Add( this.m_ProcessDataGridView );
         // 
         // m_SplitContainerH.Panel2
         // 
         resources.ApplyResources( m_SplitContainerH.Panel2, "m_SplitContainerH.Panel2" );
         m_SplitContainerH.Panel2.Controls.Add( this.m_RemoveDataItemsButton );
         m_SplitContainerH.Panel2.Controls.Add( this.m_UpdateDataItemButton );
         m_SplitContainerH.Panel2.Controls.Add( this.m_AddDataItemButton );
         m_SplitContainerH.Panel2.Controls.Add( m_FilterGroup );
         m_SplitContainerH.TabStop = false;
         // 
         // m_ProcessDataGridView
         // 
         this.m_ProcessDataGridView.AllowUserToAddRows = false;
         this.m_ProcessDataGridView.AllowUserToDeleteRows = false;
         this.m_ProcessDataGridView.AllowUserToResizeRows = false;
         this.m_ProcessDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
         this.m_ProcessDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
         this.m_ProcessDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         resources.ApplyResources( this.m_ProcessDataGridView, "m_ProcessDataGridView" );
         this.m_ProcessDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
         this.m_ProcessDataGridView.MultiSelect = false;
         this.m_ProcessDataGridView.Name = "m_ProcessDataGridView";
         this.m_ProcessDataGridView.ReadOnly = true;
         this.m_ProcessDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.m_ProcessDataGridView.SelectionChanged += new System.EventHandler( this.ProcessDataGridView_SelectionChanged );
         // 
         // m_RemoveDataItemsButton
         // 
         resources.ApplyResources( this.m_RemoveDataItemsButton, "m_RemoveDataItemsButton" );
         this.m_RemoveDataItemsButton.Name = "m_RemoveDataItemsButton";
         this.m_RemoveDataItemsButton.UseVisualStyleBackColor = true;
         this.m_RemoveDataItemsButton.Click += new System.EventHandler( this.m_RemoveDataItemsButton_Click );
         // 
         // m_UpdateDataItemButton
         // 
         resources.ApplyResources( this.m_UpdateDataItemButton, "m_UpdateDataItemButton" );
         this.m_UpdateDataItemButton.Name = "m_UpdateDataItemButton";
         this.m_UpdateDataItemButton.UseVisualStyleBackColor = true;
         this.m_UpdateDataItemButton.Click += new System.EventHandler( this.m_UpdateDataItemButton_Click );
         // 
         // m_AddDataItemButton
         // 
         this.m_AddDataItemButton.ContextMenuStrip = this.m_AddDataItemMenu;
         resources.ApplyResources( this.m_AddDataItemButton, "m_AddDataItemButton" );
         this.m_AddDataItemButton.Name = "m_AddDataItemButton";
         this.m_AddDataItemButton.Tag = "";
         this.m_AddDataItemButton.UseVisualStyleBackColor = true;
         this.m_AddDataItemButton.Click += new System.EventHandler( this.m_AddDataItemButton_Click );
         this.m_AddDataItemButton.Paint += new System.Windows.Forms.PaintEventHandler( this.m_AddDataItemButton_Paint );
         // 
         // m_AddDataItemMenu
         // 
         this.m_AddDataItemMenu.ImageScalingSize = new System.Drawing.Size( 32, 32 );
         this.m_AddDataItemMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.m_AddDataContextMenuItem,
            this.m_ChangeMaterialContextMenuItem} );
         this.m_AddDataItemMenu.Name = "m_AddDataItemMenu";
         resources.ApplyResources( this.m_AddDataItemMenu, "m_AddDataItemMenu" );
         // 
         // m_AddDataContextMenuItem
         // 
         this.m_AddDataContextMenuItem.Name = "m_AddDataContextMenuItem";
         resources.ApplyResources( this.m_AddDataContextMenuItem, "m_AddDataContextMenuItem" );
         this.m_AddDataContextMenuItem.Click += new System.EventHandler( this.m_AddDataContextMenuItem_Click );
         // 
         // m_ChangeMaterialContextMenuItem
         // 
         this.m_ChangeMaterialContextMenuItem.Name = "m_ChangeMaterialContextMenuItem";
         resources.ApplyResources( this.m_ChangeMaterialContextMenuItem, "m_ChangeMaterialContextMenuItem" );
         this.m_ChangeMaterialContextMenuItem.Click += new System.EventHandler( this.m_ChangeMaterialContextMenuItem_Click );
         // 
         // m_FilterGroup
         // 
         m_FilterGroup.Controls.Add( this.m_ThicknessFilterCombo );
         m_FilterGroup.Controls.Add( this.m_MaterialFilterCombo );
         m_FilterGroup.Controls.Add( this.m_ProcessFilterCombo );
         m_FilterGroup.Controls.Add( m_MaterialFilterLabel );
         m_FilterGroup.Controls.Add( m_ThicknessFilterLabel );
         m_FilterGroup.Controls.Add( m_ProcessFilterLabel );
         resources.ApplyResources( m_FilterGroup, "m_FilterGroup" );
         m_FilterGroup.Name = "m_FilterGroup";
         m_FilterGroup.TabStop = false;
         // 
         // m_ThicknessFilterCombo
         // 
         this.m_ThicknessFilterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_ThicknessFilterCombo.FormattingEnabled = true;
         resources.ApplyResources( this.m_ThicknessFilterCombo, "m_ThicknessFilterCombo" );
         this.m_ThicknessFilterCombo.Name = "m_ThicknessFilterCombo";
         this.m_ThicknessFilterCombo.SelectedIndexChanged += new System.EventHandler( this.FilterComboBox_SelectedIndexChanged );
         // 
         // m_MaterialFilterCombo
         // 
         this.m_MaterialFilterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_MaterialFilterCombo.FormattingEnabled = true;
         resources.ApplyResources( this.m_MaterialFilterCombo, "m_MaterialFilterCombo" );
         this.m_MaterialFilterCombo.Name = "m_MaterialFilterCombo";
         this.m_MaterialFilterCombo.SelectedIndexChanged += new System.EventHandler( this.FilterComboBox_SelectedIndexChanged );
         // 
         // m_ProcessFilterCombo
         // 
         this.m_ProcessFilterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_ProcessFilterCombo.FormattingEnabled = true;
         resources.ApplyResources( this.m_ProcessFilterCombo, "m_ProcessFilterCombo" );
         this.m_ProcessFilterCombo.Name = "m_ProcessFilterCombo";
         this.m_ProcessFilterCombo.SelectedIndexChanged += new System.EventHandler( this.FilterComboBox_SelectedIndexChanged );
         // 
         // m_MaterialFilterLabel
         // 
         resources.ApplyResources( m_MaterialFilterLabel, "m_MaterialFilterLabel" );
         m_MaterialFilterLabel.Name = "m_MaterialFilterLabel";
         // 
         // m_ThicknessFilterLabel
         // 
         resources.ApplyResources( m_ThicknessFilterLabel, "m_ThicknessFilterLabel" );
         m_ThicknessFilterLabel.Name = "m_ThicknessFilterLabel";
         // 
         // m_ProcessFilterLabel
         // 
         resources.ApplyResources( m_ProcessFilterLabel, "m_ProcessFilterLabel" );
         m_ProcessFilterLabel.Name = "m_ProcessFilterLabel";
         // 
         // m_SelectDataGroup
         // 
         m_SelectDataGroup.Controls.Add( this.m_ParametersTabControl );
         m_SelectDataGroup.Controls.Add( this.m_PierceTimeEdit );
         m_SelectDataGroup.Controls.Add( m_PierceTimeLabel );
         m_SelectDataGroup.Controls.Add( this.m_SigmaClearenceEdit );
         m_SelectDataGroup.Controls.Add( m_SigmaClearenceLabel );
         m_SelectDataGroup.Controls.Add( this.m_LevelKerfWidthEdit );
         m_SelectDataGroup.Controls.Add( m_LevelKerfWidthLabel );
         m_SelectDataGroup.Controls.Add( this.m_CircleKerfWidthEdit );
         m_SelectDataGroup.Controls.Add( m_CircleKerfWidthLabel );
         resources.ApplyResources( m_SelectDataGroup, "m_SelectDataGroup" );
         m_SelectDataGroup.Name = "m_SelectDataGroup";
         m_SelectDataGroup.TabStop = false;
         // 
         // m_ParametersTabControl
         // 
         this.m_ParametersTabControl.Controls.Add( m_ParamPoint1TabPage );
         this.m_ParametersTabControl.Controls.Add( m_ParamPoint2TabPage );
         this.m_ParametersTabControl.Controls.Add( m_ParamPoint3TabPage );
         this.m_ParametersTabControl.Controls.Add( m_ParamPoint4TabPage );
         this.m_ParametersTabControl.Controls.Add( m_ParamPoint5TabPage );
         this.m_ParametersTabControl.Controls.Add( m_ParamPoint6TabPage );
         this.m_ParametersTabControl.Controls.Add( m_ParamPoint7TabPage );
         resources.ApplyResources( this.m_ParametersTabControl, "m_ParametersTabControl" );
         this.m_ParametersTabControl.Name = "m_ParametersTabControl";
         this.m_ParametersTabControl.SelectedIndex = 0;
         // 
         // m_ParamPoint1TabPage
         // 
         m_ParamPoint1TabPage.BackColor = System.Drawing.SystemColors.Control;
         m_ParamPoint1TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         m_ParamPoint1TabPage.Controls.Add( this.m_ParamC3Point1Edit );
         m_ParamPoint1TabPage.Controls.Add( m_ParamC3Point1Label );
         m_ParamPoint1TabPage.Controls.Add( this.m_ParamC2Point1Edit );
         m_ParamPoint1TabPage.Controls.Add( m_ParamC2Point1Label );
         m_ParamPoint1TabPage.Controls.Add( this.m_ParamC1Point1Edit );
         m_ParamPoint1TabPage.Controls.Add( m_ParamC1Point1Label );
         m_ParamPoint1TabPage.Controls.Add( this.m_ParamC0Point1Edit );
         m_ParamPoint1TabPage.Controls.Add( m_ParamC0Point1Label );
         resources.ApplyResources( m_ParamPoint1TabPage, "m_ParamPoint1TabPage" );
         m_ParamPoint1TabPage.Name = "m_ParamPoint1TabPage";
         // 
         // m_ParamC3Point1Edit
         // 
         resources.ApplyResources( this.m_ParamC3Point1Edit, "m_ParamC3Point1Edit" );
         this.m_ParamC3Point1Edit.Name = "m_ParamC3Point1Edit";
         this.m_ParamC3Point1Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC3Point1Label
         // 
         resources.ApplyResources( m_ParamC3Point1Label, "m_ParamC3Point1Label" );
         m_ParamC3Point1Label.Name = "m_ParamC3Point1Label";
         // 
         // m_ParamC2Point1Edit
         // 
         resources.ApplyResources( this.m_ParamC2Point1Edit, "m_ParamC2Point1Edit" );
         this.m_ParamC2Point1Edit.Name = "m_ParamC2Point1Edit";
         this.m_ParamC2Point1Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC2Point1Label
         // 
         resources.ApplyResources( m_ParamC2Point1Label, "m_ParamC2Point1Label" );
         m_ParamC2Point1Label.Name = "m_ParamC2Point1Label";
         // 
         // m_ParamC1Point1Edit
         // 
         resources.ApplyResources( this.m_ParamC1Point1Edit, "m_ParamC1Point1Edit" );
         this.m_ParamC1Point1Edit.Name = "m_ParamC1Point1Edit";
         this.m_ParamC1Point1Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC1Point1Label
         // 
         resources.ApplyResources( m_ParamC1Point1Label, "m_ParamC1Point1Label" );
         m_ParamC1Point1Label.Name = "m_ParamC1Point1Label";
         // 
         // m_ParamC0Point1Edit
         // 
         resources.ApplyResources( this.m_ParamC0Point1Edit, "m_ParamC0Point1Edit" );
         this.m_ParamC0Point1Edit.Name = "m_ParamC0Point1Edit";
         this.m_ParamC0Point1Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC0Point1Label
         // 
         resources.ApplyResources( m_ParamC0Point1Label, "m_ParamC0Point1Label" );
         m_ParamC0Point1Label.Name = "m_ParamC0Point1Label";
         // 
         // m_ParamPoint2TabPage
         // 
         m_ParamPoint2TabPage.BackColor = System.Drawing.SystemColors.Control;
         m_ParamPoint2TabPage.Controls.Add( this.m_ParamC3Point2Edit );
         m_ParamPoint2TabPage.Controls.Add( m_ParamC3Point2Label );
         m_ParamPoint2TabPage.Controls.Add( this.m_ParamC2Point2Edit );
         m_ParamPoint2TabPage.Controls.Add( m_ParamC2Point2Label );
         m_ParamPoint2TabPage.Controls.Add( this.m_ParamC1Point2Edit );
         m_ParamPoint2TabPage.Controls.Add( m_ParamC1Point2Label );
         m_ParamPoint2TabPage.Controls.Add( this.m_ParamC0Point2Edit );
         m_ParamPoint2TabPage.Controls.Add( m_ParamC0Point2Label );
         resources.ApplyResources( m_ParamPoint2TabPage, "m_ParamPoint2TabPage" );
         m_ParamPoint2TabPage.Name = "m_ParamPoint2TabPage";
         // 
         // m_ParamC3Point2Edit
         // 
         resources.ApplyResources( this.m_ParamC3Point2Edit, "m_ParamC3Point2Edit" );
         this.m_ParamC3Point2Edit.Name = "m_ParamC3Point2Edit";
         this.m_ParamC3Point2Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC3Point2Label
         // 
         resources.ApplyResources( m_ParamC3Point2Label, "m_ParamC3Point2Label" );
         m_ParamC3Point2Label.Name = "m_ParamC3Point2Label";
         // 
         // m_ParamC2Point2Edit
         // 
         resources.ApplyResources( this.m_ParamC2Point2Edit, "m_ParamC2Point2Edit" );
         this.m_ParamC2Point2Edit.Name = "m_ParamC2Point2Edit";
         this.m_ParamC2Point2Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC2Point2Label
         // 
         resources.ApplyResources( m_ParamC2Point2Label, "m_ParamC2Point2Label" );
         m_ParamC2Point2Label.Name = "m_ParamC2Point2Label";
         // 
         // m_ParamC1Point2Edit
         // 
         resources.ApplyResources( this.m_ParamC1Point2Edit, "m_ParamC1Point2Edit" );
         this.m_ParamC1Point2Edit.Name = "m_ParamC1Point2Edit";
         this.m_ParamC1Point2Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC1Point2Label
         // 
         resources.ApplyResources( m_ParamC1Point2Label, "m_ParamC1Point2Label" );
         m_ParamC1Point2Label.Name = "m_ParamC1Point2Label";
         // 
         // m_ParamC0Point2Edit
         // 
         resources.ApplyResources( this.m_ParamC0Point2Edit, "m_ParamC0Point2Edit" );
         this.m_ParamC0Point2Edit.Name = "m_ParamC0Point2Edit";
         this.m_ParamC0Point2Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC0Point2Label
         // 
         resources.ApplyResources( m_ParamC0Point2Label, "m_ParamC0Point2Label" );
         m_ParamC0Point2Label.Name = "m_ParamC0Point2Label";
         // 
         // m_ParamPoint3TabPage
         // 
         m_ParamPoint3TabPage.BackColor = System.Drawing.SystemColors.Control;
         m_ParamPoint3TabPage.Controls.Add( this.m_ParamC3Point3Edit );
         m_ParamPoint3TabPage.Controls.Add( m_ParamC3Point3Label );
         m_ParamPoint3TabPage.Controls.Add( this.m_ParamC2Point3Edit );
         m_ParamPoint3TabPage.Controls.Add( m_ParamC2Point3Label );
         m_ParamPoint3TabPage.Controls.Add( this.m_ParamC1Point3Edit );
         m_ParamPoint3TabPage.Controls.Add( m_ParamC1Point3Label );
         m_ParamPoint3TabPage.Controls.Add( this.m_ParamC0Point3Edit );
         m_ParamPoint3TabPage.Controls.Add( m_ParamC0Point3Label );
         resources.ApplyResources( m_ParamPoint3TabPage, "m_ParamPoint3TabPage" );
         m_ParamPoint3TabPage.Name = "m_ParamPoint3TabPage";
         // 
         // m_ParamC3Point3Edit
         // 
         resources.ApplyResources( this.m_ParamC3Point3Edit, "m_ParamC3Point3Edit" );
         this.m_ParamC3Point3Edit.Name = "m_ParamC3Point3Edit";
         this.m_ParamC3Point3Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC3Point3Label
         // 
         resources.ApplyResources( m_ParamC3Point3Label, "m_ParamC3Point3Label" );
         m_ParamC3Point3Label.Name = "m_ParamC3Point3Label";
         // 
         // m_ParamC2Point3Edit
         // 
         resources.ApplyResources( this.m_ParamC2Point3Edit, "m_ParamC2Point3Edit" );
         this.m_ParamC2Point3Edit.Name = "m_ParamC2Point3Edit";
         this.m_ParamC2Point3Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC2Point3Label
         // 
         resources.ApplyResources( m_ParamC2Point3Label, "m_ParamC2Point3Label" );
         m_ParamC2Point3Label.Name = "m_ParamC2Point3Label";
         // 
         // m_ParamC1Point3Edit
         // 
         resources.ApplyResources( this.m_ParamC1Point3Edit, "m_ParamC1Point3Edit" );
         this.m_ParamC1Point3Edit.Name = "m_ParamC1Point3Edit";
         this.m_ParamC1Point3Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC1Point3Label
         // 
         resources.ApplyResources( m_ParamC1Point3Label, "m_ParamC1Point3Label" );
         m_ParamC1Point3Label.Name = "m_ParamC1Point3Label";
         // 
         // m_ParamC0Point3Edit
         // 
         resources.ApplyResources( this.m_ParamC0Point3Edit, "m_ParamC0Point3Edit" );
         this.m_ParamC0Point3Edit.Name = "m_ParamC0Point3Edit";
         this.m_ParamC0Point3Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC0Point3Label
         // 
         resources.ApplyResources( m_ParamC0Point3Label, "m_ParamC0Point3Label" );
         m_ParamC0Point3Label.Name = "m_ParamC0Point3Label";
         // 
         // m_ParamPoint4TabPage
         // 
         m_ParamPoint4TabPage.BackColor = System.Drawing.SystemColors.Control;
         m_ParamPoint4TabPage.Controls.Add( this.m_ParamC3Point4Edit );
         m_ParamPoint4TabPage.Controls.Add( m_ParamC3Point4Label );
         m_ParamPoint4TabPage.Controls.Add( this.m_ParamC2Point4Edit );
         m_ParamPoint4TabPage.Controls.Add( m_ParamC2Point4Label );
         m_ParamPoint4TabPage.Controls.Add( this.m_ParamC1Point4Edit );
         m_ParamPoint4TabPage.Controls.Add( m_ParamC1Point4Label );
         m_ParamPoint4TabPage.Controls.Add( this.m_ParamC0Point4Edit );
         m_ParamPoint4TabPage.Controls.Add( m_ParamC0Point4Label );
         resources.ApplyResources( m_ParamPoint4TabPage, "m_ParamPoint4TabPage" );
         m_ParamPoint4TabPage.Name = "m_ParamPoint4TabPage";
         // 
         // m_ParamC3Point4Edit
         // 
         resources.ApplyResources( this.m_ParamC3Point4Edit, "m_ParamC3Point4Edit" );
         this.m_ParamC3Point4Edit.Name = "m_ParamC3Point4Edit";
         this.m_ParamC3Point4Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC3Point4Label
         // 
         resources.ApplyResources( m_ParamC3Point4Label, "m_ParamC3Point4Label" );
         m_ParamC3Point4Label.Name = "m_ParamC3Point4Label";
         // 
         // m_ParamC2Point4Edit
         // 
         resources.ApplyResources( this.m_ParamC2Point4Edit, "m_ParamC2Point4Edit" );
         this.m_ParamC2Point4Edit.Name = "m_ParamC2Point4Edit";
         this.m_ParamC2Point4Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC2Point4Label
         // 
         resources.ApplyResources( m_ParamC2Point4Label, "m_ParamC2Point4Label" );
         m_ParamC2Point4Label.Name = "m_ParamC2Point4Label";
         // 
         // m_ParamC1Point4Edit
         // 
         resources.ApplyResources( this.m_ParamC1Point4Edit, "m_ParamC1Point4Edit" );
         this.m_ParamC1Point4Edit.Name = "m_ParamC1Point4Edit";
         this.m_ParamC1Point4Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC1Point4Label
         // 
         resources.ApplyResources( m_ParamC1Point4Label, "m_ParamC1Point4Label" );
         m_ParamC1Point4Label.Name = "m_ParamC1Point4Label";
         // 
         // m_ParamC0Point4Edit
         // 
         resources.ApplyResources( this.m_ParamC0Point4Edit, "m_ParamC0Point4Edit" );
         this.m_ParamC0Point4Edit.Name = "m_ParamC0Point4Edit";
         this.m_ParamC0Point4Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC0Point4Label
         // 
         resources.ApplyResources( m_ParamC0Point4Label, "m_ParamC0Point4Label" );
         m_ParamC0Point4Label.Name = "m_ParamC0Point4Label";
         // 
         // m_ParamPoint5TabPage
         // 
         m_ParamPoint5TabPage.BackColor = System.Drawing.SystemColors.Control;
         m_ParamPoint5TabPage.Controls.Add( this.m_ParamC3Point5Edit );
         m_ParamPoint5TabPage.Controls.Add( m_ParamC3Point5Label );
         m_ParamPoint5TabPage.Controls.Add( this.m_ParamC2Point5Edit );
         m_ParamPoint5TabPage.Controls.Add( m_ParamC2Point5Label );
         m_ParamPoint5TabPage.Controls.Add( this.m_ParamC1Point5Edit );
         m_ParamPoint5TabPage.Controls.Add( m_ParamC1Point5Label );
         m_ParamPoint5TabPage.Controls.Add( this.m_ParamC0Point5Edit );
         m_ParamPoint5TabPage.Controls.Add( m_ParamC0Point5Label );
         resources.ApplyResources( m_ParamPoint5TabPage, "m_ParamPoint5TabPage" );
         m_ParamPoint5TabPage.Name = "m_ParamPoint5TabPage";
         // 
         // m_ParamC3Point5Edit
         // 
         resources.ApplyResources( this.m_ParamC3Point5Edit, "m_ParamC3Point5Edit" );
         this.m_ParamC3Point5Edit.Name = "m_ParamC3Point5Edit";
         this.m_ParamC3Point5Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC3Point5Label
         // 
         resources.ApplyResources( m_ParamC3Point5Label, "m_ParamC3Point5Label" );
         m_ParamC3Point5Label.Name = "m_ParamC3Point5Label";
         // 
         // m_ParamC2Point5Edit
         // 
         resources.ApplyResources( this.m_ParamC2Point5Edit, "m_ParamC2Point5Edit" );
         this.m_ParamC2Point5Edit.Name = "m_ParamC2Point5Edit";
         this.m_ParamC2Point5Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC2Point5Label
         // 
         resources.ApplyResources( m_ParamC2Point5Label, "m_ParamC2Point5Label" );
         m_ParamC2Point5Label.Name = "m_ParamC2Point5Label";
         // 
         // m_ParamC1Point5Edit
         // 
         resources.ApplyResources( this.m_ParamC1Point5Edit, "m_ParamC1Point5Edit" );
         this.m_ParamC1Point5Edit.Name = "m_ParamC1Point5Edit";
         this.m_ParamC1Point5Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC1Point5Label
         // 
         resources.ApplyResources( m_ParamC1Point5Label, "m_ParamC1Point5Label" );
         m_ParamC1Point5Label.Name = "m_ParamC1Point5Label";
         // 
         // m_ParamC0Point5Edit
         // 
         resources.ApplyResources( this.m_ParamC0Point5Edit, "m_ParamC0Point5Edit" );
         this.m_ParamC0Point5Edit.Name = "m_ParamC0Point5Edit";
         this.m_ParamC0Point5Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC0Point5Label
         // 
         resources.ApplyResources( m_ParamC0Point5Label, "m_ParamC0Point5Label" );
         m_ParamC0Point5Label.Name = "m_ParamC0Point5Label";
         // 
         // m_ParamPoint6TabPage
         // 
         m_ParamPoint6TabPage.BackColor = System.Drawing.SystemColors.Control;
         m_ParamPoint6TabPage.Controls.Add( this.m_ParamC3Point6Edit );
         m_ParamPoint6TabPage.Controls.Add( m_ParamC3Point6Label );
         m_ParamPoint6TabPage.Controls.Add( this.m_ParamC2Point6Edit );
         m_ParamPoint6TabPage.Controls.Add( m_ParamC2Point6Label );
         m_ParamPoint6TabPage.Controls.Add( this.m_ParamC1Point6Edit );
         m_ParamPoint6TabPage.Controls.Add( m_ParamC1Point6Label );
         m_ParamPoint6TabPage.Controls.Add( this.m_ParamC0Point6Edit );
         m_ParamPoint6TabPage.Controls.Add( m_ParamC0Point6Label );
         resources.ApplyResources( m_ParamPoint6TabPage, "m_ParamPoint6TabPage" );
         m_ParamPoint6TabPage.Name = "m_ParamPoint6TabPage";
         // 
         // m_ParamC3Point6Edit
         // 
         resources.ApplyResources( this.m_ParamC3Point6Edit, "m_ParamC3Point6Edit" );
         this.m_ParamC3Point6Edit.Name = "m_ParamC3Point6Edit";
         this.m_ParamC3Point6Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC3Point6Label
         // 
         resources.ApplyResources( m_ParamC3Point6Label, "m_ParamC3Point6Label" );
         m_ParamC3Point6Label.Name = "m_ParamC3Point6Label";
         // 
         // m_ParamC2Point6Edit
         // 
         resources.ApplyResources( this.m_ParamC2Point6Edit, "m_ParamC2Point6Edit" );
         this.m_ParamC2Point6Edit.Name = "m_ParamC2Point6Edit";
         this.m_ParamC2Point6Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC2Point6Label
         // 
         resources.ApplyResources( m_ParamC2Point6Label, "m_ParamC2Point6Label" );
         m_ParamC2Point6Label.Name = "m_ParamC2Point6Label";
         // 
         // m_ParamC1Point6Edit
         // 
         resources.ApplyResources( this.m_ParamC1Point6Edit, "m_ParamC1Point6Edit" );
         this.m_ParamC1Point6Edit.Name = "m_ParamC1Point6Edit";
         this.m_ParamC1Point6Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC1Point6Label
         // 
         resources.ApplyResources( m_ParamC1Point6Label, "m_ParamC1Point6Label" );
         m_ParamC1Point6Label.Name = "m_ParamC1Point6Label";
         // 
         // m_ParamC0Point6Edit
         // 
         resources.ApplyResources( this.m_ParamC0Point6Edit, "m_ParamC0Point6Edit" );
         this.m_ParamC0Point6Edit.Name = "m_ParamC0Point6Edit";
         this.m_ParamC0Point6Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC0Point6Label
         // 
         resources.ApplyResources( m_ParamC0Point6Label, "m_ParamC0Point6Label" );
         m_ParamC0Point6Label.Name = "m_ParamC0Point6Label";
         // 
         // m_ParamPoint7TabPage
         // 
         m_ParamPoint7TabPage.BackColor = System.Drawing.SystemColors.Control;
         m_ParamPoint7TabPage.Controls.Add( this.m_ParamC3Point7Edit );
         m_ParamPoint7TabPage.Controls.Add( m_ParamC3Point7Label );
         m_ParamPoint7TabPage.Controls.Add( this.m_ParamC2Point7Edit );
         m_ParamPoint7TabPage.Controls.Add( m_ParamC2Point7Label );
         m_ParamPoint7TabPage.Controls.Add( this.m_ParamC1Point7Edit );
         m_ParamPoint7TabPage.Controls.Add( m_ParamC1Point7Label );
         m_ParamPoint7TabPage.Controls.Add( this.m_ParamC0Point7Edit );
         m_ParamPoint7TabPage.Controls.Add( m_ParamC0Point7Label );
         resources.ApplyResources( m_ParamPoint7TabPage, "m_ParamPoint7TabPage" );
         m_ParamPoint7TabPage.Name = "m_ParamPoint7TabPage";
         // 
         // m_ParamC3Point7Edit
         // 
         resources.ApplyResources( this.m_ParamC3Point7Edit, "m_ParamC3Point7Edit" );
         this.m_ParamC3Point7Edit.Name = "m_ParamC3Point7Edit";
         this.m_ParamC3Point7Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC3Point7Label
         // 
         resources.ApplyResources( m_ParamC3Point7Label, "m_ParamC3Point7Label" );
         m_ParamC3Point7Label.Name = "m_ParamC3Point7Label";
         // 
         // m_ParamC2Point7Edit
         // 
         resources.ApplyResources( this.m_ParamC2Point7Edit, "m_ParamC2Point7Edit" );
         this.m_ParamC2Point7Edit.Name = "m_ParamC2Point7Edit";
         this.m_ParamC2Point7Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC2Point7Label
         // 
         resources.ApplyResources( m_ParamC2Point7Label, "m_ParamC2Point7Label" );
         m_ParamC2Point7Label.Name = "m_ParamC2Point7Label";
         // 
         // m_ParamC1Point7Edit
         // 
         resources.ApplyResources( this.m_ParamC1Point7Edit, "m_ParamC1Point7Edit" );
         this.m_ParamC1Point7Edit.Name = "m_ParamC1Point7Edit";
         this.m_ParamC1Point7Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC1Point7Label
         // 
         resources.ApplyResources( m_ParamC1Point7Label, "m_ParamC1Point7Label" );
         m_ParamC1Point7Label.Name = "m_ParamC1Point7Label";
         // 
         // m_ParamC0Point7Edit
         // 
         resources.ApplyResources( this.m_ParamC0Point7Edit, "m_ParamC0Point7Edit" );
         this.m_ParamC0Point7Edit.Name = "m_ParamC0Point7Edit";
         this.m_ParamC0Point7Edit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_ParamC0Point7Label
         // 
         resources.ApplyResources( m_ParamC0Point7Label, "m_ParamC0Point7Label" );
         m_ParamC0Point7Label.Name = "m_ParamC0Point7Label";
         // 
         // m_PierceTimeEdit
         // 
         resources.ApplyResources( this.m_PierceTimeEdit, "m_PierceTimeEdit" );
         this.m_PierceTimeEdit.Name = "m_PierceTimeEdit";
         this.m_PierceTimeEdit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_PierceTimeLabel
         // 
         resources.ApplyResources( m_PierceTimeLabel, "m_PierceTimeLabel" );
         m_PierceTimeLabel.Name = "m_PierceTimeLabel";
         // 
         // m_SigmaClearenceEdit
         // 
         resources.ApplyResources( this.m_SigmaClearenceEdit, "m_SigmaClearenceEdit" );
         this.m_SigmaClearenceEdit.Name = "m_SigmaClearenceEdit";
         this.m_SigmaClearenceEdit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_SigmaClearenceLabel
         // 
         resources.ApplyResources( m_SigmaClearenceLabel, "m_SigmaClearenceLabel" );
         m_SigmaClearenceLabel.Name = "m_SigmaClearenceLabel";
         // 
         // m_LevelKerfWidthEdit
         // 
         resources.ApplyResources( this.m_LevelKerfWidthEdit, "m_LevelKerfWidthEdit" );
         this.m_LevelKerfWidthEdit.Name = "m_LevelKerfWidthEdit";
         this.m_LevelKerfWidthEdit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_LevelKerfWidthLabel
         // 
         resources.ApplyResources( m_LevelKerfWidthLabel, "m_LevelKerfWidthLabel" );
         m_LevelKerfWidthLabel.Name = "m_LevelKerfWidthLabel";
         // 
         // m_CircleKerfWidthEdit
         // 
         resources.ApplyResources( this.m_CircleKerfWidthEdit, "m_CircleKerfWidthEdit" );
         this.m_CircleKerfWidthEdit.Name = "m_CircleKerfWidthEdit";
         this.m_CircleKerfWidthEdit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_CircleKerfWidthLabel
         // 
         resources.ApplyResources( m_CircleKerfWidthLabel, "m_CircleKerfWidthLabel" );
         m_CircleKerfWidthLabel.Name = "m_CircleKerfWidthLabel";
         // 
         // m_SelectGroup
         // 
         m_SelectGroup.Controls.Add( this.m_ThicknessSelectEdit );
         m_SelectGroup.Controls.Add( this.m_MaterialSelectEdit );
         m_SelectGroup.Controls.Add( this.m_ProcessSelectEdit );
         m_SelectGroup.Controls.Add( m_ThicknessSelectLabel );
         m_SelectGroup.Controls.Add( m_ProcessSelectLabel );
         m_SelectGroup.Controls.Add( m_MaterialSelectLabel );
         resources.ApplyResources( m_SelectGroup, "m_SelectGroup" );
         m_SelectGroup.Name = "m_SelectGroup";
         m_SelectGroup.TabStop = false;
         // 
         // m_ThicknessSelectEdit
         // 
         resources.ApplyResources( this.m_ThicknessSelectEdit, "m_ThicknessSelectEdit" );
         this.m_ThicknessSelectEdit.Name = "m_ThicknessSelectEdit";
         this.m_ThicknessSelectEdit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         // 
         // m_MaterialSelectEdit
         // 
         resources.ApplyResources( this.m_MaterialSelectEdit, "m_MaterialSelectEdit" );
         this.m_MaterialSelectEdit.Name = "m_MaterialSelectEdit";
         this.m_MaterialSelectEdit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         this.m_MaterialSelectEdit.Enter += new System.EventHandler( this.MaterialSelectEdit_Enter );
         this.m_MaterialSelectEdit.Leave += new System.EventHandler( this.MaterialSelectEdit_Leave );
         // 
         // m_ProcessSelectEdit
         // 
         resources.ApplyResources( this.m_ProcessSelectEdit, "m_ProcessSelectEdit" );
         this.m_ProcessSelectEdit.Name = "m_ProcessSelectEdit";
         this.m_ProcessSelectEdit.TextChanged += new System.EventHandler( this.SelectEditBox_TextChanged );
         this.m_ProcessSelectEdit.Enter += new System.EventHandler( this.ProcessSelectEdit_Enter );
         this.m_ProcessSelectEdit.Leave += new System.EventHandler( this.ProcessSelectEdit_Leave );
         // 
         // m_ThicknessSelectLabel
         // 
         resources.ApplyResources( m_ThicknessSelectLabel, "m_ThicknessSelectLabel" );
         m_ThicknessSelectLabel.Name = "m_ThicknessSelectLabel";
         // 
         // m_ProcessSelectLabel
         // 
         resources.ApplyResources( m_ProcessSelectLabel, "m_ProcessSelectLabel" );
         m_ProcessSelectLabel.Name = "m_ProcessSelectLabel";
         // 
         // m_MaterialSelectLabel
         // 
         resources.ApplyResources( m_MaterialSelectLabel, "m_MaterialSelectLabel" );
         m_MaterialSelectLabel.Name = "m_MaterialSelectLabel";
         // 
         // m_MaterialTypeToolTip
         // 
         this.m_MaterialTypeToolTip.AutomaticDelay = 250;
         this.m_MaterialTypeToolTip.AutoPopDelay = 7500;
         this.m_MaterialTypeToolTip.InitialDelay = 250;
         this.m_MaterialTypeToolTip.IsBalloon = true;
         this.m_MaterialTypeToolTip.ReshowDelay = 50;
         this.m_MaterialTypeToolTip.ShowAlways = true;
         // 
         // m_InfoImageToolTip
         // 
         this.m_InfoImageToolTip.AutomaticDelay = 250;
         this.m_InfoImageToolTip.AutoPopDelay = 5000;
         this.m_InfoImageToolTip.InitialDelay = 250;
         this.m_InfoImageToolTip.OwnerDraw = true;
         this.m_InfoImageToolTip.ReshowDelay = 50;
         this.m_InfoImageToolTip.ShowAlways = true;
         this.m_InfoImageToolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler( this.m_InfoImageToolTip_Draw );
         this.m_InfoImageToolTip.Popup += new System.Windows.Forms.PopupEventHandler( this.m_InfoImageToolTip_Popup );
         // 
         // SettingsForm
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.Controls.Add( m_SplitContainerV );
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "SettingsForm";
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.SettingsForm_Closed );
         this.Load += new System.EventHandler( this.SettingsForm_Load );
         m_SplitContainerV.Panel1.ResumeLayout( false );
         m_SplitContainerV.Panel2.ResumeLayout( false );
         ( ( System.ComponentModel.ISupportInitialize )( m_SplitContainerV ) ).EndInit();
         m_SplitContainerV.ResumeLayout( false );
         m_SplitContainerH.Panel1.ResumeLayout( false );
         m_SplitContainerH.Panel2.ResumeLayout( false );
         ( ( System.ComponentModel.ISupportInitialize )( m_SplitContainerH ) ).EndInit();
         m_SplitContainerH.ResumeLayout( false );
         ( ( System.ComponentModel.ISupportInitialize )( this.m_ProcessDataGridView ) ).EndInit();
         this.m_AddDataItemMenu.ResumeLayout( false );
         m_FilterGroup.ResumeLayout( false );
         m_SelectDataGroup.ResumeLayout( false );
         m_SelectDataGroup.PerformLayout();
         this.m_ParametersTabControl.ResumeLayout( false );
         m_ParamPoint1TabPage.ResumeLayout( false );
         m_ParamPoint1TabPage.PerformLayout();
         m_ParamPoint2TabPage.ResumeLayout( false );
         m_ParamPoint2TabPage.PerformLayout();
         m_ParamPoint3TabPage.ResumeLayout( false );
         m_ParamPoint3TabPage.PerformLayout();
         m_ParamPoint4TabPage.ResumeLayout( false );
         m_ParamPoint4TabPage.PerformLayout();
         m_ParamPoint5TabPage.ResumeLayout( false );
         m_ParamPoint5TabPage.PerformLayout();
         m_ParamPoint6TabPage.ResumeLayout( false );
         m_ParamPoint6TabPage.PerformLayout();
         m_ParamPoint7TabPage.ResumeLayout( false );
         m_ParamPoint7TabPage.PerformLayout();
         m_SelectGroup.ResumeLayout( false );
         m_SelectGroup.PerformLayout();
         ( ( System.ComponentModel.ISupportInitialize )( this.m_DataBindingSource ) ).EndInit();
         this.ResumeLayout( false );

      }

      #endregion

      private System.Windows.Forms.DataGridView m_ProcessDataGridView;
      private System.Windows.Forms.BindingSource m_DataBindingSource;
      private System.Windows.Forms.Button m_RemoveDataItemsButton;
      private System.Windows.Forms.Button m_UpdateDataItemButton;
      private System.Windows.Forms.Button m_AddDataItemButton;
      private System.Windows.Forms.TabControl m_ParametersTabControl;
      private System.Windows.Forms.TextBox m_PierceTimeEdit;
      private System.Windows.Forms.TextBox m_SigmaClearenceEdit;
      private System.Windows.Forms.TextBox m_LevelKerfWidthEdit;
      private System.Windows.Forms.TextBox m_CircleKerfWidthEdit;
      private System.Windows.Forms.TextBox m_ThicknessSelectEdit;
      private System.Windows.Forms.TextBox m_MaterialSelectEdit;
      private System.Windows.Forms.TextBox m_ProcessSelectEdit;
      private System.Windows.Forms.TextBox m_ParamC3Point1Edit;
      private System.Windows.Forms.TextBox m_ParamC2Point1Edit;
      private System.Windows.Forms.TextBox m_ParamC1Point1Edit;
      private System.Windows.Forms.TextBox m_ParamC0Point1Edit;
      private System.Windows.Forms.TextBox m_ParamC3Point2Edit;
      private System.Windows.Forms.TextBox m_ParamC2Point2Edit;
      private System.Windows.Forms.TextBox m_ParamC1Point2Edit;
      private System.Windows.Forms.TextBox m_ParamC0Point2Edit;
      private System.Windows.Forms.TextBox m_ParamC3Point3Edit;
      private System.Windows.Forms.TextBox m_ParamC2Point3Edit;
      private System.Windows.Forms.TextBox m_ParamC1Point3Edit;
      private System.Windows.Forms.TextBox m_ParamC0Point3Edit;
      private System.Windows.Forms.TextBox m_ParamC3Point4Edit;
      private System.Windows.Forms.TextBox m_ParamC2Point4Edit;
      private System.Windows.Forms.TextBox m_ParamC1Point4Edit;
      private System.Windows.Forms.TextBox m_ParamC0Point4Edit;
      private System.Windows.Forms.TextBox m_ParamC3Point5Edit;
      private System.Windows.Forms.TextBox m_ParamC2Point5Edit;
      private System.Windows.Forms.TextBox m_ParamC1Point5Edit;
      private System.Windows.Forms.TextBox m_ParamC0Point5Edit;
      private System.Windows.Forms.TextBox m_ParamC3Point6Edit;
      private System.Windows.Forms.TextBox m_ParamC2Point6Edit;
      private System.Windows.Forms.TextBox m_ParamC1Point6Edit;
      private System.Windows.Forms.TextBox m_ParamC0Point6Edit;
      private System.Windows.Forms.TextBox m_ParamC3Point7Edit;
      private System.Windows.Forms.TextBox m_ParamC2Point7Edit;
      private System.Windows.Forms.TextBox m_ParamC1Point7Edit;
      private System.Windows.Forms.TextBox m_ParamC0Point7Edit;
      public System.Windows.Forms.ComboBox m_ThicknessFilterCombo;
      public System.Windows.Forms.ComboBox m_MaterialFilterCombo;
      public System.Windows.Forms.ComboBox m_ProcessFilterCombo;
      private System.Windows.Forms.ToolTip m_MaterialTypeToolTip;
      private System.Windows.Forms.ToolTip m_InfoImageToolTip;
      private System.Windows.Forms.ContextMenuStrip m_AddDataItemMenu;
      private System.Windows.Forms.ToolStripMenuItem m_AddDataContextMenuItem;
      private System.Windows.Forms.ToolStripMenuItem m_ChangeMaterialContextMenuItem;
   }
}
