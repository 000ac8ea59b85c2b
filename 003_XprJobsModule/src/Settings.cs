/*
 * Edits the records of a process-data table in a database reached through the Jet OLE DB provider,
 * using a grid, three filter drop-downs and a panel of text boxes, one per column. The constructor
 * sets the UI language and builds the list that ties each box to a column and a number format.
 * Load opens the connection and fills the grid, the mapping tables and the filters. Selecting a
 * row copies its cells into the boxes, and typing marks a box as changed. Add, update and remove
 * send parameterized SQL, then reload the table, rebuild the filters and reselect a row; the
 * thread culture stays invariant between Load and Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace XprJobsModule
{
   public partial class SettingsForm : Form
   {
      /// <summary>
      /// Registry paths read by SetLanguage: the user hive under a "UI Settings" subkey first, then
      /// the machine hive at the path itself. Both fields hold the same path.
      /// </summary>
      public static string _regKeyName_HKLM = @"SOFTWARE\EvtaBex\CalraTec 2023";
      public static string _regKeyName_HKCU = @"SOFTWARE\EvtaBex\CalraTec 2023";

      /// <summary>
      /// Localized "all" texts, read in the constructor once the language is set. In the database
      /// an all-process or all-material entry is stored as "*". The grid shows these texts in its
      /// place, and writes map them back to "*".
      /// </summary>
      public string _allProcesses;
      public string _allMaterials;
      /// <summary>
      /// Shown as index 0 of the thickness filter; unlike process and material, no stored "*"
      /// thickness is ever turned into this text.
      /// </summary>
      public string _allThicknesses;

      /// <summary>
      /// Database file put into the connection string at Load, and shown in the load-error message.
      /// </summary>
      protected string _dbFullPath = "";
      /// <summary>
      /// Suffix of the process-data table name: empty gives [Process Data], and "X" gives [Process
      /// Data - X]. Load also appends it to the window title.
      /// </summary>
      protected string _refProcessDataTable = "";

      /// <summary>
      /// Filter selections kept from the last FilterComboBoxFunction run, so add, update and remove
      /// can rebuild the filter lists and put the same selections back. A combo with nothing
      /// selected leaves null here.
      /// </summary>
      protected string _strLastValueOfProcessFilter = "";
      protected string _strLastValueOfMaterialFilter = "";
      protected string _strLastValueOfThicknessFilter = "";



      /// <summary>
      /// Order matters here: the resolve handler must be in place and the UI culture set before any
      /// resource is read, so the three all-texts and the designer's ApplyResources calls in
      /// InitializeComponent come in the chosen language.
      /// </summary>
      public SettingsForm( string DatabasePathName, string DatabaseTableRef )
      {
         // Routes satellite resource lookups to the Language folder; see ResolveEventHandler.
         AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveEventHandler);

         SetLanguage();

         _allProcesses = XprJobsModule.Properties.Resources.StaticStrings_FullProcessSet;
         _allMaterials = XprJobsModule.Properties.Resources.StaticStrings_FullMaterialSet;
         _allThicknesses = XprJobsModule.Properties.Resources.StaticStrings_FullThicknessRange;

         AutoScaleMode = AutoScaleMode.Dpi;

         InitializeComponent();

         // Only stored here; the connection is opened in Load.
         _dbFullPath = DatabasePathName;
         _refProcessDataTable = DatabaseTableRef;

         // Built after InitializeComponent, since each entry holds a text box created there. The
         // 35 entries are the three key columns Process, Material and Thickness, then four single
         // values, then C0 to C3 for seven points. A null format copies the cell as text, while a
         // format such as "#0.000" shows thickness 2.5 as "2.500".
         m_DataRelationShips = new DataRelation[]{

            new DataRelation { // "[Process]"
               RelatedEditBox = m_ProcessSelectEdit,
               DataColumnName = "Process",
               DataFormatType = null
            },

            new DataRelation { // "[Material]"
               RelatedEditBox = m_MaterialSelectEdit,
               DataColumnName = "Material",
               DataFormatType = null
            },

            new DataRelation { // "[Thickness]"
               RelatedEditBox = m_ThicknessSelectEdit,
               DataColumnName = "Thickness",
               DataFormatType = "#0.000"
            },

            new DataRelation { // "[Sigma Clearence]"
               RelatedEditBox = m_SigmaClearenceEdit,
               DataColumnName = "Sigma Clearence",
               DataFormatType = "#0.000"
            },

            new DataRelation { // "[Level A Kerf Width]"
               RelatedEditBox = m_LevelKerfWidthEdit,
               DataColumnName = "Level A Kerf Width",
               DataFormatType = "#0.000"
            },

            new DataRelation { // "[Circle Kerf Width]"
               RelatedEditBox = m_CircleKerfWidthEdit,
               DataColumnName = "Circle Kerf Width",
               DataFormatType = "#0.000"
            },
            
            new DataRelation { // "[Pierce Time]"
               RelatedEditBox = m_PierceTimeEdit,
               DataColumnName = "Pierce Time",
               DataFormatType = "#0.00"
            },
            
           new DataRelation { // "Parameter 'C0' for lead-in hole"
               RelatedEditBox = m_ParamC0Point1Edit,
               DataColumnName = "Parameter C0 for lead-in",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C1' for lead-in hole"
               RelatedEditBox = m_ParamC1Point1Edit,
               DataColumnName = "Parameter C1 for lead-in",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C2' for lead-in hole"
               RelatedEditBox = m_ParamC2Point1Edit,
               DataColumnName = "Parameter C2 for lead-in",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C3' for lead-in hole"
               RelatedEditBox = m_ParamC3Point1Edit,
               DataColumnName = "Parameter C3 for lead-in",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C0' for 2.position"
               RelatedEditBox = m_ParamC0Point2Edit,
               DataColumnName = "Parameter C0 at point '2'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C1' for 2.position"
               RelatedEditBox = m_ParamC1Point2Edit,
               DataColumnName = "Parameter C1 at point '2'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C2' for 2.position"
               RelatedEditBox = m_ParamC2Point2Edit,
               DataColumnName = "Parameter C2 at point '2'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C3' for 2.position"
               RelatedEditBox = m_ParamC3Point2Edit,
               DataColumnName = "Parameter C3 at point '2'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C0' for 3.position"
               RelatedEditBox = m_ParamC0Point3Edit,
               DataColumnName = "Parameter C0 at point '3'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C1' for 3.position"
               RelatedEditBox = m_ParamC1Point3Edit,
               DataColumnName = "Parameter C1 at point '3'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C2' for 3.position"
               RelatedEditBox = m_ParamC2Point3Edit,
               DataColumnName = "Parameter C2 at point '3'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C3' for 3.position"
               RelatedEditBox = m_ParamC3Point3Edit,
               DataColumnName = "Parameter C3 at point '3'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C0' for 4.position"
               RelatedEditBox = m_ParamC0Point4Edit,
               DataColumnName = "Parameter C0 at point '4'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C1' for 4.position"
               RelatedEditBox = m_ParamC1Point4Edit,
               DataColumnName = "Parameter C1 at point '4'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C2' for 4.position"
               RelatedEditBox = m_ParamC2Point4Edit,
               DataColumnName = "Parameter C2 at point '4'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C3' for 4.position"
               RelatedEditBox = m_ParamC3Point4Edit,
               DataColumnName = "Parameter C3 at point '4'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C0' for 5.position"
               RelatedEditBox = m_ParamC0Point5Edit,
               DataColumnName = "Parameter C0 at point '5'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C1' for 5.position"
               RelatedEditBox = m_ParamC1Point5Edit,
               DataColumnName = "Parameter C1 at point '5'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C2' for 5.position"
               RelatedEditBox = m_ParamC2Point5Edit,
               DataColumnName = "Parameter C2 at point '5'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C3' for 5.position"
               RelatedEditBox = m_ParamC3Point5Edit,
               DataColumnName = "Parameter C3 at point '5'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C0' for 6.position"
               RelatedEditBox = m_ParamC0Point6Edit,
               DataColumnName = "Parameter C0 at point '6'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C1' for 6.position"
               RelatedEditBox = m_ParamC1Point6Edit,
               DataColumnName = "Parameter C1 at point '6'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C2' for 6.position"
               RelatedEditBox = m_ParamC2Point6Edit,
               DataColumnName = "Parameter C2 at point '6'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C3' for 6.position"
               RelatedEditBox = m_ParamC3Point6Edit,
               DataColumnName = "Parameter C3 at point '6'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C0' for 7.position"
               RelatedEditBox = m_ParamC0Point7Edit,
               DataColumnName = "Parameter C0 at point '7'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C1' for 7.position"
               RelatedEditBox = m_ParamC1Point7Edit,
               DataColumnName = "Parameter C1 at point '7'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C2' for 7.position"
               RelatedEditBox = m_ParamC2Point7Edit,
               DataColumnName = "Parameter C2 at point '7'",
               DataFormatType = "#0.0000"
            },

            new DataRelation { // "Parameter 'C3' for 7.position"
               RelatedEditBox = m_ParamC3Point7Edit,
               DataColumnName = "Parameter C3 at point '7'",
               DataFormatType = "#0.0000"
            }

         };
      }




      /// <summary>
      /// Column-to-box table built in the constructor; the fill, style-reset and SET-building loops
      /// run over it in this order.
      /// </summary>
      private DataRelation[] m_DataRelationShips;

      /// <summary>
      /// Thread culture found at Load and put back at Close.
      /// </summary>
      private CultureInfo m_CultureBeforeCalling;

      /// <summary>
      /// Rows of [Mapping Process] and [Mapping Material]; null when that table could not be read.
      /// </summary>
      private DataTable _tableProcessMapping;
      private DataTable _tableMaterialMapping;
      /// <summary>
      /// The one DataTable behind the grid's binding source. It is created on the first load and
      /// afterwards cleared and refilled, so the binding and the filter lists keep reading the same
      /// instance.
      /// </summary>
      private DataTable _tableProcessDataContainer;
      /// <summary>
      /// Row whose values were last copied into the boxes. m_UpdateDatabaseRecordFunction takes its
      /// key from here because, when that save runs, the selection may already have moved to
      /// another row.
      /// </summary>
      protected DataGridViewRow _rowLastValueOfProcessDataRecord = null;

      /// <summary>
      /// Opened in Load and closed in the Closed handler; every command in the class runs on it.
      /// </summary>
      private OleDbConnection m_DbConnectionDatabase;
      /// <summary>
      /// Replaced on every grid load. Its Insert, Update, Delete and Select command properties also
      /// hold the one-off statements of add, update and remove.
      /// </summary>
      private OleDbDataAdapter m_OleDataAdapterProcessData;

      /// <summary>
      /// Re-entry guards: set while code changes the grid binding, the filter combos or the box
      /// texts, so the matching change handlers return at once instead of prompting, reloading or
      /// marking boxes as edited.
      /// </summary>
      protected bool _boolIgnoreChangeRowsSelection = false;
      protected bool _boolIgnoreChangeCombosSelection = false;
      protected bool _boolIgnoreChangeEditBoxes = false;



      /// <summary>
      /// Picks the UI culture from the registry: the user's Language value first, then the
      /// machine's InstallationLanguage when that is empty, and "en" when neither key exists.
      /// Registry errors are swallowed and keep "en".
      /// </summary>
      private static void SetLanguage()
      {
         string strLanguageName = "en";
         string strCultureName = "en";

         try
         {
            RegistryKey regKey;
            regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( _regKeyName_HKCU + @"\UI Settings" );
            if( regKey != null )
            {
               strLanguageName = regKey.GetValue( "Language", "" ) as string;
               regKey.Close();
            }
            if( strLanguageName == string.Empty )
            {
               regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( _regKeyName_HKLM );
               if( regKey != null )
               {
                  strLanguageName = regKey.GetValue( "InstallationLanguage", "" ) as string;
                  regKey.Close();
               }
            }
         }
         catch( Exception )
         {
         }

         // "zh" maps to the culture name zh-CHS; any other value is used as given, so "de" gives
         // culture de.
         if( strLanguageName == "zh" )
         {
            strCultureName = "zh-CHS";
         }
         else
         {
            strCultureName = strLanguageName;
         }

         // An unknown name throws and falls back to English. A registry value that is not a string
         // reads as null, which the CultureInfo constructor also rejects, so English applies then
         // as well.
         try
         {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo( strCultureName );
         }
         catch
         {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo( "en" );
         }
      }


      /// <summary>
      /// Answers assembly loads the runtime could not resolve. Only this module's satellite
      /// resources are handled: for culture de and a module file X.dll it loads X.de.dll from a
      /// Language folder next to the module, and for zh-CHS it loads X.zh.dll. A missing file or
      /// any other assembly returns null, leaving the load unresolved here.
      /// </summary>
      private static Assembly ResolveEventHandler( object sender, ResolveEventArgs args )
      {
         Assembly assembly = Assembly.GetExecutingAssembly();

         string strFileNameWithoutExtension = Path.GetFileNameWithoutExtension( assembly.Location );

         AssemblyName assemblyName = new AssemblyName( args.Name );
         if( assemblyName.Name == strFileNameWithoutExtension + ".resources" )
         {
            string strSourceDirectory = Path.GetDirectoryName( assembly.Location );

            string strResourceFilename;
            if( assemblyName.CultureInfo.Name == "zh-CHS" )
            {
               strResourceFilename = strFileNameWithoutExtension + ".zh.dll";
            }
            else
            {
               strResourceFilename = strFileNameWithoutExtension + "." + assemblyName.CultureInfo.Name + ".dll";
            }

            string strResourcePathFileName = Path.Combine( Path.Combine( strSourceDirectory, "Language" ), strResourceFilename );
            if( !File.Exists( strResourcePathFileName ) )
            {
               return null;
            }

            return Assembly.LoadFrom( strResourcePathFileName );
         }

         return null;
      }




      /// <summary>
      /// Enter and Leave swap the all-processes text for an empty box while the user types, and put
      /// it back when the box is left empty or holds only spaces.
      /// </summary>
      private void ProcessSelectEdit_Enter( object sender, EventArgs e )
      {
         if( m_ProcessSelectEdit.Text == _allProcesses )
         {
            m_ProcessSelectEdit.Text = "";
         }
      }

      private void ProcessSelectEdit_Leave( object sender, EventArgs e )
      {
         if( m_ProcessSelectEdit.Text.Trim() == "" )
         {
            m_ProcessSelectEdit.Text = _allProcesses;
         }
      }

      /// <summary>
      /// Same placeholder swap as for the process box, using the all-materials text.
      /// </summary>
      private void MaterialSelectEdit_Enter( object sender, EventArgs e )
      {
         if( m_MaterialSelectEdit.Text == _allMaterials )
         {
            m_MaterialSelectEdit.Text = "";
         }
      }

      private void MaterialSelectEdit_Leave( object sender, EventArgs e )
      {
         if( m_MaterialSelectEdit.Text.Trim() == "" )
         {
            m_MaterialSelectEdit.Text = _allMaterials;
         }

         // Refreshes the balloon tip: a typed material type lists the material names mapped to it,
         // while the all-materials text passes null and shows the no-mapping-needed text.
         m_MaterialTypeToolTip.SetToolTip(
            m_MaterialSelectEdit,
            _GetMappingValueFromDataTable(
               m_MaterialSelectEdit.Text == _allMaterials ? null : m_MaterialSelectEdit.Text,
               _tableMaterialMapping,
               "Material",
               "Material type"
            )
         );
      }

      /// <summary>
      /// Sizes the owner-drawn tip to the image plus a 4-pixel margin on each side; a 200 x 100
      /// image gives a 208 x 108 tip.
      /// </summary>
      private void m_InfoImageToolTip_Popup( object sender, PopupEventArgs e )
      {
         // Each read of the resource gives a new bitmap, which is released here.
         using( Bitmap infoImage = XprJobsModule.Properties.Resources.InfoImageToolTip )
         {
            e.ToolTipSize = new Size( infoImage.Size.Width + 2 * 4, infoImage.Size.Height + 2 * 4 );
         }
      }

      /// <summary>
      /// Fills the tip with a 30% hatch of the tip's back colour over half-transparent grey, then
      /// draws the image inside the 4-pixel margin. The tip text, the box name set in Load, is not
      /// drawn.
      /// </summary>
      private void m_InfoImageToolTip_Draw( object sender, DrawToolTipEventArgs e )
      {
         using( var hatchBrush = new System.Drawing.Drawing2D.HatchBrush( System.Drawing.Drawing2D.HatchStyle.Percent30, m_InfoImageToolTip.BackColor, Color.FromArgb( 128, 128, 128, 128 ) ) )
         using( Bitmap infoImage = XprJobsModule.Properties.Resources.InfoImageToolTip )
         {
            e.Graphics.FillRectangle( hatchBrush, e.Bounds );
            e.Graphics.DrawImage( infoImage, 4, 4 );
         }
      }



      /// <summary>
      /// Every box's TextChanged lands here. Bold dark-red text is the changed flag: the update
      /// code writes only columns whose box colour differs from WindowText. Empty text is skipped,
      /// so clearing the boxes before a fill neither marks them nor enables the Update button.
      /// </summary>
      private void SelectEditBox_TextChanged( object sender, EventArgs e )
      {
         if( _boolIgnoreChangeEditBoxes ) return;

         var textBox = sender as TextBox;

         if( textBox == null || textBox.Text == "" ) return;

         textBox.Font = new Font( textBox.Font, FontStyle.Bold );
         textBox.ForeColor = Color.DarkRed;

         m_UpdateDataItemButton.Enabled = true;
      }


      /// <summary>
      /// Reloads the grid with a WHERE built from the three combos, where index 0 is the all-entry
      /// and adds no condition. With process P1 and thickness 2.500 chosen and suffix X, the query
      /// is SELECT * FROM [Process Data - X] WHERE [Process] = 'P1' AND [Thickness] = 2.500. Text
      /// values double their quotes, so O'Neil becomes 'O''Neil'; thickness goes in unquoted, as
      /// the combo shows it.
      /// </summary>
      protected void FilterComboBoxFunction()
      {
         // Skipped while _DoInitiateFilterComboBoxes refills and reselects the combos; its callers
         // build the same query themselves afterwards.
         if( _boolIgnoreChangeCombosSelection ) return;

         string strFilterQuery = "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]";

         if( m_ProcessFilterCombo.SelectedIndex > 0 && m_ProcessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Process] = '" + m_ProcessFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_MaterialFilterCombo.SelectedIndex > 0 && m_MaterialFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Material] = '" + m_MaterialFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_ThicknessFilterCombo.SelectedIndex > 0 && m_ThicknessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Thickness] = " + m_ThicknessFilterCombo.SelectedItem.ToString();
         }

         _DoInitiateDataGridView( strFilterQuery );

         // Kept for the reload after add, update and remove.
         _strLastValueOfProcessFilter = m_ProcessFilterCombo.SelectedItem as string;
         _strLastValueOfMaterialFilter = m_MaterialFilterCombo.SelectedItem as string;
         _strLastValueOfThicknessFilter = m_ThicknessFilterCombo.SelectedItem as string;

         // Null selects the first row, or nothing when the result is empty.
         _DoRestoreDataGridViewPosition( null );
      }

      private void FilterComboBox_SelectedIndexChanged( object sender, EventArgs e )
      {
         FilterComboBoxFunction();
      }


      /// <summary>
      /// Runs on each grid selection change. Pending edits are offered for saving first, written
      /// under the key of the row they came from. The boxes are then cleared, and stay disabled
      /// when nothing is selected; otherwise their style is reset and the selected row's cells are
      /// copied in, formatted by each entry's format.
      /// </summary>
      protected void ProcesDataGridViewFunction()
      {
         if( _boolIgnoreChangeRowsSelection ) return;

         // A full save reloads the grid and reselects the row at the newly selected index, so the
         // selection read below comes from the reloaded grid.
         if( m_UpdateDataItemButton.Enabled && MessageBox.Show( XprJobsModule.Properties.Resources.StaticStrings_AcceptChangesMessage, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk ) == System.Windows.Forms.DialogResult.Yes )
         {
            m_UpdateDatabaseRecordFunction( false );
         }

         var selectedRows = m_ProcessDataGridView.SelectedRows;


         // Cleared before the ignore flag is set; the boxes stay unmarked only because the
         // TextChanged handler skips empty text.
         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.Text = "";
         }

         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.Enabled = selectedRows.Count > 0;
         }

         // With nothing selected the boxes remain empty and disabled, and the Update button keeps
         // its state.
         if( selectedRows.Count <= 0 ) return;


         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.Font = new Font( dataRelation.RelatedEditBox.Font, FontStyle.Regular );
         }

         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.ForeColor = System.Drawing.SystemColors.WindowText;
         }

         // Cleared here, so the next selection change prompts only after new typing.
         m_UpdateDataItemButton.Enabled = false;


         DataGridViewCellCollection cells = selectedRows[0].Cells;


         // Suppresses the TextChanged marking while cell values are copied in, so loaded values do
         // not count as edits.
         _boolIgnoreChangeEditBoxes = true;

         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.Enabled = ( cells[dataRelation.DataColumnName] != null );

            if( cells[dataRelation.DataColumnName] != null )
            {
               try
               {
                  if( dataRelation.DataFormatType == null )
                  {
                     dataRelation.RelatedEditBox.Text = Convert.ToString( cells[dataRelation.DataColumnName].Value );
                  }
                  else switch( cells[dataRelation.DataColumnName].ValueType.ToString() )
                  {
                     case "System.Int32":
                        dataRelation.RelatedEditBox.Text = Convert.ToInt32( cells[dataRelation.DataColumnName].Value ).ToString( dataRelation.DataFormatType );
                        break;
                     case "System.Double":
                        dataRelation.RelatedEditBox.Text = Convert.ToDouble( cells[dataRelation.DataColumnName].Value ).ToString( dataRelation.DataFormatType );
                        break;
                     default:
                        dataRelation.RelatedEditBox.Text = Convert.ToString( cells[dataRelation.DataColumnName].Value );
                        break;
                  }
               }
               catch( Exception exception )
               {
                  MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
               }
            }
         }

         _boolIgnoreChangeEditBoxes = false;


         // Remembered so a later save of these boxes targets this row.
         _rowLastValueOfProcessDataRecord = ( selectedRows.Count > 0 ? selectedRows[0] : null );

         m_MaterialTypeToolTip.SetToolTip(
            m_MaterialSelectEdit,
            _GetMappingValueFromDataTable(
               m_MaterialSelectEdit.Text == _allMaterials ? null : m_MaterialSelectEdit.Text,
               _tableMaterialMapping,
               "Material",
               "Material type"
            )
         );
      }

      private void ProcessDataGridView_SelectionChanged( object sender, EventArgs e )
      {
         ProcesDataGridViewFunction();
      }


      /// <summary>
      /// Adds a record holding only Process, Material and Thickness from the AddDataRecord dialog;
      /// any of them left blank stops with a message. Pending box edits are offered for saving
      /// first. After the INSERT the table is reloaded, the filters are rebuilt with their last
      /// selections, and the new row is reselected by its key text.
      /// </summary>
      protected void m_AddDataItemButtonFunction()
      {
         AddDataRecord addDataRecord = new AddDataRecord( this );
         if( addDataRecord.ShowDialog() == System.Windows.Forms.DialogResult.Cancel ) return;

         if( addDataRecord.m_ProcessAddRecordCombo.Text.Trim().Length <= 0 || addDataRecord.m_MaterialAddRecordCombo.Text.Trim().Length <= 0 || addDataRecord.m_ThicknessAddRecordCombo.Text.Trim().Length <= 0 )
         {
            MessageBox.Show( XprJobsModule.Properties.Resources.StaticStrings_ImpossibleAddNewRecord, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
            return;
         }

         string strValueFilterAfterAdding = null;

         try
         {
            // Key text used to find the new row after the reload, in the form the grid shows: "*"
            // becomes the all-text and thickness gets three decimals. P1, *, 2.5 gives "P1 &
            // <all-materials text> & 2.500". A thickness that does not parse shows a message and
            // leaves null, so the first row is selected instead.
            strValueFilterAfterAdding =
               ( addDataRecord.m_ProcessAddRecordCombo.Text.Trim() != "*" ? addDataRecord.m_ProcessAddRecordCombo.Text.Trim() : _allProcesses ) + " & " +
               ( addDataRecord.m_MaterialAddRecordCombo.Text.Trim() != "*" ? addDataRecord.m_MaterialAddRecordCombo.Text.Trim() : _allMaterials ) + " & " +
               Convert.ToDouble( addDataRecord.m_ThicknessAddRecordCombo.Text.Trim() ).ToString( "#0.000" );
         }
         catch( Exception exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }


         // Written without a reload, since a full reload follows the insert below.
         if( m_UpdateDataItemButton.Enabled && MessageBox.Show( XprJobsModule.Properties.Resources.StaticStrings_AcceptChangesMessage, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk ) == System.Windows.Forms.DialogResult.Yes )
         {
            m_UpdateDatabaseRecordFunction( true );
         }


         // Resetting the style clears the changed marks, so the boxes no longer count as edited.
         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.Font = new Font( dataRelation.RelatedEditBox.Font, FontStyle.Regular );
         }

         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.ForeColor = System.Drawing.SystemColors.WindowText;
         }

         m_UpdateDataItemButton.Enabled = false;


         // Only the key columns are inserted; this statement sets no other column.
         string sInsertedColumns = " ( [Process], [Material], [Thickness] )";
         string sInsertedValues = "";
         double dInsertedThickness = 0.0;

         // When the thickness does not parse, VALUES stays empty and no parameters are added, so
         // the statement is sent with the column list alone.
         try
         {
            dInsertedThickness = Convert.ToDouble( addDataRecord.m_ThicknessAddRecordCombo.Text.Trim() );
            sInsertedValues = " VALUES ( ?, ?, ? )";
         }
         catch( Exception )
         {
         }


         string strInsertQuery =
            "INSERT INTO [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]" +
            sInsertedColumns +
            sInsertedValues;

         try
         {
            // Positional ? parameters in the order of the column list; the all-texts become "*",
            // as stored in the database.
            m_OleDataAdapterProcessData.InsertCommand = new OleDbCommand( strInsertQuery, m_DbConnectionDatabase );
            if( sInsertedValues.Length > 0 )
            {
               m_OleDataAdapterProcessData.InsertCommand.Parameters.AddWithValue( "?", addDataRecord.m_ProcessAddRecordCombo.Text.Trim() != _allProcesses ? addDataRecord.m_ProcessAddRecordCombo.Text.Trim() : "*" );
               m_OleDataAdapterProcessData.InsertCommand.Parameters.AddWithValue( "?", addDataRecord.m_MaterialAddRecordCombo.Text.Trim() != _allMaterials ? addDataRecord.m_MaterialAddRecordCombo.Text.Trim() : "*" );
               m_OleDataAdapterProcessData.InsertCommand.Parameters.AddWithValue( "?", dInsertedThickness );
            }
            m_OleDataAdapterProcessData.InsertCommand.ExecuteNonQuery();
         }
         catch( OleDbException exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }


         string strSelectionQuery = "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]";

         try
         {
            m_OleDataAdapterProcessData.SelectCommand = new OleDbCommand( strSelectionQuery, m_DbConnectionDatabase );
            m_OleDataAdapterProcessData.SelectCommand.ExecuteNonQuery();
         }
         catch( OleDbException exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }


         // Refilled in place, so the filter lists built next include the new record.
         _tableProcessDataContainer.Clear();

         m_OleDataAdapterProcessData.Fill( _tableProcessDataContainer );



         // Refills the combos and reselects the last filters where they still exist; the grid
         // query is then built from what ends up selected.
         _DoInitiateFilterComboBoxes( _strLastValueOfProcessFilter, _strLastValueOfMaterialFilter, _strLastValueOfThicknessFilter );


         string strFilterQuery = "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]";

         if( m_ProcessFilterCombo.SelectedIndex > 0 && m_ProcessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Process] = '" + m_ProcessFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_MaterialFilterCombo.SelectedIndex > 0 && m_MaterialFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Material] = '" + m_MaterialFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_ThicknessFilterCombo.SelectedIndex > 0 && m_ThicknessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Thickness] = " + m_ThicknessFilterCombo.SelectedItem.ToString();
         }

         _DoInitiateDataGridView( strFilterQuery );

         _DoRestoreDataGridViewPosition( strValueFilterAfterAdding );
      }

      /// <summary>
      /// Shows the add menu below the button, or above it when its bottom edge would pass the
      /// primary screen's working-area height. With the button bottom at y 1000, a menu 60 high and
      /// a working area 1040 high, 1060 &gt; 1040, so the menu opens upward.
      /// </summary>
      private void m_AddDataItemButton_Click( object sender, EventArgs e )
      {
         if( m_AddDataItemButton.PointToScreen( new Point( 0, m_AddDataItemButton.Height ) ).Y + m_AddDataItemMenu.Size.Height > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height )
         {
            m_AddDataItemMenu.Show( m_AddDataItemButton, new Point( 0, -m_AddDataItemMenu.Size.Height ) );
         }
         else
         {
            m_AddDataItemMenu.Show( m_AddDataItemButton, new Point( 0, m_AddDataItemButton.Height ) );
         }
      }

      /// <summary>
      /// Draws a split-button look. The caption, kept in Tag because Load empties Text, is centred
      /// in all but the right 20 pixels. A 7-by-4 downward triangle sits 14 pixels from the right
      /// edge, with a dotted grey divider at width minus 20. On a 100 x 30 button the arrow starts
      /// at (86, 14) and the divider runs at x 80 from y 10 to 22.
      /// </summary>
      private void m_AddDataItemButton_Paint( object sender, PaintEventArgs e )
      {
         Rectangle rectButton = m_AddDataItemButton.ClientRectangle;

         int xForArrowSign = rectButton.Width - 14;
         int yForArrowSign = rectButton.Height / 2 - 1;

         var aBrushForTextColor = SystemBrushes.ControlText;

         // The caption is drawn only when the button is wider than the arrow area.
         if( rectButton.Width - 20 > 0 )
         {
            StringFormat sf = new StringFormat(
               StringFormatFlags.NoWrap )
            {
               Alignment = StringAlignment.Center,
               LineAlignment = StringAlignment.Center
            };

            var textRectangle = new Rectangle( rectButton.X, rectButton.Y, rectButton.Width - 20 + 1, rectButton.Height - 1 );
            e.Graphics.DrawString( m_AddDataItemButton.Tag as string, m_AddDataItemButton.Font, aBrushForTextColor, textRectangle, sf );
         }

         Point[] arrowPoints = new Point[]{
            new Point( xForArrowSign, yForArrowSign ),
            new Point( xForArrowSign + 7, yForArrowSign ),
            new Point( xForArrowSign + 3, yForArrowSign + 4 )
         };
         e.Graphics.FillPolygon( aBrushForTextColor, arrowPoints );

         using( Pen aPen = new Pen( System.Drawing.Brushes.DarkGray ) )
         {
            aPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            e.Graphics.DrawLine( aPen, rectButton.Width - 20, yForArrowSign - 4, rectButton.Width - 20, yForArrowSign + 8 );
         }
      }


      /// <summary>
      /// Writes the boxes marked as changed back to the record they were loaded from, keyed by that
      /// row's Process, Material and Thickness. With DoItPartially true it stops after the write,
      /// for callers that reload themselves or are closing. False reloads the table, the filters
      /// and the grid, then reselects the row index that was selected.
      /// </summary>
      protected void m_UpdateDatabaseRecordFunction( bool DoItPartially )
      {
         if( _rowLastValueOfProcessDataRecord == null || _rowLastValueOfProcessDataRecord.Cells == null ) return;

         // Index of the current selection, restored after the reload; 0 when nothing is selected.
         int iSelectedRowIndex = 0;
         if( m_ProcessDataGridView.SelectedRows != null && m_ProcessDataGridView.SelectedRows.Count > 0 )
         {
            iSelectedRowIndex = m_ProcessDataGridView.SelectedRows[0].Index;
         }

         string sWhereEntry = "";
         List<object> whereValues = new List<object>();
         try
         {
            // All-texts shown in the grid are turned back into "*", so the key matches the stored
            // value.
            whereValues.Add( _rowLastValueOfProcessDataRecord.Cells["Process"].Value.ToString() != _allProcesses ? _rowLastValueOfProcessDataRecord.Cells["Process"].Value.ToString() : "*" );
            whereValues.Add( _rowLastValueOfProcessDataRecord.Cells["Material"].Value.ToString() != _allMaterials ? _rowLastValueOfProcessDataRecord.Cells["Material"].Value.ToString() : "*" );
            whereValues.Add( Convert.ToDouble( _rowLastValueOfProcessDataRecord.Cells["Thickness"].Value ) );
            sWhereEntry = " WHERE [Process] = ? AND [Material] = ? AND [Thickness] = ?";
         }
         catch( Exception )
         {
            // Without the key the statement would touch every record, so nothing is written.
            return;
         }


         string strSetColumns = "";
         List<object> setValues = new List<object>();
         // Only boxes whose colour marks them as changed are written. With Pierce Time and lead-in
         // C1 edited, the text is SET [Pierce Time] = ?, [Parameter C1 for lead-in] = ?, and the
         // values are added in the same loop, in the same order as the ? marks.
         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            if( _rowLastValueOfProcessDataRecord.Cells[dataRelation.DataColumnName] != null && dataRelation.RelatedEditBox.ForeColor != System.Drawing.SystemColors.WindowText )
            {
               strSetColumns += ( strSetColumns.Length > 0 ? ", " : " SET " ) + "[" + dataRelation.DataColumnName + "] = ?";
               if( dataRelation.DataColumnName == "Process" && dataRelation.RelatedEditBox.Text == _allProcesses )
               {
                  setValues.Add( "*" );
               }
               else if( dataRelation.DataColumnName == "Material" && dataRelation.RelatedEditBox.Text == _allMaterials )
               {
                  setValues.Add( "*" );
               }
               else if( dataRelation.DataFormatType == null )
               {
                  setValues.Add( dataRelation.RelatedEditBox.Text );
               }
               else switch( _rowLastValueOfProcessDataRecord.Cells[dataRelation.DataColumnName].ValueType.ToString() )
               {
                  case "System.Int32":
                     setValues.Add( _GetNumericParameterValue( dataRelation.RelatedEditBox.Text ) );
                     break;
                  case "System.Double":
                     setValues.Add( _GetNumericParameterValue( dataRelation.RelatedEditBox.Text ) );
                     break;
                  default:
                     setValues.Add( dataRelation.RelatedEditBox.Text );
                     break;
               }
            }
         }


         // With no box marked, SET stays empty and only the WHERE part follows the table name.
         string strUpdateQuery =
         "UPDATE [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]" +
            strSetColumns +
            sWhereEntry;

         try
         {
            m_OleDataAdapterProcessData.UpdateCommand = new OleDbCommand( strUpdateQuery, m_DbConnectionDatabase );
            // OLE DB matches ? by position, so the SET values must be added before the WHERE
            // values, as in the statement text.
            _AddParameterValues( m_OleDataAdapterProcessData.UpdateCommand, setValues );
            _AddParameterValues( m_OleDataAdapterProcessData.UpdateCommand, whereValues );
            m_OleDataAdapterProcessData.UpdateCommand.ExecuteNonQuery();
         }
         catch( OleDbException exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }

         m_UpdateDataItemButton.Enabled = false;

         if( DoItPartially ) return;



         string strSelectionQuery = "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]";

         try
         {
            m_OleDataAdapterProcessData.SelectCommand = new OleDbCommand( strSelectionQuery, m_DbConnectionDatabase );
            m_OleDataAdapterProcessData.SelectCommand.ExecuteNonQuery();
         }
         catch( OleDbException exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }


         // Keeps the refill of the bound table from running the selection handler.
         _boolIgnoreChangeRowsSelection = true;

         _tableProcessDataContainer.Clear();

         m_OleDataAdapterProcessData.Fill( _tableProcessDataContainer );

         _boolIgnoreChangeRowsSelection = false;


         // Reselects the last filters; the query below is then built from what the combos hold.
         _DoInitiateFilterComboBoxes( _strLastValueOfProcessFilter, _strLastValueOfMaterialFilter, _strLastValueOfThicknessFilter );


         string strFilterQuery = "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]";

         if( m_ProcessFilterCombo.SelectedIndex > 0 && m_ProcessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Process] = '" + m_ProcessFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_MaterialFilterCombo.SelectedIndex > 0 && m_MaterialFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Material] = '" + m_MaterialFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_ThicknessFilterCombo.SelectedIndex > 0 && m_ThicknessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Thickness] = " + m_ThicknessFilterCombo.SelectedItem.ToString();
         }

         _DoInitiateDataGridView( strFilterQuery );

         // Restored by index; when the index is at or past the end, _DoRestoreDataGridViewPosition
         // steps back by one.
         _DoRestoreDataGridViewPosition( iSelectedRowIndex );
      }


      /// <summary>
      /// Update button: writes the changed boxes like m_UpdateDatabaseRecordFunction, but keyed by
      /// the currently selected row. It reselects by the edited key text, so a row whose process,
      /// material or thickness changed is still found after the reload.
      /// </summary>
      protected void m_UpdateDataItemButtonFunction()
      {
         var selectedRows = m_ProcessDataGridView.SelectedRows;

         if( selectedRows.Count <= 0 ) return;


         var sCells = selectedRows[0].Cells;

         // Without the three key columns there is no WHERE to build.
         if( sCells["Process"] == null || sCells["Material"] == null || sCells["Thickness"] == null ) return;


         string strValueFilterAfterUpdating = null;

         try
         {
            // Built from the boxes, not from the row, because the reloaded grid will show the new
            // key values.
            strValueFilterAfterUpdating =
               ( m_ProcessSelectEdit != null ? m_ProcessSelectEdit.Text : "null" ) + " & " +
               ( m_MaterialSelectEdit != null ? m_MaterialSelectEdit.Text : "null" ) + " & " +
               ( m_ThicknessSelectEdit != null ? Convert.ToDouble( m_ThicknessSelectEdit.Text ).ToString( "#0.000" ) : null );
         }
         catch( Exception exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }


         string sSetColumns = "";
         List<object> setValues = new List<object>();
         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            if( sCells[dataRelation.DataColumnName] != null && dataRelation.RelatedEditBox.ForeColor != System.Drawing.SystemColors.WindowText )
            {
               sSetColumns += ( sSetColumns.Length > 0 ? ", " : " SET " ) + "[" + dataRelation.DataColumnName + "] = ?";
               if( dataRelation.DataColumnName == "Process" && dataRelation.RelatedEditBox.Text == _allProcesses )
               {
                  setValues.Add( "*" );
               }
               else if( dataRelation.DataColumnName == "Material" && dataRelation.RelatedEditBox.Text == _allMaterials )
               {
                  setValues.Add( "*" );
               }
               else if( dataRelation.DataFormatType == null )
               {
                  setValues.Add( dataRelation.RelatedEditBox.Text );
               }
               else switch( sCells[dataRelation.DataColumnName].ValueType.ToString() )
               {
                  case "System.Int32":
                     setValues.Add( _GetNumericParameterValue( dataRelation.RelatedEditBox.Text ) );
                     break;
                  case "System.Double":
                     setValues.Add( _GetNumericParameterValue( dataRelation.RelatedEditBox.Text ) );
                     break;
                  default:
                     setValues.Add( dataRelation.RelatedEditBox.Text );
                     break;
               }
            }
         }


         string sWhereEntry = "";
         List<object> whereValues = new List<object>();
         try
         {
            whereValues.Add( sCells["Process"].Value.ToString() != _allProcesses ? sCells["Process"].Value.ToString() : "*" );
            whereValues.Add( sCells["Material"].Value.ToString() != _allMaterials ? sCells["Material"].Value.ToString() : "*" );
            whereValues.Add( Convert.ToDouble( sCells["Thickness"].Value ) );
            sWhereEntry = " WHERE [Process] = ? AND [Material] = ? AND [Thickness] = ?";
         }
         catch( Exception )
         {
            return;
         }


         string strUpdateQuery =
            "UPDATE [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]" +
            sSetColumns +
            sWhereEntry;

         try
         {
            m_OleDataAdapterProcessData.UpdateCommand = new OleDbCommand( strUpdateQuery, m_DbConnectionDatabase );
            _AddParameterValues( m_OleDataAdapterProcessData.UpdateCommand, setValues );
            _AddParameterValues( m_OleDataAdapterProcessData.UpdateCommand, whereValues );
            m_OleDataAdapterProcessData.UpdateCommand.ExecuteNonQuery();
         }
         catch( OleDbException exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }


         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.Font = new Font( dataRelation.RelatedEditBox.Font, FontStyle.Regular );
         }

         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.ForeColor = System.Drawing.SystemColors.WindowText;
         }

         m_UpdateDataItemButton.Enabled = false;



         string strSelectionQuery = "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]";

         try
         {
            m_OleDataAdapterProcessData.SelectCommand = new OleDbCommand( strSelectionQuery, m_DbConnectionDatabase );
            m_OleDataAdapterProcessData.SelectCommand.ExecuteNonQuery();
         }
         catch( OleDbException exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }


         // Refilled so the filter lists and grid show the written values.
         _tableProcessDataContainer.Clear();

         m_OleDataAdapterProcessData.Fill( _tableProcessDataContainer );


         _DoInitiateFilterComboBoxes( _strLastValueOfProcessFilter, _strLastValueOfMaterialFilter, _strLastValueOfThicknessFilter );


         string strFilterQuery = "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]";

         if( m_ProcessFilterCombo.SelectedIndex > 0 && m_ProcessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Process] = '" + m_ProcessFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_MaterialFilterCombo.SelectedIndex > 0 && m_MaterialFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Material] = '" + m_MaterialFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_ThicknessFilterCombo.SelectedIndex > 0 && m_ThicknessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Thickness] = " + m_ThicknessFilterCombo.SelectedItem.ToString();
         }

         _DoInitiateDataGridView( strFilterQuery );

         _DoRestoreDataGridViewPosition( strValueFilterAfterUpdating );
      }

      private void m_UpdateDataItemButton_Click( object sender, EventArgs e )
      {
         m_UpdateDataItemButtonFunction();
      }


      /// <summary>
      /// Deletes every record matching the selected row's Process, Material and Thickness, reloads,
      /// and keeps the same row index. Removing the last of 5 rows, at index 4, leaves 4 rows, and
      /// the restore steps back to index 3.
      /// </summary>
      protected void m_RemoveDataItemButtonFunction()
      {
         var selectedRows = m_ProcessDataGridView.SelectedRows;

         if( selectedRows.Count <= 0 ) return;


         var sCells = selectedRows[0].Cells;

         if( sCells["Process"] == null || sCells["Material"] == null || sCells["Thickness"] == null ) return;


         // Saved before the reload, which clears the selection.
         int iRowIndex = (int)selectedRows[0].Index;


         string sWhereEntry = "";
         List<object> whereValues = new List<object>();
         try
         {
            whereValues.Add( sCells["Process"].Value.ToString() != _allProcesses ? sCells["Process"].Value.ToString() : "*" );
            whereValues.Add( sCells["Material"].Value.ToString() != _allMaterials ? sCells["Material"].Value.ToString() : "*" );
            whereValues.Add( Convert.ToDouble( sCells["Thickness"].Value ) );
            sWhereEntry = " WHERE [Process] = ? AND [Material] = ? AND [Thickness] = ?";
         }
         catch( Exception )
         {
            return;
         }


         string strDeleteQuery =
            "DELETE FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]" +
            sWhereEntry;

         try
         {
            m_OleDataAdapterProcessData.DeleteCommand = new OleDbCommand( strDeleteQuery, m_DbConnectionDatabase );
            _AddParameterValues( m_OleDataAdapterProcessData.DeleteCommand, whereValues );
            m_OleDataAdapterProcessData.DeleteCommand.ExecuteNonQuery();
         }
         catch( OleDbException exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }


         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.Font = new Font( dataRelation.RelatedEditBox.Font, FontStyle.Regular );
         }

         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            dataRelation.RelatedEditBox.ForeColor = System.Drawing.SystemColors.WindowText;
         }

         m_UpdateDataItemButton.Enabled = false;



         string strSelectionQuery = "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]";

         try
         {
            m_OleDataAdapterProcessData.SelectCommand = new OleDbCommand( strSelectionQuery, m_DbConnectionDatabase );
            m_OleDataAdapterProcessData.SelectCommand.ExecuteNonQuery();
         }
         catch( OleDbException exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }


         _tableProcessDataContainer.Clear();

         m_OleDataAdapterProcessData.Fill( _tableProcessDataContainer );


         _DoInitiateFilterComboBoxes( _strLastValueOfProcessFilter, _strLastValueOfMaterialFilter, _strLastValueOfThicknessFilter );


         string strFilterQuery = "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]";

         if( m_ProcessFilterCombo.SelectedIndex > 0 && m_ProcessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Process] = '" + m_ProcessFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_MaterialFilterCombo.SelectedIndex > 0 && m_MaterialFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Material] = '" + m_MaterialFilterCombo.SelectedItem.ToString().Replace( "'", "''" ) + "'";
         }
         if( m_ThicknessFilterCombo.SelectedIndex > 0 && m_ThicknessFilterCombo.SelectedItem.ToString().Length > 0 )
         {
            strFilterQuery += ( strFilterQuery.Contains( " WHERE " ) ? " AND " : " WHERE " ) + "[Thickness] = " + m_ThicknessFilterCombo.SelectedItem.ToString();
         }

         _DoInitiateDataGridView( strFilterQuery );

         _DoRestoreDataGridViewPosition( (int)iRowIndex );
      }

      private void m_RemoveDataItemsButton_Click( object sender, EventArgs e )
      {
         m_RemoveDataItemButtonFunction();
      }


      private void SettingsForm_Load( object sender, EventArgs e )
      {
         m_CultureBeforeCalling = Thread.CurrentThread.CurrentCulture;

         Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

         m_ProcessDataGridView.DataSource = m_DataBindingSource;



         // The file path is quoted inside the Jet 4.0 OLE DB connection string.
         m_DbConnectionDatabase = new OleDbConnection( "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + _dbFullPath + "\";" );

         try
         {
            m_DbConnectionDatabase.Open();
         }
         catch( Exception exception )
         {
            // A failed open is shown and leaves the form empty, with nothing to add to. Close still
            // closes the connection.
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop );
            m_AddDataItemButton.Enabled = false;
            return;
         }


         // False means the error message has already been shown, and the rest of the setup is
         // skipped. Without the table there is nothing to add to.
         if( !_DoInitiateDataGridView( "SELECT * FROM [Process Data" + ( _refProcessDataTable.Length > 0 ? " - " + _refProcessDataTable : "" ) + "]" ))
         {
            m_AddDataItemButton.Enabled = false;
            return;
         }



         // The caption moves to Tag, so the button's own painting shows no text and
         // m_AddDataItemButton_Paint draws it beside the arrow.
         m_AddDataItemButton.Tag = m_AddDataItemButton.Text;
         m_AddDataItemButton.Text = "";


         // Needs the open connection; the mapping data feeds only the material tooltip and the
         // change-material menu item.
         _DoLoadMappingTables();


         // The filters start at their all-entries, matching the unfiltered grid loaded above.
         _DoInitiateFilterComboBoxes( null, null, null );


         // Selects the first row, which fills the boxes through the selection handler.
         _DoRestoreDataGridViewPosition( null );



         this.Text += " - [" + _refProcessDataTable + "]";


         // Each coefficient box (the 28 whose column name contains "Parameter ") gets the picture
         // tip. The box name is set as tip text, but the owner-drawn tip shows only the image.
         foreach( DataRelation dataRelation in m_DataRelationShips )
         {
            if( dataRelation.DataColumnName.Contains( "Parameter " ) )
            {
               m_InfoImageToolTip.SetToolTip( dataRelation.RelatedEditBox, dataRelation.RelatedEditBox.Name );
            }
         }
      }

      /// <summary>
      /// Offers to save pending edits without a reload, then closes the connection and restores the
      /// culture saved in Load.
      /// </summary>
      private void SettingsForm_Closed( object sender, FormClosedEventArgs e )
      {
         if( m_UpdateDataItemButton.Enabled && MessageBox.Show( XprJobsModule.Properties.Resources.StaticStrings_AcceptChangesMessage, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk ) == System.Windows.Forms.DialogResult.Yes )
         {
            m_UpdateDatabaseRecordFunction( true );
         }

         // Null only when the form closes before Load has run.
         if( m_DbConnectionDatabase != null )
         {
            m_DbConnectionDatabase.Close();
         }

         Thread.CurrentThread.CurrentCulture = m_CultureBeforeCalling;
      }



      /// <summary>
      /// Reads the two mapping tables under separate error handling, so a missing table does not
      /// lose the other; a failure leaves that field null.
      /// </summary>
      protected void _DoLoadMappingTables()
      {
         string strTableProcessMapping = "SELECT * FROM [Mapping Process]";
         string strTableMaterialMapping = "SELECT * FROM [Mapping Material]";

         try
         {
            OleDbDataAdapter daOleProcessMapping = new OleDbDataAdapter( strTableProcessMapping, m_DbConnectionDatabase );
            OleDbCommandBuilder cbOleProcessMapping = new OleDbCommandBuilder( daOleProcessMapping );

            _tableProcessMapping = new DataTable();
            daOleProcessMapping.Fill( _tableProcessMapping );
         }
         catch( OleDbException )
         {
            _tableProcessMapping = null;
         }

         try
         {
            OleDbDataAdapter daOleMaterialMapping = new OleDbDataAdapter( strTableMaterialMapping, m_DbConnectionDatabase );
            OleDbCommandBuilder cbOleMaterialMapping = new OleDbCommandBuilder( daOleMaterialMapping );

            _tableMaterialMapping = new DataTable();
            daOleMaterialMapping.Fill( _tableMaterialMapping );
         }
         catch( OleDbException )
         {
            _tableMaterialMapping = null;
         }
      }

      /// <summary>
      /// Numbers go to the database as doubles parsed with the invariant culture: "1.5" and "1e-3"
      /// parse, while "1,5" does not and is passed on as the text itself.
      /// </summary>
      private static object _GetNumericParameterValue( string Text )
      {
         double dValue;
         if( double.TryParse( Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue ) ) return dValue;

         return Text;
      }

      /// <summary>
      /// Appends each value as a positional ? parameter, in list order.
      /// </summary>
      private static void _AddParameterValues( OleDbCommand Command, List<object> Values )
      {
         foreach( object value in Values )
         {
            Command.Parameters.AddWithValue( "?", value );
         }
      }

      /// <summary>
      /// Builds the material tooltip. Rows whose ColumnName2 equals Value are collected by their
      /// ColumnName1, quoted and comma-joined below the success heading. Value "T1" with rows (A,
      /// T1), (B, T1), (C, T2) gives the heading, a line break and 'A', 'B'. A null table gives an
      /// empty tip, a null Value the no-mapping-needed text, and no match the unknown-mapping text.
      /// </summary>
      protected string _GetMappingValueFromDataTable( string Value, DataTable DataTable, string ColumnName1, string ColumnName2 )
      {
         if( DataTable == null || DataTable.Rows == null ) return "";

         if( Value == null ) return XprJobsModule.Properties.Resources.StaticStrings_UnnecessaryMapping;

         string strResult = "";

         foreach( DataRow dataRow in DataTable.Rows )
         {
            // A DBNull cell reads as null through as string, so it never matches.
            if( dataRow[ColumnName1] != null && dataRow[ColumnName2] != null && (dataRow[ColumnName2] as string) == Value )
            {
               if( strResult.Length > 0 )
               {
                  strResult += ", ";
               }
               strResult += "'" + dataRow[ColumnName1] + "'";
            }
         }

         if( strResult.Length <= 0 ) return string.Format( XprJobsModule.Properties.Resources.StaticStrings_UnknownMapping, Value );

         return string.Format( XprJobsModule.Properties.Resources.StaticStrings_SuccessfullyMapping, Value ) + "\n" + strResult;
      }


      /// <summary>
      /// Loads SelectQuery into the shared table and rebinds the grid, replacing the adapter with a
      /// new one each time. An OleDbException shows the query and file path and returns false. On
      /// success the selection is cleared and true is returned, leaving the caller to pick a row.
      /// </summary>
      protected bool _DoInitiateDataGridView( string SelectQuery )
      {
         m_ProcessDataGridView.Columns.Clear();

         try
         {
            m_OleDataAdapterProcessData = new OleDbDataAdapter( SelectQuery, m_DbConnectionDatabase );
            OleDbCommandBuilder cbOleParameterTable = new OleDbCommandBuilder( m_OleDataAdapterProcessData );



            // Created only on the first call, so the binding source keeps the same table object.
            if( _tableProcessDataContainer == null ) _tableProcessDataContainer = new DataTable();

            _tableProcessDataContainer.Clear();

            // Sets the table's compare and sort culture to invariant.
            _tableProcessDataContainer.Locale = CultureInfo.InvariantCulture;

            m_OleDataAdapterProcessData.Fill( _tableProcessDataContainer );


            _boolIgnoreChangeRowsSelection = true;

            // Nulling first makes the binding source rebind even though the same table instance is
            // set again; the ignore flag keeps the selection handler quiet meanwhile.
            m_DataBindingSource.DataSource = null;
            m_DataBindingSource.DataSource = _tableProcessDataContainer;
            // Mono's grid builds its columns only when its own DataSource is set, not on the reset.
            m_ProcessDataGridView.DataSource = null;
            m_ProcessDataGridView.DataSource = m_DataBindingSource;

            _boolIgnoreChangeRowsSelection = false;


            m_ProcessDataGridView.AutoResizeColumns( DataGridViewAutoSizeColumnsMode.AllCells );

            foreach( DataGridViewColumn dataGridViewColumn in m_ProcessDataGridView.Columns )
            {
               // Only the header changes; the column name stays "Material", which the cell lookups
               // use.
               if( dataGridViewColumn.HeaderText == "Material" )
               {
                  dataGridViewColumn.HeaderText = "Material type";
               }
               // Columns narrower than 100 pixels after autosizing are fixed at 100.
               if( dataGridViewColumn.Width < 100 )
               {
                  dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                  dataGridViewColumn.Width = 100;
               }
            }
         }
         catch( OleDbException )
         {
            MessageBox.Show( string.Format( XprJobsModule.Properties.Resources.StaticStrings_ExceptionMessage, SelectQuery, _dbFullPath ), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop );
            return false;
         }


         // Nothing stays selected until the caller's restore step picks a row.
         m_ProcessDataGridView.ClearSelection();


         foreach( DataGridViewRow dataGridViewRow in m_ProcessDataGridView.Rows )
         {
            if( dataGridViewRow.Cells == null )
            {
               break;
            }
            // Done on the grid cells after binding, so the boxes and the restore key texts see the
            // all-texts instead of "*".
            if( dataGridViewRow.Cells["Process"] != null && Convert.ToString( dataGridViewRow.Cells["Process"].Value ) == "*" )
            {
               dataGridViewRow.Cells["Process"].Value = _allProcesses;
            }
            if( dataGridViewRow.Cells["Material"] != null && Convert.ToString( dataGridViewRow.Cells["Material"].Value ) == "*" )
            {
               dataGridViewRow.Cells["Material"].Value = _allMaterials;
            }
         }

         return true;
      }


      private void m_AddDataContextMenuItem_Click( object sender, EventArgs e )
      {
         m_AddDataItemButtonFunction();
      }

      /// <summary>
      /// Adds or changes one entry of [Mapping Material]. An identical pair already stored does
      /// nothing; an existing material with another type gets its type updated; a new material is
      /// inserted. Either write refills the mapping table and refreshes the tooltip.
      /// </summary>
      private void m_ChangeMaterialContextMenuItem_Click( object sender, EventArgs e )
      {
         // A mapping table that failed to load stays null, so there is nothing to list or change.
         if( _tableMaterialMapping == null )
         {
            MessageBox.Show( string.Format( XprJobsModule.Properties.Resources.StaticStrings_ExceptionMessage, "SELECT * FROM [Mapping Material]", _dbFullPath ), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop );
            return;
         }

         AddMaterialRecord addMaterialRecord = new AddMaterialRecord( this, _tableMaterialMapping );
         if( addMaterialRecord.ShowDialog() == System.Windows.Forms.DialogResult.Cancel ) return;

         string newMaterialName = addMaterialRecord.m_MaterialNameRecordCombo.Text;
         string newMaterialType = addMaterialRecord.m_MaterialTypeRecordCombo.Text;

         // An empty material name ends without writing.
         if( newMaterialName == null || newMaterialName.Length <= 0 ) return;


         // The exact pair is already stored, so there is nothing to write.
         foreach( DataRow dataRow in _tableMaterialMapping.Rows )
         {
            if( dataRow["Material"] as string == newMaterialName && dataRow["Material type"] as string == newMaterialType )
            {
               return;
            }
         }

         string strSelectionQuery = "SELECT * FROM [Mapping material]";

         foreach( DataRow dataRow in _tableMaterialMapping.Rows )
         {
            if( dataRow["Material"] as string == newMaterialName )
            {
               // Every record of that material gets the new type.
               string strUpdateQuery = "UPDATE [Mapping Material] SET [Material type] = ? WHERE [Material] = ?";
               try
               {
                  using( OleDbDataAdapter oleDataAdapterMaterialMapping = new OleDbDataAdapter() )
                  {
                     oleDataAdapterMaterialMapping.UpdateCommand = new OleDbCommand( strUpdateQuery, m_DbConnectionDatabase );
                     oleDataAdapterMaterialMapping.UpdateCommand.Parameters.AddWithValue( "?", newMaterialType );
                     oleDataAdapterMaterialMapping.UpdateCommand.Parameters.AddWithValue( "?", newMaterialName );
                     oleDataAdapterMaterialMapping.UpdateCommand.ExecuteNonQuery();

                     oleDataAdapterMaterialMapping.SelectCommand = new OleDbCommand( strSelectionQuery, m_DbConnectionDatabase );
                     oleDataAdapterMaterialMapping.SelectCommand.ExecuteNonQuery();

                     // Refilled in place, so the tooltip keeps reading the same table object.
                     _tableMaterialMapping.Clear();

                     oleDataAdapterMaterialMapping.Fill( _tableMaterialMapping );
                  }

                  m_MaterialTypeToolTip.SetToolTip(
                     m_MaterialSelectEdit,
                     _GetMappingValueFromDataTable(
                        m_MaterialSelectEdit.Text == _allMaterials ? null : m_MaterialSelectEdit.Text,
                        _tableMaterialMapping,
                        "Material",
                        "Material type"
                     )
                  );

                  return;
               }
               catch( OleDbException exception )
               {
                  MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                  return;
               }
            }
         }

         string strInsertQuery = "INSERT INTO [Mapping Material] ( [Material], [Material type] ) VALUES ( ?, ? )";

         try
         {
            using( OleDbDataAdapter oleDataAdapterMaterialMapping = new OleDbDataAdapter() )
            {
               // The INSERT runs through the adapter's UpdateCommand property, which here only
               // holds the command.
               oleDataAdapterMaterialMapping.UpdateCommand = new OleDbCommand( strInsertQuery, m_DbConnectionDatabase );
               oleDataAdapterMaterialMapping.UpdateCommand.Parameters.AddWithValue( "?", newMaterialName );
               oleDataAdapterMaterialMapping.UpdateCommand.Parameters.AddWithValue( "?", newMaterialType );
               oleDataAdapterMaterialMapping.UpdateCommand.ExecuteNonQuery();

               oleDataAdapterMaterialMapping.SelectCommand = new OleDbCommand( strSelectionQuery, m_DbConnectionDatabase );
               oleDataAdapterMaterialMapping.SelectCommand.ExecuteNonQuery();

               _tableMaterialMapping.Clear();

               oleDataAdapterMaterialMapping.Fill( _tableMaterialMapping );
            }

            m_MaterialTypeToolTip.SetToolTip(
               m_MaterialSelectEdit,
               _GetMappingValueFromDataTable(
                  m_MaterialSelectEdit.Text == _allMaterials ? null : m_MaterialSelectEdit.Text, 
                  _tableMaterialMapping, 
                  "Material", 
                  "Material type" 
               )
            );
         }
         catch( OleDbException exception )
         {
            MessageBox.Show( exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
         }
      }


      /// <summary>
      /// Multiplies SplitterDistance by the factor of its axis: a vertical splitter at 200 with a
      /// width factor of 1.5 moves to 300, and a horizontal one uses the height factor.
      /// </summary>
      private void ScaleSplitterDistance( SplitContainer sp, SizeF factor )
      {
         if( sp.Orientation == Orientation.Vertical )
         {
            sp.SplitterDistance = (int)Math.Round( sp.SplitterDistance * factor.Width );
         }
         else
         {
            sp.SplitterDistance = (int)Math.Round( sp.SplitterDistance * factor.Height );
         }
      }

      /// <summary>
      /// Walks the direct children of c; each split container found is scaled, and the walk
      /// continues into its Panel1 alone, which reaches the horizontal container nested in the
      /// vertical one.
      /// </summary>
      private void FindSplitContainer( Control c, SizeF factor )
      {
         foreach( Control child in c.Controls )
         {
            if( child is SplitContainer )
            {
               SplitContainer splitContainer = (SplitContainer)child;
               ScaleSplitterDistance( splitContainer, factor ); FindSplitContainer( splitContainer.Panel1, factor );
            }
         }
      }

      /// <summary>
      /// The splitters are scaled before the base scaling of the form runs.
      /// </summary>
      protected override void ScaleControl( SizeF factor, BoundsSpecified specified )
      {
         FindSplitContainer( this, factor );

         base.ScaleControl( factor, specified );
      }


      /// <summary>
      /// Selects one row and enables Remove when a row is left selected. An int is an index, moved
      /// back by one when it is at or past the end. A string is a key text "Process &amp; Material
      /// &amp; 0.000" matched against each row, the last match winning. Anything else, null
      /// included, means index 0. With no rows the index drops to -1 and nothing is selected.
      /// </summary>
      protected void _DoRestoreDataGridViewPosition( object KeywordsOrIndex )
      {
         int iPositionInList = 0;

         if( KeywordsOrIndex is int )
         {
            iPositionInList = Convert.ToInt32( KeywordsOrIndex );
         }
         if( iPositionInList >= m_ProcessDataGridView.Rows.Count )
         {
            iPositionInList--;
         }

         if( KeywordsOrIndex is string )
         {
            foreach( DataGridViewRow dataGridViewRow in m_ProcessDataGridView.Rows )
            {
               try
               {
                  if( dataGridViewRow.Cells == null )
                  {
                     continue;
                  }

                  if(
                     ( dataGridViewRow.Cells["Process"] != null ? Convert.ToString( dataGridViewRow.Cells["Process"].Value ) : "null" ) + " & " +
                     ( dataGridViewRow.Cells["Material"] != null ? Convert.ToString( dataGridViewRow.Cells["Material"].Value ) : "null" ) + " & " +
                     ( dataGridViewRow.Cells["Thickness"] != null ? Convert.ToDouble( dataGridViewRow.Cells["Thickness"].Value ).ToString( "#0.000" ) : null ) == Convert.ToString( KeywordsOrIndex )
                  )
                  {
                     iPositionInList = (int)dataGridViewRow.Index;
                  }
               }
               catch( Exception )
               {
               }
            }
         }

         if( iPositionInList >= 0 )
         {
            m_ProcessDataGridView.Rows[iPositionInList].Selected = true;

            if( m_ProcessDataGridView.Rows[iPositionInList].Cells != null && m_ProcessDataGridView.Rows[iPositionInList].Cells.Count > 0 )
            {
               m_ProcessDataGridView.CurrentCell = m_ProcessDataGridView.Rows[iPositionInList].Cells[0];
            }
         }

         m_RemoveDataItemsButton.Enabled = ( iPositionInList >= 0 );
      }

      /// <summary>
      /// Refills the three filter lists from the loaded table: the all-entry first, then each
      /// distinct value in row order, with "*" folded into the all-entry and thickness as
      /// three-decimal text. Each list then selects the given value if present, else its all-entry.
      /// The ignore flag keeps these changes from reloading the grid.
      /// </summary>
      protected void _DoInitiateFilterComboBoxes( string ProcessToFilter, string MaterialToFilter, string ThicknessToFilter )
      {
         _boolIgnoreChangeCombosSelection = true;

         m_ProcessFilterCombo.Items.Clear();
         m_ProcessFilterCombo.Items.Add( _allProcesses );

         m_MaterialFilterCombo.Items.Clear();
         m_MaterialFilterCombo.Items.Add( _allMaterials );

         m_ThicknessFilterCombo.Items.Clear();
         m_ThicknessFilterCombo.Items.Add( _allThicknesses );

         foreach( DataRow dataRow in _tableProcessDataContainer.Rows )
         {
            if( dataRow.ItemArray == null ) break;

            // A row value that cannot be converted stops the rest of that row's values from being
            // added; other rows continue.
            try
            {
               if( dataRow["Process"] != null )
               {
                  string strValueFilter = Convert.ToString( dataRow["Process"] ) != "*" ? Convert.ToString( dataRow["Process"] ) : _allProcesses;
                  if( !m_ProcessFilterCombo.Items.Contains( strValueFilter ) )
                  {
                     m_ProcessFilterCombo.Items.Add( strValueFilter );
                  }
               }

               if( dataRow["Material"] != null )
               {
                  string strValueFilter = Convert.ToString( dataRow["Material"] ) != "*" ? Convert.ToString( dataRow["Material"] ) : _allMaterials;
                  if( !m_MaterialFilterCombo.Items.Contains( strValueFilter ) )
                  {
                     m_MaterialFilterCombo.Items.Add( strValueFilter );
                  }
               }

               if( dataRow["Thickness"] != null )
               {
                  // Same three-decimal text as _strLastValueOfThicknessFilter holds, so the last
                  // choice can be found again.
                  if( !m_ThicknessFilterCombo.Items.Contains( Convert.ToDouble( dataRow["Thickness"] ).ToString("#0.000") ) )
                  {
                     m_ThicknessFilterCombo.Items.Add( Convert.ToDouble( dataRow["Thickness"] ).ToString( "#0.000" ) );
                  }
               }
            }
            catch( Exception )
            {
            }
         }

         // Index 0 is set first, so a missing value falls back to the all-entry.
         m_ProcessFilterCombo.SelectedIndex = 0;
         if( ProcessToFilter != null && m_ProcessFilterCombo.Items.Contains( ProcessToFilter ) )
         {
            m_ProcessFilterCombo.SelectedItem = ProcessToFilter;
         }

         m_MaterialFilterCombo.SelectedIndex = 0;
         if( MaterialToFilter != null && m_MaterialFilterCombo.Items.Contains( MaterialToFilter ) )
         {
            m_MaterialFilterCombo.SelectedItem = MaterialToFilter;
         }

         m_ThicknessFilterCombo.SelectedIndex = 0;
         if( ThicknessToFilter != null && m_ThicknessFilterCombo.Items.Contains( ThicknessToFilter ) )
         {
            m_ThicknessFilterCombo.SelectedItem = ThicknessToFilter;
         }

         _boolIgnoreChangeCombosSelection = false;
      }
   }


   /// <summary>
   /// One box-to-column link: the text box, the column it reads and writes, and the numeric format
   /// used to show Int32 or Double cells, null for plain text.
   /// </summary>
   public class DataRelation
   {
      public TextBox RelatedEditBox { get; set; }
      public string DataColumnName { get; set; }
      public string DataFormatType { get; set; } // #0.000 (1234.5678 --> 1234.568), #0.0 (1234.5678 --> 1234.6)
   }
}
