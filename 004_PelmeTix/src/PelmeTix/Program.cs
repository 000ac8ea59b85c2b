/*
 * Implements a modal dialog that edits one procedure (command) of the Summary held by the nearest
 * SummaryForm in its owner chain: keyword, description, default and extra processing time, script
 * function, triggered procedures and dependent parameters. A caller sets Owner, may call
 * FillProceduresForm to load an existing ProcedureItem, and then shows the dialog; without that
 * call the dialog builds a new item. Trigger and depend rows live in two list views as display
 * text, and child TriggerProcedureForm and DependsProcedureForm dialogs add or edit those rows. On
 * OK the inputs are validated, a ProcedureItem is rebuilt from the controls and rows, added to or
 * replaced in Summary.Procedures, and exposed through ItemOutcome.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace PelmeTix
{
    public class ProceduresForm : Form
    {
        /// <summary>
        /// Null while adding a procedure and the loaded item while editing; this choice drives both
        /// the keyword-uniqueness check and whether OK adds or replaces the item in
        /// Summary.Procedures.
        /// </summary>
        protected ProcedureItem m_ProcedureItemSource;
        /// <summary>
        /// Set only at the end of a successful OK click, so it stays null when the dialog is
        /// cancelled or validation fails.
        /// </summary>
        protected ProcedureItem m_ProcedureItemDestination;
        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the image list created in InitializeComponent; it is released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components  = null;
        private Button m_CancelButton;
        private Button m_OKButton;
        private TextBox m_RelevanceEdit;
        private TextBox m_KeywordEdit;
        private TextBox m_IdleEdit;
        /// <summary>
        /// Each row has procedure description, keyword, idle time and, when extra time is enabled,
        /// a fourth column; rows added by FillProceduresForm also carry their TriggerItem in Tag.
        /// </summary>
        private ListView m_TriggerListView;
        private ColumnHeader m_DependVariableColumn;
        private ColumnHeader m_DependReferenceColumn;
        private ColumnHeader m_DependDefaultColumn;
        private ColumnHeader m_TriggerNameColumn;
        private ColumnHeader m_TriggerKeywordColumn;
        private ColumnHeader m_TriggerBaseTimeColumn;
        private ColumnHeader m_TriggerExtraTimeColumn;
        private Button m_TriggerAppendButton;
        private Button m_TriggerRemoveButton;
        private Button m_DependRemoveButton;
        private Button m_DependAppendButton;
        /// <summary>
        /// Each row has parameter description, reference and a "type / value prefix" column that
        /// m_OKButton_Click parses back into a DependItem.
        /// </summary>
        private ListView m_DependListView;
        /// <summary>
        /// Item 0 is the "(none)" entry added by InitializeComponent; module names found by
        /// reflection are appended after it.
        /// </summary>
        private ComboBox m_ScriptFunctionComboBox;
        private TextBox m_IdleAmountEdit;
        private TextBox m_AmountEdit;
        private CheckBox m_IdleAmountCheckBox;
        private Label m_AmountEachLabel;
        private Label m_AmountTimesLabel;
        
        /// <summary>
        /// The dialog starts in add mode; FillProceduresForm later switches it to edit mode by
        /// storing the source item.
        /// </summary>
        public ProceduresForm()
        {
            // Create Form members
            this.InitializeComponent();
            // Create types, which depend on class members
            this.m_ProcedureItemSource = null;
        }

        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)  
        {
            // components is created by InitializeComponent, and managed resources are released
            // only when disposing is true.
            if (disposing && this.components != null)  
            {  
                this.components.Dispose(); 
            }  
            base.Dispose(disposing);
        }
  

        /// <summary>
        /// Procedure item created or changed by the dialog
        /// </summary>
        public ProcedureItem ItemOutcome 
        { 
            // Null until OK succeeds, so callers should read it only after ShowDialog returns
            // DialogResult.OK.
            get 
            { 
                return this.m_ProcedureItemDestination; 
            } 
        }

        /// <summary>
        /// Finds the Library of the closest SummaryForm among this form's owners.
        /// </summary>
        protected Library Library
        {
            get
            {
                Form form = this;
                // Walks up the Owner chain one step per pass: for a dialog owned by a form that is
                // in turn owned by a SummaryForm, the second pass returns.
                while(form.Owner != null)
                {
                    if(form.Owner as SummaryForm != null)
                        return (form.Owner as SummaryForm).Library;
                    form = form.Owner; 
                }
                // Null when no owner is a SummaryForm; callers here use the result directly, so
                // the dialog must be owned by that chain before they run.
                return null;
            }
        }

        /// <summary>
        /// Same owner-chain walk as Library, returning the Summary whose parameters and procedures
        /// this dialog reads and updates.
        /// </summary>
        protected Summary Summary
        {
            get
            {
                Form form = this;
                while(form.Owner != null)
                {
                    if(form.Owner as SummaryForm != null)
                        return (form.Owner as SummaryForm).Summary;
                    form = form.Owner; 
                }
                return null;
            }
        }

        /// <summary>
        /// Loads an existing procedure into the controls and switches to edit mode; Owner must
        /// already be set because depends and triggers are resolved through Summary.
        /// </summary>
        public void FillProceduresForm(ProcedureItem procedure)
        {
            // Fill fields
            m_KeywordEdit.Text = (procedure.Keyword != null) ? (procedure.Keyword) : ("");
            m_RelevanceEdit.Text = (procedure.Relevance != null) ? (procedure.Relevance) : ("");
            // Fill depends list
            foreach(DependItem dependItem in procedure.Depends)
            {
                // Depends with a null or empty reference produce no row and are therefore not
                // written back on OK.
                if((dependItem.Reference != null) && (dependItem.Reference.Length > 0))
                {
                    // A reference that no longer names a parameter in the Summary is skipped the
                    // same way.
                    ParameterItem parameter = this.Summary.Parameters[dependItem.Reference];
                    if(parameter != null)
                    {
                        ListViewItem item = new ListViewItem((parameter.Relevance != null) ? (parameter.Relevance) : (""));
                        item.SubItems.Add((parameter.Reference != null) ? (parameter.Reference) : (""));
                        string description = dependItem.TypeAsString;
                        // With an empty type the row gets only two columns; m_OKButton_Click
                        // ignores rows with fewer than three, so such a depend is dropped on save.
                        if((description != null) && (description.Length > 0))
                        {
                            if((dependItem.ValueAsString != null) && (dependItem.ValueAsString.Length > 0))
                            {
                                description += " / " + dependItem.ValueAsString;
                                // The unit prefix table is indexed by the parameter's type and the
                                // current unit, and the prefix is appended only when that entry is
                                // non-empty.
                                if(this.Summary.UnitPrefixes[(int)parameter.Type, (int)Library.Unit].Length > 0)
                                    description += " " + this.Summary.UnitPrefixes[(int)parameter.Type, (int)Library.Unit];
                            }
                            item.SubItems.Add(description);
                        }
                        m_DependListView.Items.Add(item);
                    }
                }
            }
            // Extra-time values are loaded even when the feature is off, so re-enabling the
            // checkbox shows the stored numbers.
            m_IdleEdit.Text = procedure.IdleAsString;
            m_IdleAmountCheckBox.Checked = procedure.IdlePerAmount.Enabled;
            m_AmountEdit.Text = procedure.IdlePerAmount.AmountAsString;
            m_IdleAmountEdit.Text = procedure.IdlePerAmount.IdleAsString;
            // Set directly because assigning Checked raises CheckedChanged only when the value
            // changes; without this the extra-time controls could stay enabled for a procedure
            // that has the feature off.
            m_AmountEachLabel.Enabled = m_AmountTimesLabel.Enabled = m_IdleAmountEdit.Enabled = m_AmountEdit.Enabled = procedure.IdlePerAmount.Enabled;
            // Scan module types and fill script-funcion list 
            foreach(Type Type in  Assembly.GetExecutingAssembly().GetTypes())
            {
                // Each type in this assembly that implements ISingleModule is instantiated by its
                // full name so it can report its name.
                PelmeTix.Interface.ISingleModule module = null;
                // Try to create instance of singe calculation module
                if(Type.GetInterface("PelmeTix.Interface.ISingleModule") != null)
                    module = (PelmeTix.Interface.ISingleModule)Assembly.GetExecutingAssembly().CreateInstance(Type.FullName);
                // Get module name
                string moduleName = null;
                // A module whose Name call returns false is left out of the list.
                if((module != null) && !module.Name(out moduleName))
                    moduleName = null;
                // Add legal names into script-functions list
                if(moduleName != null)
                    m_ScriptFunctionComboBox.Items.Add((object)moduleName);
            }
            // Set current script function name
            if(procedure.ScriptFunction == null)
                m_ScriptFunctionComboBox.SelectedIndex = 0;
            else
                m_ScriptFunctionComboBox.Text = procedure.ScriptFunction.Trim();
            // Check script function is in list
            if(m_ScriptFunctionComboBox.SelectedIndex < 0)
            {
                // With a DropDownList combo, setting Text to a name not in the list leaves
                // SelectedIndex at -1, so the user is warned and the selection falls back to
                // "(none)".
                MessageBox.Show(PelmeTix.Properties.Resources.WrongProcedureScriptFunction, PelmeTix.Properties.Resources.Procedure, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_ScriptFunctionComboBox.SelectedIndex = 0;
            }
            // Fill triggered procedures list
            foreach(TriggerItem trigger in procedure.Triggers)
            {
                // Triggers pointing to a keyword without a procedure, or to one with no
                // description, get no row and are dropped on save.
                if((trigger.Keyword != null) && (this.Summary.Procedures[trigger.Keyword] != null) && (this.Summary.Procedures[trigger.Keyword].Relevance != null))
                {
                    ListViewItem item = new ListViewItem(this.Summary.Procedures[trigger.Keyword].Relevance);
                    item.SubItems.Add(trigger.Keyword);
                    item.SubItems.Add(trigger.IdleAsString);
                    // The extra-time column reads as "idle each amount times", built from the
                    // captions of the two amount labels.
                    if(trigger.IdlePerAmount.Enabled)
                        item.SubItems.Add(trigger.IdlePerAmount.IdleAsString+" "+m_AmountEachLabel.Text+" "+trigger.IdlePerAmount.AmountAsString+" "+m_AmountTimesLabel.Text);
                    // Keeping the TriggerItem lets OK reuse it, so idle settings not shown as
                    // editable columns survive the round trip.
                    item.Tag = (object)trigger;
                    m_TriggerListView.Items.Add(item);
                }
            }
            // Save pointer to source data item
            this.m_ProcedureItemSource = procedure;
       }        
        
        /// <summary>
        /// Lists are enabled only when they have rows, and each remove button only when its list
        /// has a selection.
        /// </summary>
        protected void UpdateListViewStates()
        {
            m_TriggerListView.Enabled = (m_TriggerListView.Items.Count > 0);
            m_TriggerRemoveButton.Enabled = (m_TriggerListView.SelectedItems.Count > 0);
            m_DependListView.Enabled = (m_DependListView.Items.Count > 0);
            m_DependRemoveButton.Enabled = (m_DependListView.SelectedItems.Count > 0);
        }

        #region Event handlers

        /// <summary>
        /// Validates the inputs, rebuilds the procedure from the controls and list rows, then adds
        /// it to or replaces it in Summary.Procedures; any failed check shows a message and returns
        /// with the dialog still open.
        /// </summary>
        private void m_OKButton_Click(object sender, EventArgs e)
        {
            // Check keyword
            if(m_KeywordEdit.Text.Length <= 0)
            {
                MessageBox.Show(PelmeTix.Properties.Resources.EmptyProcedureKeyword, PelmeTix.Properties.Resources.Procedure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Check keyword is free, and is being edited or adding
            if(this.Summary.Procedures[m_KeywordEdit.Text.ToUpper()] != null) 
            {
                // A keyword already in use is rejected in add mode.
                if(this.m_ProcedureItemSource == null)
                {
                    MessageBox.Show(PelmeTix.Properties.Resources.WrongProcedureKeyword, PelmeTix.Properties.Resources.Procedure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if(this.m_ProcedureItemSource.Keyword != m_KeywordEdit.Text.ToUpper())
                {
                    // In edit mode it is rejected only if it belongs to another procedure; editing
                    // "RUN" and typing "run" upper-cases to "RUN", equals the source keyword and
                    // passes.
                    MessageBox.Show(PelmeTix.Properties.Resources.WrongProcedureKeyword, PelmeTix.Properties.Resources.Procedure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Check time
            double time = 0.0;
            // The parsed values are discarded, and the original strings are stored. The extra-time
            // fields are checked only when the checkbox is set.
            if(!double.TryParse(m_IdleEdit.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out time))
            {
                MessageBox.Show(PelmeTix.Properties.Resources.WrongProcedureIdle, PelmeTix.Properties.Resources.Procedure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The extra-time fields are read only while the checkbox is set, so stale text in
            // disabled fields never blocks saving.
            if(m_IdleAmountCheckBox.Checked && !double.TryParse(m_IdleAmountEdit.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out time))
            {
                MessageBox.Show(PelmeTix.Properties.Resources.WrongProcedureIdlePerAmount, PelmeTix.Properties.Resources.Procedure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int amount = 0;
            // NumberStyles.Number allows thousands separators and a decimal point, so "1,000"
            // gives 1000 and "2.0" gives 2, while "2.5" fails.
            if(m_IdleAmountCheckBox.Checked && !int.TryParse(m_AmountEdit.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out amount))
            {
                MessageBox.Show(PelmeTix.Properties.Resources.WrongProcedureIdlePerAmount, PelmeTix.Properties.Resources.Procedure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult makes the modal dialog close once this handler returns; the
            // remaining steps still run first.
            this.DialogResult =  DialogResult.OK;
            // Create new instance
            ProcedureItem procedureInstance = (this.m_ProcedureItemSource != null) ? (new ProcedureItem(this.m_ProcedureItemSource)) : (new ProcedureItem());
            // Set values
            procedureInstance.ScriptFunction = null;
            // Index 0 is "(none)", which is stored as a null script function.
            if(m_ScriptFunctionComboBox.SelectedIndex > 0)
                procedureInstance.ScriptFunction = m_ScriptFunctionComboBox.Text;
            // Keywords are stored upper-case, matching the upper-cased lookups in the uniqueness
            // check above.
            procedureInstance.Keyword = m_KeywordEdit.Text.ToUpper();
            procedureInstance.Relevance = m_RelevanceEdit.Text;
            procedureInstance.IdleAsString = m_IdleEdit.Text;
            procedureInstance.IdlePerAmount.Enabled = m_IdleAmountCheckBox.Checked;
            procedureInstance.IdlePerAmount.IdleAsString = m_IdleAmountEdit.Text;
            procedureInstance.IdlePerAmount.AmountAsString = m_AmountEdit.Text;
            // The description is stored both under the empty key and under the current library
            // language, in one chained assignment.
            procedureInstance.Relevances[String.Empty] = procedureInstance.Relevances[this.Library.Language] = procedureInstance.Relevance;
            // Depends are rebuilt entirely from the list rows, so rows removed in the dialog
            // disappear from the saved item.
            procedureInstance.Depends.Clear();
            foreach(ListViewItem item in m_DependListView.Items)
            {
                // Rows with fewer than three columns, such as those with an empty type, are
                // skipped.
                if(item.SubItems.Count >= 3)
                {
                    // Rebuilds the depend from the column text that FillProceduresForm composes as
                    // "type / value prefix". For example, "T / 2.5 k" splits into "T" and "2.5 k",
                    // and the value is then cut at the first space to give "2.5"; a text value,
                    // which has no prefix, is kept whole. A default that itself contains " / "
                    // would split into more parts, and only the first two are read.
                    string[] description = item.SubItems[2].Text.Split(new string[] {" / "}, StringSplitOptions.RemoveEmptyEntries);
                    DependItem depend = new DependItem();
                    if(description.Length > 0)
                        depend.TypeAsString = description[0].Trim();
                    // Column 1 holds the parameter reference, upper-cased to match how it is
                    // looked up in Summary.Parameters.
                    depend.Reference = item.SubItems[1].Text.ToUpper();
                    if(description.Length > 1)
                    {
                        string valueString = description[1].Trim();
                        // IndexOf must be greater than zero, so a value starting with a space is
                        // not cut.
                        if(description[1].IndexOf(" ") > 0)
                            valueString = description[1].Substring(0, description[1].IndexOf(" ")).Trim();
                        // An unknown reference keeps the depend but leaves its Value unset.
                        if(this.Summary.Parameters[depend.Reference] != null)
                        {
                            switch(this.Summary.Parameters[depend.Reference].Type)
                            {
                                // String values use the whole trimmed text after " / ", without
                                // cutting at the first space.
                                case ParameterEnum.StringValue:
                                depend.Value = description[1].Trim();
                                break;
                                case ParameterEnum.NumberValue:
                                // For number parameters a value that does not parse as an integer,
                                // for example "2.5", leaves Value unset.
                                int intValve = 0;
                                if(int.TryParse(valueString, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out intValve))
                                    depend.Value = intValve;
                                break;
                                // Every other parameter type is parsed as a double with invariant
                                // culture.
                                default:
                                double doubleValue = 0;
                                if(double.TryParse(valueString, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out doubleValue))
                                    depend.Value = doubleValue;
                                break;
                            }
                        }
                    }
                    procedureInstance.Depends.Add(depend);
                }
            }
            // Triggers are rebuilt from the rows in their current order.
            procedureInstance.Triggers.Clear();
            foreach(ListViewItem item in m_TriggerListView.Items)
            {
                if(item.SubItems.Count >= 3)
                {
                    TriggerItem trigger = new TriggerItem();
                    // A row carrying a TriggerItem reuses that same instance, so its keyword is
                    // set on the object already referenced by the row.
                    if(item.Tag != null)
                        trigger = item.Tag as TriggerItem;
                    // Only the keyword is taken from the row text; the idle settings come from the
                    // TriggerItem itself.
                    trigger.Keyword = item.SubItems[1].Text.ToUpper().Trim();
                    procedureInstance.Triggers.Add(trigger);
                }
            }
            // Add/re-place into list
            if(this.m_ProcedureItemSource == null)
                this.Summary.Procedures.Add(procedureInstance);
            else
                this.Summary.Procedures.Replace(this.m_ProcedureItemSource, procedureInstance); 
            // Save pointer to destination data item
            m_ProcedureItemDestination = procedureInstance;
        }

        /// <summary>
        /// Shared by both list views so that selection changes refresh the remove buttons.
        /// </summary>
        private void m_ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateListViewStates();
        }

        /// <summary>
        /// Opens a TriggerProcedureForm owned by this dialog and appends the row it returns.
        /// </summary>
        private void m_TriggerAppendButton_Click(object sender, EventArgs e)
        {
            // Create form
            TriggerProcedureForm procedureForm = new TriggerProcedureForm();
            // Define properrties
            procedureForm.Owner = this;
            // The child receives the current keyword and description joined as "keyword /
            // description".
            procedureForm.FillTriggerProcedureForm(m_KeywordEdit.Text+" / "+m_RelevanceEdit.Text);
            // Tag passes the target list view and a null row, unlike in the double-click handler,
            // where the second element is the selected row.
            procedureForm.Tag = (object)(new object[]{(object)m_TriggerListView, (object)null});
            // Show dialog and update summary
            if(procedureForm.ShowDialog(this) != DialogResult.OK)
            {
                // The child form is disposed on both the cancel and OK paths because ShowDialog
                // does not dispose it.
                procedureForm.Dispose();
                return;
            }
            // Update tag
            procedureForm.Tag = (object)this.m_TriggerListView;
            // Append names into listview
            m_TriggerListView.Items.Add(procedureForm.ItemOutcome);
            // Dispose procedure 
            procedureForm.Dispose();
            // Update list views and buttons
            this.UpdateListViewStates();
        }

        /// <summary>
        /// Edits the selected trigger row through a TriggerProcedureForm and copies the returned
        /// columns back into it.
        /// </summary>
        private void m_TriggerListView_DoubleClick(object sender, EventArgs e)
        {
            if(m_TriggerListView.Items.Count <= 0)
                return;
            // MultiSelect is off, so this requires exactly one selected row.
            if(m_TriggerListView.SelectedItems.Count != 1)
                return;
            // Create form
            TriggerProcedureForm procedureForm = new TriggerProcedureForm();
            // Define properrties
            procedureForm.Owner = this;
            procedureForm.FillTriggerProcedureForm(m_KeywordEdit.Text+" / "+m_RelevanceEdit.Text);
            // The selected row is passed so the child can show the trigger being edited.
            procedureForm.Tag = (object)(new object[]{(object)m_TriggerListView, (object)m_TriggerListView.SelectedItems[0]});
            // Show dialog and update summary
            if(procedureForm.ShowDialog(this) != DialogResult.OK)
            {
                procedureForm.Dispose();
                return;
            }
            // Edit value in  items
            if(m_TriggerListView.SelectedItems[0].SubItems.Count >= 3)
            {
                // Columns 0 to 2 are overwritten only when the existing row has at least three.
                m_TriggerListView.SelectedItems[0].Text = procedureForm.ItemOutcome.Text;
                m_TriggerListView.SelectedItems[0].SubItems[1].Text = procedureForm.ItemOutcome.SubItems[1].Text;
                m_TriggerListView.SelectedItems[0].SubItems[2].Text = procedureForm.ItemOutcome.SubItems[2].Text;
                // Reconciles the optional extra-time column: a row with three columns gains a
                // fourth when the outcome has four, loses its last column when the outcome has
                // three, and otherwise has it overwritten.
                if((m_TriggerListView.SelectedItems[0].SubItems.Count >= 4) || (procedureForm.ItemOutcome.SubItems.Count >= 4))
                {
                    if(m_TriggerListView.SelectedItems[0].SubItems.Count < procedureForm.ItemOutcome.SubItems.Count)
                        m_TriggerListView.SelectedItems[0].SubItems.Add(procedureForm.ItemOutcome.SubItems[3].Text);
                    else if(m_TriggerListView.SelectedItems[0].SubItems.Count > procedureForm.ItemOutcome.SubItems.Count)
                        m_TriggerListView.SelectedItems[0].SubItems.RemoveAt(m_TriggerListView.SelectedItems[0].SubItems.Count-1);
                    else
                        m_TriggerListView.SelectedItems[0].SubItems[3].Text = procedureForm.ItemOutcome.SubItems[3].Text;
                }
                // The Tag is replaced too, because OK reads the TriggerItem from it when
                // rebuilding triggers.
                m_TriggerListView.SelectedItems[0].Tag = procedureForm.ItemOutcome.Tag;
            }
            // Dispose procedure 
            procedureForm.Dispose();
       }

        /// <summary>
        /// Spreads the usable width, minus a vertical scrollbar, as 2/5, 1/5, 1/5 and 1/5 over the
        /// four columns.
        /// </summary>
        private void m_TriggerListView_SizeChanged(object sender, EventArgs e)
        {
            // For example, a client width of 602 with a 17-pixel scrollbar leaves 585, giving 234,
            // 117, 117 and 117 with integer division.
            int width = m_TriggerListView.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            m_TriggerNameColumn.Width = 2*width/5;
            m_TriggerKeywordColumn.Width = width/5;
            m_TriggerBaseTimeColumn.Width = width/5;
            m_TriggerExtraTimeColumn.Width = width/5;
            m_TriggerListView.Update();
        }

        /// <summary>
        /// Removes the single selected trigger row; the trigger disappears from the procedure only
        /// when OK rebuilds the list.
        /// </summary>
        private void m_TriggerRemoveButton_Click(object sender, EventArgs e)
        {
            if(m_TriggerListView.Items.Count <= 0)
                return;
            if(m_TriggerListView.SelectedItems.Count != 1)
                return;
            m_TriggerListView.SelectedItems[0].Remove();
        }

        private void m_IdleAmountCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the amount labels and fields together with the checkbox, matching the state
            // FillProceduresForm sets on load.
            m_AmountEachLabel.Enabled = m_AmountTimesLabel.Enabled = m_IdleAmountEdit.Enabled = m_AmountEdit.Enabled = m_IdleAmountCheckBox.Checked;
        }

        /// <summary>
        /// Opens a DependsProcedureForm owned by this dialog and appends the row it returns, which
        /// OK later parses.
        /// </summary>
        private void m_DependAppendButton_Click(object sender, EventArgs e)
        {
            // Create form
            DependsProcedureForm procedureForm = new DependsProcedureForm();
            // Define properrties
            procedureForm.Owner = this;
            procedureForm.FillDependsProcedureForm(m_KeywordEdit.Text+" / "+m_RelevanceEdit.Text);
            // A null second element marks a new row, as with the trigger append handler.
            procedureForm.Tag = (object)(new object[]{(object)m_DependListView, (object)null});
            // Show dialog and update summary
            if(procedureForm.ShowDialog(this) != DialogResult.OK)
            {
                procedureForm.Dispose();
                return;
            }
            // Append item into listview
            m_DependListView.Items.Add(procedureForm.ItemOutcome);
            // Dispose procedure 
            procedureForm.Dispose();
            // Update list views and buttons
            this.UpdateListViewStates();
        }

        /// <summary>
        /// Edits the selected depend row through a DependsProcedureForm; only the three text
        /// columns are copied back, since depends are rebuilt from text alone.
        /// </summary>
        private void m_DependListView_DoubleClick(object sender, EventArgs e)
        {
            if(m_DependListView.Items.Count <= 0)
                return;
            if(m_DependListView.SelectedItems.Count != 1)
                return;
            // Create form
            DependsProcedureForm procedureForm = new DependsProcedureForm();
            // Define properrties
            procedureForm.Owner = this;
            procedureForm.FillDependsProcedureForm(m_KeywordEdit.Text+" / "+m_RelevanceEdit.Text);
            // The selected row is passed so the child can load its current values.
            procedureForm.Tag = (object)(new object[]{(object)m_DependListView, (object)m_DependListView.SelectedItems[0]});
            // Show dialog and update summary
            if(procedureForm.ShowDialog(this) != DialogResult.OK)
            {
                procedureForm.Dispose();
                return;
            }
            // Edit item
            if(m_DependListView.SelectedItems[0].SubItems.Count >= 3)
            {
                m_DependListView.SelectedItems[0].Text = procedureForm.ItemOutcome.Text;
                m_DependListView.SelectedItems[0].SubItems[1].Text = procedureForm.ItemOutcome.SubItems[1].Text;
                m_DependListView.SelectedItems[0].SubItems[2].Text = procedureForm.ItemOutcome.SubItems[2].Text;
            }
            // Dispose procedure 
            procedureForm.Dispose();
        }

        /// <summary>
        /// Divides the usable width as 2/5, 2/5 and 1/5; 585 pixels give 234, 234 and 117.
        /// </summary>
        private void m_DependListView_SizeChanged(object sender, EventArgs e)
        {
            int width = m_DependListView.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            m_DependVariableColumn.Width = 2*width/5;
            m_DependReferenceColumn.Width = 2*width/5;
            m_DependDefaultColumn.Width = width/5;
            m_DependListView.Update();
        }

        /// <summary>
        /// Removes the single selected depend row; the saved item changes only when OK rebuilds the
        /// depends.
        /// </summary>
        private void m_DependRemoveButton_Click(object sender, EventArgs e)
        {
            if(m_DependListView.Items.Count <= 0)
                return;
            if(m_DependListView.SelectedItems.Count != 1)
                return;
            m_DependListView.SelectedItems[0].Remove();
        }

        /// <summary>
        /// Runs when the dialog is shown, after InitializeComponent has created the buttons and
        /// lists.
        /// </summary>
        private void ProceduresForm_Load(object sender, EventArgs e)
        {
            // Adjust buttons' size
            SummaryForm.ScaleButtonImage(m_DependAppendButton);
            // Each of the four image buttons is scaled by the same SummaryForm helper, and the
            // list and button states are set once before the user acts.
            SummaryForm.ScaleButtonImage(m_DependRemoveButton);
            SummaryForm.ScaleButtonImage(m_TriggerAppendButton);
            SummaryForm.ScaleButtonImage(m_TriggerRemoveButton);
           // Update list views and buttons
            this.UpdateListViewStates();
        }

        #endregion

        /// <summary>
        /// Required metod for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label m_KeywordLabel;
            System.Windows.Forms.Label m_RelevanceLabel;
            System.Windows.Forms.Label m_DependLabel;
            System.Windows.Forms.Label m_IdleLabel;
            System.Windows.Forms.Label m_TriggerLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::PelmeTix.ProceduresForm));
            System.Windows.Forms.ImageList m_TriggerImages;
            System.Windows.Forms.Label m_ScriptFunctionLabel;
            this.m_TriggerNameColumn = new System.Windows.Forms.ColumnHeader();
            this.m_TriggerKeywordColumn = new System.Windows.Forms.ColumnHeader();
            this.m_DependReferenceColumn = new System.Windows.Forms.ColumnHeader();
            this.m_DependVariableColumn = new System.Windows.Forms.ColumnHeader();
            this.m_TriggerBaseTimeColumn = new System.Windows.Forms.ColumnHeader();
            this.m_DependDefaultColumn = new System.Windows.Forms.ColumnHeader();
            this.m_TriggerExtraTimeColumn = new System.Windows.Forms.ColumnHeader();
            this.m_AmountEachLabel = new System.Windows.Forms.Label();
            this.m_AmountTimesLabel = new System.Windows.Forms.Label();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_RelevanceEdit = new System.Windows.Forms.TextBox();
            this.m_KeywordEdit = new System.Windows.Forms.TextBox();
            this.m_IdleEdit = new System.Windows.Forms.TextBox();
            this.m_TriggerListView = new System.Windows.Forms.ListView();
            this.m_TriggerAppendButton = new System.Windows.Forms.Button();
            this.m_TriggerRemoveButton = new System.Windows.Forms.Button();
            this.m_DependRemoveButton = new System.Windows.Forms.Button();
            this.m_DependAppendButton = new System.Windows.Forms.Button();
            this.m_DependListView = new System.Windows.Forms.ListView();
            this.m_ScriptFunctionComboBox = new System.Windows.Forms.ComboBox();
            this.m_IdleAmountEdit = new System.Windows.Forms.TextBox();
            this.m_AmountEdit = new System.Windows.Forms.TextBox();
            this.m_IdleAmountCheckBox = new System.Windows.Forms.CheckBox();
            m_KeywordLabel = new System.Windows.Forms.Label();
            m_RelevanceLabel = new System.Windows.Forms.Label();
            m_DependLabel = new System.Windows.Forms.Label();
            m_IdleLabel = new System.Windows.Forms.Label();
            m_TriggerLabel = new System.Windows.Forms.Label();
            m_TriggerImages = new System.Windows.Forms.ImageList(this.components);
            m_ScriptFunctionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_KeywordLabel
            // 
            m_KeywordLabel.Location = new System.Drawing.Point(12, 16);
            m_KeywordLabel.Name = "m_KeywordLabel";
            m_KeywordLabel.Size = new System.Drawing.Size(167, 14);
            m_KeywordLabel.TabIndex = 0;
            m_KeywordLabel.Text = "Keyword:";
            // 
            // m_RelevanceLabel
            // 
            m_RelevanceLabel.Location = new System.Drawing.Point(12, 133);
            m_RelevanceLabel.Name = "m_RelevanceLabel";
            m_RelevanceLabel.Size = new System.Drawing.Size(167, 14);
            m_RelevanceLabel.TabIndex = 0;
            m_RelevanceLabel.Text = "Description:";
            // 
            // m_DependLabel
            // 
            m_DependLabel.Location = new System.Drawing.Point(15, 333);
            m_DependLabel.Name = "m_DependLabel";
            m_DependLabel.Size = new System.Drawing.Size(285, 13);
            m_DependLabel.TabIndex = 0;
            m_DependLabel.Text = "Parameters to update/assign if command executed:";
            // 
            // m_IdleLabel
            // 
            m_IdleLabel.Location = new System.Drawing.Point(12, 47);
            m_IdleLabel.Name = "m_IdleLabel";
            m_IdleLabel.Size = new System.Drawing.Size(167, 14);
            m_IdleLabel.TabIndex = 0;
            m_IdleLabel.Text = "Processing time by default, sec:";
            // 
            // m_TriggerLabel
            // 
            m_TriggerLabel.Location = new System.Drawing.Point(15, 203);
            m_TriggerLabel.Name = "m_TriggerLabel";
            m_TriggerLabel.Size = new System.Drawing.Size(285, 13);
            m_TriggerLabel.TabIndex = 0;
            m_TriggerLabel.Text = "Trigger processing:";
            // 
            // m_TriggerImages
            // 
            m_TriggerImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ButtonImages.ImageStream")));
            m_TriggerImages.TransparentColor = System.Drawing.Color.Transparent;
            m_TriggerImages.Images.SetKeyName(0, "plus16x16.png");
            m_TriggerImages.Images.SetKeyName(1, "plus24x24.png");
            m_TriggerImages.Images.SetKeyName(2, "plus32x32.png");
            m_TriggerImages.Images.SetKeyName(3, "minus16x16.png");
            m_TriggerImages.Images.SetKeyName(4, "minus24x24.png");
            m_TriggerImages.Images.SetKeyName(5, "minus32x32.png");
            // 
            // m_ScriptFunctionLabel
            // 
            m_ScriptFunctionLabel.Location = new System.Drawing.Point(12, 166);
            m_ScriptFunctionLabel.Name = "m_ScriptFunctionLabel";
            m_ScriptFunctionLabel.Size = new System.Drawing.Size(167, 14);
            m_ScriptFunctionLabel.TabIndex = 0;
            m_ScriptFunctionLabel.Text = "Related script function:";
            // 
            // m_TriggerNameColumn
            // 
            this.m_TriggerNameColumn.Text = "Trigger";
            this.m_TriggerNameColumn.Width = 200;
            // 
            // m_TriggerKeywordColumn
            // 
            this.m_TriggerKeywordColumn.Text = "Keyword";
            this.m_TriggerKeywordColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TriggerKeywordColumn.Width = 100;
            // 
            // m_DependReferenceColumn
            // 
            this.m_DependReferenceColumn.Text = "Reference";
            this.m_DependReferenceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_DependReferenceColumn.Width = 220;
            // 
            // m_DependVariableColumn
            // 
            this.m_DependVariableColumn.Text = "Variable";
            this.m_DependVariableColumn.Width = 200;
            // 
            // m_TriggerBaseTimeColumn
            // 
            this.m_TriggerBaseTimeColumn.Text = "Processing Time, sec";
            this.m_TriggerBaseTimeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TriggerBaseTimeColumn.Width = 120;
            // 
            // m_DependDefaultColumn
            // 
            this.m_DependDefaultColumn.Text = "Type / Default";
            this.m_DependDefaultColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_DependDefaultColumn.Width = 140;
            // 
            // m_TriggerExtraTimeColumn
            // 
            this.m_TriggerExtraTimeColumn.Text = "Extra Time, sec.";
            this.m_TriggerExtraTimeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TriggerExtraTimeColumn.Width = 140;
            // 
            // m_AmountEachLabel
            // 
            this.m_AmountEachLabel.Location = new System.Drawing.Point(183, 102);
            this.m_AmountEachLabel.Name = "m_AmountEachLabel";
            this.m_AmountEachLabel.Size = new System.Drawing.Size(70, 17);
            this.m_AmountEachLabel.TabIndex = 0;
            this.m_AmountEachLabel.Text = "each";
            this.m_AmountEachLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_AmountTimesLabel
            // 
            this.m_AmountTimesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_AmountTimesLabel.Location = new System.Drawing.Point(481, 103);
            this.m_AmountTimesLabel.Name = "m_AmountTimesLabel";
            this.m_AmountTimesLabel.Size = new System.Drawing.Size(119, 17);
            this.m_AmountTimesLabel.TabIndex = 0;
            this.m_AmountTimesLabel.Text = "times";
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(522, 38);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(78, 23);
            this.m_CancelButton.TabIndex = 1;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // m_OKButton
            // 
            this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_OKButton.Location = new System.Drawing.Point(522, 10);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(78, 23);
            this.m_OKButton.TabIndex = 2;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
            // 
            // m_RelevanceEdit
            // 
            this.m_RelevanceEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_RelevanceEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_RelevanceEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_RelevanceEdit.Location = new System.Drawing.Point(185, 131);
            this.m_RelevanceEdit.Name = "m_RelevanceEdit";
            this.m_RelevanceEdit.Size = new System.Drawing.Size(415, 20);
            this.m_RelevanceEdit.TabIndex = 8;
            // 
            // m_KeywordEdit
            // 
            this.m_KeywordEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_KeywordEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_KeywordEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_KeywordEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_KeywordEdit.Location = new System.Drawing.Point(185, 14);
            this.m_KeywordEdit.Name = "m_KeywordEdit";
            this.m_KeywordEdit.Size = new System.Drawing.Size(291, 20);
            this.m_KeywordEdit.TabIndex = 3;
            // 
            // m_IdleEdit
            // 
            this.m_IdleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_IdleEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_IdleEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_IdleEdit.Location = new System.Drawing.Point(185, 45);
            this.m_IdleEdit.Name = "m_IdleEdit";
            this.m_IdleEdit.Size = new System.Drawing.Size(291, 20);
            this.m_IdleEdit.TabIndex = 4;
            // 
            // m_TriggerListView
            // 
            this.m_TriggerListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TriggerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_TriggerNameColumn,
            this.m_TriggerKeywordColumn,
            this.m_TriggerBaseTimeColumn,
            this.m_TriggerExtraTimeColumn});
            this.m_TriggerListView.FullRowSelect = true;
            this.m_TriggerListView.GridLines = true;
            this.m_TriggerListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_TriggerListView.HideSelection = false;
            this.m_TriggerListView.Location = new System.Drawing.Point(15, 219);
            this.m_TriggerListView.MultiSelect = false;
            this.m_TriggerListView.Name = "m_TriggerListView";
            this.m_TriggerListView.RightToLeftLayout = true;
            this.m_TriggerListView.ShowGroups = false;
            this.m_TriggerListView.Size = new System.Drawing.Size(585, 100);
            this.m_TriggerListView.TabIndex = 10;
            this.m_TriggerListView.UseCompatibleStateImageBehavior = false;
            this.m_TriggerListView.View = System.Windows.Forms.View.Details;
            this.m_TriggerListView.SelectedIndexChanged += new System.EventHandler(this.m_ListView_SelectedIndexChanged);
            this.m_TriggerListView.SizeChanged += new System.EventHandler(this.m_TriggerListView_SizeChanged);
            this.m_TriggerListView.DoubleClick += new System.EventHandler(this.m_TriggerListView_DoubleClick);
            // 
            // m_TriggerAppendButton
            // 
            this.m_TriggerAppendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TriggerAppendButton.BackColor = System.Drawing.SystemColors.Control;
            this.m_TriggerAppendButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.m_TriggerAppendButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.m_TriggerAppendButton.FlatAppearance.BorderSize = 0;
            this.m_TriggerAppendButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.m_TriggerAppendButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.m_TriggerAppendButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TriggerAppendButton.ImageKey = "plus32x32.png";
            this.m_TriggerAppendButton.ImageList = m_TriggerImages;
            this.m_TriggerAppendButton.Location = new System.Drawing.Point(532, 195);
            this.m_TriggerAppendButton.Name = "m_TriggerAppendButton";
            this.m_TriggerAppendButton.Size = new System.Drawing.Size(32, 24);
            this.m_TriggerAppendButton.TabIndex = 11;
            this.m_TriggerAppendButton.UseVisualStyleBackColor = false;
            this.m_TriggerAppendButton.Click += new System.EventHandler(this.m_TriggerAppendButton_Click);
            // 
            // m_TriggerRemoveButton
            // 
            this.m_TriggerRemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TriggerRemoveButton.BackColor = System.Drawing.SystemColors.Control;
            this.m_TriggerRemoveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_TriggerRemoveButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.m_TriggerRemoveButton.FlatAppearance.BorderSize = 0;
            this.m_TriggerRemoveButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.m_TriggerRemoveButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.m_TriggerRemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TriggerRemoveButton.ImageKey = "minus16x16.png";
            this.m_TriggerRemoveButton.ImageList = m_TriggerImages;
            this.m_TriggerRemoveButton.Location = new System.Drawing.Point(568, 195);
            this.m_TriggerRemoveButton.Name = "m_TriggerRemoveButton";
            this.m_TriggerRemoveButton.Size = new System.Drawing.Size(32, 24);
            this.m_TriggerRemoveButton.TabIndex = 12;
            this.m_TriggerRemoveButton.UseVisualStyleBackColor = false;
            this.m_TriggerRemoveButton.Click += new System.EventHandler(this.m_TriggerRemoveButton_Click);
            // 
            // m_DependRemoveButton
            // 
            this.m_DependRemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_DependRemoveButton.BackColor = System.Drawing.SystemColors.Control;
            this.m_DependRemoveButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.m_DependRemoveButton.FlatAppearance.BorderSize = 0;
            this.m_DependRemoveButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.m_DependRemoveButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.m_DependRemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_DependRemoveButton.ImageKey = "minus16x16.png";
            this.m_DependRemoveButton.ImageList = m_TriggerImages;
            this.m_DependRemoveButton.Location = new System.Drawing.Point(568, 325);
            this.m_DependRemoveButton.Name = "m_DependRemoveButton";
            this.m_DependRemoveButton.Size = new System.Drawing.Size(32, 24);
            this.m_DependRemoveButton.TabIndex = 15;
            this.m_DependRemoveButton.UseVisualStyleBackColor = false;
            this.m_DependRemoveButton.Click += new System.EventHandler(this.m_DependRemoveButton_Click);
            // 
            // m_DependAppendButton
            // 
            this.m_DependAppendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_DependAppendButton.BackColor = System.Drawing.SystemColors.Control;
            this.m_DependAppendButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.m_DependAppendButton.FlatAppearance.BorderSize = 0;
            this.m_DependAppendButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.m_DependAppendButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.m_DependAppendButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_DependAppendButton.ImageKey = "plus16x16.png";
            this.m_DependAppendButton.ImageList = m_TriggerImages;
            this.m_DependAppendButton.Location = new System.Drawing.Point(532, 325);
            this.m_DependAppendButton.Name = "m_DependAppendButton";
            this.m_DependAppendButton.Size = new System.Drawing.Size(32, 24);
            this.m_DependAppendButton.TabIndex = 14;
            this.m_DependAppendButton.UseVisualStyleBackColor = false;
            this.m_DependAppendButton.Click += new System.EventHandler(this.m_DependAppendButton_Click);
            // 
            // m_DependListView
            // 
            this.m_DependListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_DependListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_DependVariableColumn,
            this.m_DependReferenceColumn,
            this.m_DependDefaultColumn});
            this.m_DependListView.FullRowSelect = true;
            this.m_DependListView.GridLines = true;
            this.m_DependListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_DependListView.HideSelection = false;
            this.m_DependListView.Location = new System.Drawing.Point(12, 349);
            this.m_DependListView.MultiSelect = false;
            this.m_DependListView.Name = "m_DependListView";
            this.m_DependListView.RightToLeftLayout = true;
            this.m_DependListView.Size = new System.Drawing.Size(588, 117);
            this.m_DependListView.TabIndex = 13;
            this.m_DependListView.UseCompatibleStateImageBehavior = false;
            this.m_DependListView.View = System.Windows.Forms.View.Details;
            this.m_DependListView.SelectedIndexChanged += new System.EventHandler(this.m_ListView_SelectedIndexChanged);
            this.m_DependListView.SizeChanged += new System.EventHandler(this.m_DependListView_SizeChanged);
            this.m_DependListView.DoubleClick += new System.EventHandler(this.m_DependListView_DoubleClick);
            // 
            // m_ScriptFunctionComboBox
            // 
            this.m_ScriptFunctionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ScriptFunctionComboBox.DropDownHeight = 200;
            this.m_ScriptFunctionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ScriptFunctionComboBox.FormattingEnabled = true;
            this.m_ScriptFunctionComboBox.IntegralHeight = false;
            this.m_ScriptFunctionComboBox.ItemHeight = 13;
            this.m_ScriptFunctionComboBox.Items.AddRange(new object[] {
            "(none)"});
            this.m_ScriptFunctionComboBox.Location = new System.Drawing.Point(185, 163);
            this.m_ScriptFunctionComboBox.Name = "m_ScriptFunctionComboBox";
            this.m_ScriptFunctionComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_ScriptFunctionComboBox.Size = new System.Drawing.Size(415, 21);
            this.m_ScriptFunctionComboBox.TabIndex = 9;
            // 
            // m_IdleAmountEdit
            // 
            this.m_IdleAmountEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_IdleAmountEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_IdleAmountEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_IdleAmountEdit.Location = new System.Drawing.Point(185, 73);
            this.m_IdleAmountEdit.Name = "m_IdleAmountEdit";
            this.m_IdleAmountEdit.Size = new System.Drawing.Size(291, 20);
            this.m_IdleAmountEdit.TabIndex = 6;
            // 
            // m_AmountEdit
            // 
            this.m_AmountEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_AmountEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_AmountEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_AmountEdit.Location = new System.Drawing.Point(259, 100);
            this.m_AmountEdit.Name = "m_AmountEdit";
            this.m_AmountEdit.Size = new System.Drawing.Size(217, 20);
            this.m_AmountEdit.TabIndex = 7;
            // 
            // m_IdleAmountCheckBox
            // 
            this.m_IdleAmountCheckBox.Location = new System.Drawing.Point(12, 75);
            this.m_IdleAmountCheckBox.Name = "m_IdleAmountCheckBox";
            this.m_IdleAmountCheckBox.Size = new System.Drawing.Size(167, 17);
            this.m_IdleAmountCheckBox.TabIndex = 5;
            this.m_IdleAmountCheckBox.Text = "Extra time, sec.:";
            this.m_IdleAmountCheckBox.UseVisualStyleBackColor = true;
            this.m_IdleAmountCheckBox.CheckedChanged += new System.EventHandler(this.m_IdleAmountCheckBox_CheckedChanged);
            // 
            // ProceduresForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(614, 483);
            this.Controls.Add(this.m_AmountTimesLabel);
            this.Controls.Add(this.m_IdleAmountCheckBox);
            this.Controls.Add(this.m_AmountEdit);
            this.Controls.Add(this.m_AmountEachLabel);
            this.Controls.Add(this.m_IdleAmountEdit);
            this.Controls.Add(this.m_ScriptFunctionComboBox);
            this.Controls.Add(m_ScriptFunctionLabel);
            this.Controls.Add(m_TriggerLabel);
            this.Controls.Add(m_IdleLabel);
            this.Controls.Add(this.m_DependRemoveButton);
            this.Controls.Add(this.m_DependAppendButton);
            this.Controls.Add(this.m_DependListView);
            this.Controls.Add(m_DependLabel);
            this.Controls.Add(this.m_TriggerRemoveButton);
            this.Controls.Add(this.m_TriggerAppendButton);
            this.Controls.Add(this.m_TriggerListView);
            this.Controls.Add(this.m_IdleEdit);
            this.Controls.Add(this.m_KeywordEdit);
            this.Controls.Add(m_RelevanceLabel);
            this.Controls.Add(m_KeywordLabel);
            this.Controls.Add(this.m_RelevanceEdit);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 472);
            this.Name = "ProceduresForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commands Configuration";
            this.Load += new System.EventHandler(this.ProceduresForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
