/*
 * A modal dialog that edits one parameter entry (keyword, type, reference and description) in the
 * Summary of the nearest SummaryForm up the owner chain. Callers may call FillParametersForm
 * before showing it to edit an existing item; without that call, OK adds a new item. The OK
 * handler checks the keyword and reference against Summary.Parameters, builds a ParameterItem from
 * the fields, and then either adds it or replaces the loaded one. ItemOutcome exposes the result
 * afterwards. Library and Summary are looked up each time they are read, and the OK handler relies
 * on an owner chain that reaches a SummaryForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelmeTix
{
    public class ParametersForm : Form
    {
        #region Dialog Controls

        private IContainer components;
        private Label m_RelevanceLabel;
        private Button m_CancelButton;
        private Button m_OKButton;
        private TextBox m_KeywordEdit;
        private TextBox m_RelevanceEdit;
        private TextBox m_ReferenceEdit;
        private ComboBox m_TypeComboBox;
        /// <summary>
        /// Item loaded by FillParametersForm; null means OK adds a new entry instead of replacing
        /// one.
        /// </summary>
        protected ParameterItem m_ParameterItemSource;
        /// <summary>
        /// Item built by the last successful OK; stays null after Cancel or a rejected OK.
        /// </summary>
        protected ParameterItem m_ParameterItemDestination;

        public ParameterItem ItemOutcome
        {
            get { return m_ParameterItemDestination; }
        }

        /// <summary>
        /// Walks Owner links upward from this form and returns the Library of the first SummaryForm
        /// owner it meets, or null if the chain ends first.
        /// </summary>
        protected Library Library
        {
            get
            {
                for (Form form = this; form.Owner != null; form = form.Owner)
                {
                    if (form.Owner is SummaryForm)
                    {
                        return (form.Owner as SummaryForm).Library;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Same owner-chain walk as Library, returning that SummaryForm's Summary.
        /// </summary>
        protected Summary Summary
        {
            get
            {
                for (Form form = this; form.Owner != null; form = form.Owner)
                {
                    if (form.Owner is SummaryForm)
                    {
                        return (form.Owner as SummaryForm).Summary;
                    }
                }
                return null;
            }
        }

        #endregion

        public ParametersForm()
        {
            this.InitializeComponent();
            m_ParameterItemSource = null;
            // Index 0 is "Angle", the first combo item, so a new entry defaults to that type.
            m_TypeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// A null keyword is shown as the literal text "(null)", which the OK handler turns back
        /// into null. The switch indices follow the order of the combo items in
        /// InitializeComponent, and an enum value it does not list keeps the previous selection.
        /// Storing the item switches OK into replace mode.
        /// </summary>
        public void FillParametersForm(ParameterItem parameter)
        {
            m_KeywordEdit.Text = parameter.Keyword != null ? parameter.Keyword : "(null)";
            switch (parameter.Type)
            {
                case ParameterEnum.Angle:
                    m_TypeComboBox.SelectedIndex = 0;
                    break;
                case ParameterEnum.AngleRate:
                    m_TypeComboBox.SelectedIndex = 1;
                    break;
                case ParameterEnum.Length:
                    m_TypeComboBox.SelectedIndex = 2;
                    break;
                case ParameterEnum.LengthRate:
                    m_TypeComboBox.SelectedIndex = 3;
                    break;
                case ParameterEnum.LengthAcceleration:
                    m_TypeComboBox.SelectedIndex = 4;
                    break;
                case ParameterEnum.StringValue:
                    m_TypeComboBox.SelectedIndex = 5;
                    break;
                case ParameterEnum.NumberValue:
                    m_TypeComboBox.SelectedIndex = 6;
                    break;
                case ParameterEnum.DoubleValue:
                    m_TypeComboBox.SelectedIndex = 7;
                    break;
                case ParameterEnum.Time:
                    m_TypeComboBox.SelectedIndex = 8;
                    break;
                case ParameterEnum.Height:
                    m_TypeComboBox.SelectedIndex = 9;
                    break;
                case ParameterEnum.HeightRate:
                    m_TypeComboBox.SelectedIndex = 10;
                    break;
            }
            m_ReferenceEdit.Text = parameter.Reference != null ? parameter.Reference : "";
            m_RelevanceEdit.Text = parameter.Relevance != null ? parameter.Relevance : "";
            m_ParameterItemSource = parameter;
        }

        private void m_OKButton_Click(object sender, EventArgs e)
        {
            // An existing keyword is accepted only when editing and unchanged: editing "ALPHA" and
            // typing "alpha" passes because ToUpper gives "ALPHA", but typing a different keyword
            // that already exists is rejected.
            if (m_KeywordEdit.Text.ToLower() != "(null)" && Summary.Parameters[m_KeywordEdit.Text.ToUpper()] != null)
            {
                if (m_ParameterItemSource == null)
                {
                    MessageBox.Show(Properties.Resources.WrongParameterKeyword, Properties.Resources.Parameter, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
                if (m_ParameterItemSource.Keyword != m_KeywordEdit.Text.ToUpper())
                {
                    MessageBox.Show(Properties.Resources.WrongParameterKeyword, Properties.Resources.Parameter, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
            }

            // The reference is looked up with the same Parameters indexer and is accepted only if
            // it equals the edited item's reference.
            if (Summary.Parameters[m_ReferenceEdit.Text.ToUpper()] != null)
            {
                if (m_ParameterItemSource == null)
                {
                    MessageBox.Show(Properties.Resources.WrongParameterReference,
                                    Properties.Resources.Parameter, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (m_ParameterItemSource.Reference != m_ReferenceEdit.Text.ToUpper())
                {
                    MessageBox.Show(Properties.Resources.WrongParameterReference,
                                    Properties.Resources.Parameter, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The OK button has no DialogResult of its own, so this closes the dialog; the early
            // returns above keep it open.
            DialogResult = DialogResult.OK;

            // Editing starts from the loaded item so fields not shown on the form come from it.
            ParameterItem parameter = m_ParameterItemSource != null ? new ParameterItem(m_ParameterItemSource) : new ParameterItem();
            // Stores the combo text, e.g. "LengthRate".
            parameter.TypeAsString = m_TypeComboBox.Text;
            // "(null)" in any letter case maps back to a null keyword; anything else is
            // uppercased.
            parameter.Keyword = m_KeywordEdit.Text.ToLower() != "(null)" ? m_KeywordEdit.Text.ToUpper() : null;
            parameter.Reference = m_ReferenceEdit.Text.ToUpper();
            parameter.Relevance = m_RelevanceEdit.Text;
            // The description is stored both under the "" key and under the current library
            // language.
            parameter.Relevances[""] = parameter.Relevances[Library.Language] = parameter.Relevance;

            if (m_ParameterItemSource == null)
            {
                Summary.Parameters.Add(parameter);
            }
            else
            {
                // Replace mode swaps the loaded item for the new one rather than adding a second
                // entry.
                Summary.Parameters.Replace(m_ParameterItemSource, parameter);
            }
            m_ParameterItemDestination = parameter;
        }

        private void ParametersForm_Load(object sender, EventArgs e)
        {
            // The tooltip is created inside this container so that Dispose releases it together
            // with the form.
            components = new Container();
            // The delays are in milliseconds.
            var toolTip = new ToolTip(components) { ReshowDelay = 500, AutoPopDelay = 5000, InitialDelay = 1000, ShowAlways = true };
            toolTip.SetToolTip(m_KeywordEdit, Properties.Resources.ToolTipKeyword);
            toolTip.SetToolTip(m_ReferenceEdit, Properties.Resources.ToolTipReference);
        }

        #region Controls

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo item order here must stay in step with the indices in FillParametersForm.
        /// Cancel has DialogResult Cancel and is the form's CancelButton, so Esc also closes
        /// without saving.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label m_KeywordLabel;
            System.Windows.Forms.Label m_ReferenceLabel;
            System.Windows.Forms.Label m_TypeLabel;
            this.m_RelevanceLabel = new System.Windows.Forms.Label();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_KeywordEdit = new System.Windows.Forms.TextBox();
            this.m_RelevanceEdit = new System.Windows.Forms.TextBox();
            this.m_ReferenceEdit = new System.Windows.Forms.TextBox();
            this.m_TypeComboBox = new System.Windows.Forms.ComboBox();
            m_KeywordLabel = new System.Windows.Forms.Label();
            m_ReferenceLabel = new System.Windows.Forms.Label();
            m_TypeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_KeywordLabel
            // 
            m_KeywordLabel.Location = new System.Drawing.Point(24, 19);
            m_KeywordLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            m_KeywordLabel.Name = "m_KeywordLabel";
            m_KeywordLabel.Size = new System.Drawing.Size(200, 27);
            m_KeywordLabel.TabIndex = 0;
            m_KeywordLabel.Text = "Keyword:";
            m_KeywordLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_ReferenceLabel
            // 
            m_ReferenceLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            m_ReferenceLabel.Location = new System.Drawing.Point(520, 17);
            m_ReferenceLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            m_ReferenceLabel.Name = "m_ReferenceLabel";
            m_ReferenceLabel.Size = new System.Drawing.Size(250, 27);
            m_ReferenceLabel.TabIndex = 0;
            m_ReferenceLabel.Text = "Reference:";
            m_ReferenceLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_TypeLabel
            // 
            m_TypeLabel.Location = new System.Drawing.Point(250, 19);
            m_TypeLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            m_TypeLabel.Name = "m_TypeLabel";
            m_TypeLabel.Size = new System.Drawing.Size(250, 27);
            m_TypeLabel.TabIndex = 0;
            m_TypeLabel.Text = "Type:";
            m_TypeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_RelevanceLabel
            // 
            this.m_RelevanceLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_RelevanceLabel.Location = new System.Drawing.Point(24, 112);
            this.m_RelevanceLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.m_RelevanceLabel.Name = "m_RelevanceLabel";
            this.m_RelevanceLabel.Size = new System.Drawing.Size(746, 27);
            this.m_RelevanceLabel.TabIndex = 0;
            this.m_RelevanceLabel.Text = "Description:";
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right)
                        | AnchorStyles.Right)));
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(420, 219);
            this.m_CancelButton.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(150, 44);
            this.m_CancelButton.TabIndex = 1;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // m_OKButton
            // 
            this.m_OKButton.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Left)));
            this.m_OKButton.Location = new System.Drawing.Point(226, 219);
            this.m_OKButton.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(150, 44);
            this.m_OKButton.TabIndex = 2;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
            // 
            // m_KeywordEdit
            // 
            this.m_KeywordEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_KeywordEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_KeywordEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_KeywordEdit.Location = new System.Drawing.Point(30, 52);
            this.m_KeywordEdit.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.m_KeywordEdit.Name = "m_KeywordEdit";
            this.m_KeywordEdit.Size = new System.Drawing.Size(198, 20);
            this.m_KeywordEdit.TabIndex = 3;
            this.m_KeywordEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_RelevanceEdit
            // 
            this.m_RelevanceEdit.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_RelevanceEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_RelevanceEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_RelevanceEdit.Location = new System.Drawing.Point(30, 144);
            this.m_RelevanceEdit.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.m_RelevanceEdit.Name = "m_RelevanceEdit";
            this.m_RelevanceEdit.Size = new System.Drawing.Size(738, 31);
            this.m_RelevanceEdit.TabIndex = 6;
            // 
            // m_ReferenceEdit
            // 
            this.m_ReferenceEdit.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)
                        | AnchorStyles.Right)));
            this.m_ReferenceEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_ReferenceEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ReferenceEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_ReferenceEdit.Location = new System.Drawing.Point(520, 50);
            this.m_ReferenceEdit.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.m_ReferenceEdit.Name = "m_ReferenceEdit";
            this.m_ReferenceEdit.Size = new System.Drawing.Size(248, 20);
            this.m_ReferenceEdit.TabIndex = 5;
            this.m_ReferenceEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_TypeComboBox
            // 
            this.m_TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TypeComboBox.FormattingEnabled = true;
            this.m_TypeComboBox.Items.AddRange(new object[] {
            "Angle",
            "AngleRate",
            "Length",
            "LengthRate",
            "LengthAcceleration",
            "StringValue",
            "NumberValue",
            "DoubleValue",
            "Time",
            "Height",
            "HeightRate"});
            this.m_TypeComboBox.Location = new System.Drawing.Point(250, 52);
            this.m_TypeComboBox.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.m_TypeComboBox.Name = "m_TypeComboBox";
            this.m_TypeComboBox.Size = new System.Drawing.Size(246, 33);
            this.m_TypeComboBox.TabIndex = 4;
            // 
            // ParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12, 25);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(798, 285);
            this.Controls.Add(this.m_TypeComboBox);
            this.Controls.Add(m_TypeLabel);
            this.Controls.Add(this.m_ReferenceEdit);
            this.Controls.Add(m_ReferenceLabel);
            this.Controls.Add(this.m_KeywordEdit);
            this.Controls.Add(this.m_RelevanceLabel);
            this.Controls.Add(m_KeywordLabel);
            this.Controls.Add(this.m_RelevanceEdit);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(814, 324);
            this.Name = "ParametersForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Variables Configuration";
            this.Load += new System.EventHandler(this.ParametersForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
