/*
 * Lets the user define or edit one dependence row of a ListView: which parameter it uses, in which
 * mode (assign, ignore or update), and with which value. The caller sets Owner so that the chain
 * reaches a SummaryForm, calls FillDependsProcedureForm to load the parameter list, and puts an
 * object[] of the target ListView and the edited row (or null) into Tag before showing the form.
 * Load then preselects both combo boxes from that row, and UpdateComboBoxStates keeps the value
 * box and its label in step with the selection. The OK handler checks the input and builds
 * ItemOutcome in the same "mode / value unit" text that Load reads back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace PelmeTix
{
	public class DependsProcedureForm : Form
	{
		#region Attribute

		/// <summary>
		/// Rows already in the dependence list, read from Tag[0]; the OK handler scans them for
		/// duplicate references.
		/// </summary>
		protected ListView m_ListSource;
		/// <summary>
		/// Row being edited, read from Tag[1]; null means a new entry, and Load also sets it to
		/// null when the row has fewer than three subitems.
		/// </summary>
		protected ListViewItem m_ItemSource;
		protected ListViewItem m_ItemDestination;

		#endregion
		#region Property

		/// <summary>
		/// Null until the OK handler passes its checks; then a row with the relevance as text, the
		/// reference as subitem 1 and the mode text as subitem 2.
		/// </summary>
		public ListViewItem ItemOutcome
		{
			get { return m_ItemDestination; }
		}

		protected PelmeTix.Library Library
		{
			get
			{
				// Walks up the Owner chain and returns the Library of the first SummaryForm found,
				// or null; the Summary property below walks the chain the same way.
				for (Form form = this;form.Owner != null;form = form.Owner)
				{
					if (form.Owner is SummaryForm)
					{
						return (form.Owner as SummaryForm).Library;
					}
				}

				return null;
			}
		}

		protected PelmeTix.Summary Summary
		{
			get
			{
				for (Form form = this;form.Owner != null;form = form.Owner)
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
		#region Constructor

		public DependsProcedureForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Lists each parameter with a non-null Reference as "Reference / Relevance", so a null
		/// Relevance gives "Ref / ". Call this before the form loads, since Load matches against
		/// these items. Call it after Owner is set, since setting a SelectedIndex fires
		/// UpdateComboBoxStates, which reads Summary and Library.
		/// </summary>
		public void FillDependsProcedureForm(string Information)
		{
			foreach (ParameterItem parameterItem in Summary.Parameters)
			{
				String information = "";
				information += (parameterItem.Reference != null) ? parameterItem.Reference : "";
				information += " / " + ((parameterItem.Relevance != null) ? parameterItem.Relevance : "");

				if (parameterItem.Reference != null) m_ParameterComboBox.Items.Add(information);
			}
			m_ProcedureEdit.Text = Information;
			if (m_ParameterComboBox.Items.Count > 0) m_ParameterComboBox.SelectedIndex = 0;
			// Defaults the mode to the last item, which in the designer's list is "update".
			if (m_ParameterTypeComboBox.Items.Count > 0) m_ParameterTypeComboBox.SelectedIndex = m_ParameterTypeComboBox.Items.Count - 1;
		}
		protected void UpdateComboBoxStates()
		{
			// The value box is editable only in assign mode.
			m_ParameterValueEdit.Enabled = m_ParameterTypeComboBox.Text.ToLower() == "assign";

			string information = m_ParameterComboBox.Text;
			// Keeps only the part before " / ", which is the key used to look up the parameter.
			if (m_ParameterComboBox.Text.Contains(" / ")) information = m_ParameterComboBox.Text.Substring(0, m_ParameterComboBox.Text.IndexOf(" / "));

			ParameterItem parameterItem = Summary.Parameters[information];

			m_ParameterValueLabel.Text = Properties.Resources.ByDefault;
			// Appends the unit prefix for the parameter's type and the library's unit only when it
			// is non-empty, giving ByDefault + ", " + prefix + ":".
			if (parameterItem != null && Summary.UnitPrefixes[(int)parameterItem.Type, Library.Unit].Length > 0) m_ParameterValueLabel.Text += ", " + Summary.UnitPrefixes[(int)parameterItem.Type, Library.Unit];
			m_ParameterValueLabel.Text += ":";
		}
		#endregion
		#region Handler

		private void m_OKButton_Click(object sender, EventArgs e)
		{
			// Splits at the first " / "; text without the separator is taken whole as the
			// reference, with an empty relevance.
			string informationReference = m_ParameterComboBox.Text;
			string informationRelevance = "";
			if (m_ParameterComboBox.Text.Contains(" / "))
			{
				informationReference = m_ParameterComboBox.Text.Substring(0, m_ParameterComboBox.Text.IndexOf(" / "));
				informationRelevance = m_ParameterComboBox.Text.Substring(m_ParameterComboBox.Text.IndexOf(" / ") + 3);
			}

			if (informationReference.Length == 0)
			{
				MessageBox.Show(Properties.Resources.WrongProcedureDependenceFormat, Properties.Resources.ProcedureDependence, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// A reference may occur only once in the list: a match is rejected for a new entry, or
			// when the edited row has a different reference. A row with fewer than three subitems
			// ends the handler with no result and no message.
			foreach (ListViewItem listViewItem in m_ListSource.Items)
			{
				if (listViewItem.SubItems.Count < 3) return;

				if (listViewItem.SubItems[1].Text != informationReference) continue;

				if (m_ItemSource == null)
				{
					MessageBox.Show(Properties.Resources.WrongProcedureDependenceSelection, Properties.Resources.ProcedureDependence, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				else if (m_ItemSource.SubItems[1].Text != informationReference)
				{
					MessageBox.Show(Properties.Resources.WrongProcedureDependenceSelection, Properties.Resources.ProcedureDependence, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}
			// In assign mode, a number parameter must parse as an integer and any other non-text
			// type as a double, both in the invariant culture; text parameters and references not
			// found skip the check.
			if (m_ParameterTypeComboBox.Text.ToLower() == "assign")
			{
				if (Summary.Parameters[informationReference] != null)
				{
					if (Summary.Parameters[informationReference].Type != ParameterEnum.StringValue)
					{
						if (Summary.Parameters[informationReference].Type == ParameterEnum.NumberValue)
						{
							int number;
							if (!int.TryParse(m_ParameterValueEdit.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
							{
								MessageBox.Show(Properties.Resources.WrongProcedureDependenceAssignValue, Properties.Resources.ProcedureDependence, MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return;
							}
						}
						else
						{
							double number;
							if (!double.TryParse(m_ParameterValueEdit.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
							{
								MessageBox.Show(Properties.Resources.WrongProcedureDependenceAssignValue, Properties.Resources.ProcedureDependence, MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return;
							}
						}
					}
				}
			}

			// Setting DialogResult closes the modal dialog only after this handler returns, so
			// ItemOutcome is still built below.
			DialogResult = DialogResult.OK;

			m_ItemDestination = new ListViewItem(informationRelevance);
			m_ItemDestination.SubItems.Add(informationReference);
			if (m_ParameterTypeComboBox.Text.ToLower() == "assign")
			{
				if (Summary.Parameters[informationReference] != null)
				{
					if (Summary.Parameters[informationReference].Type == ParameterEnum.StringValue)
					{
						m_ItemDestination.SubItems.Add(m_ParameterTypeComboBox.Text.ToLower() + " / " + m_ParameterValueEdit.Text);
					}
					else if (Summary.Parameters[informationReference].Type == ParameterEnum.NumberValue)
					{
						// Integers are reformatted with "#0", so "42" is stored as "assign / 42".
						m_ItemDestination.SubItems.Add(m_ParameterTypeComboBox.Text.ToLower() + " / " + int.Parse(m_ParameterValueEdit.Text, NumberStyles.Number, CultureInfo.InvariantCulture).ToString("#0", CultureInfo.InvariantCulture));
					}
					else
					{
						string unit = "";
						if (Summary.UnitPrefixes[(int)Summary.Parameters[informationReference].Type, Library.Unit].Length > 0) unit = " " + Summary.UnitPrefixes[(int)Summary.Parameters[informationReference].Type, Library.Unit];

						// Other numbers get three decimals plus an optional unit, so "2.5" becomes
						// "assign / 2.500", then a space and the prefix when one exists; Load
						// strips that suffix again.
						m_ItemDestination.SubItems.Add(m_ParameterTypeComboBox.Text.ToLower() + " / " + double.Parse(m_ParameterValueEdit.Text, CultureInfo.InvariantCulture).ToString("#0.000", CultureInfo.InvariantCulture) + unit);
					}
				}
			}
			else m_ItemDestination.SubItems.Add(m_ParameterTypeComboBox.Text.ToLower());
		}
		private void m_ParameterTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateComboBoxStates();
		}

		private void ProcedureDependenceForm_Load(object sender, EventArgs e)
		{
			// Tag must hold an object[] of the ListView and the edited row.
			object[] arrayInformation = Tag as object[];

			m_ListSource = arrayInformation[0] as ListView;
			m_ItemSource = arrayInformation[1] as ListViewItem;
			if (m_ListSource == null) return;
			if (m_ItemSource == null) return;
			if (m_ItemSource.SubItems.Count < 3)
			{
				m_ItemSource = null;
				return;
			}

			// Selects the entry whose reference matches the row's subitem 1; if several entries
			// match, the last one wins.
			for (int index = 0;index < m_ParameterComboBox.Items.Count;index++)
			{
				string itemComboBox = m_ParameterComboBox.Items[index] as string;
				if (itemComboBox != null)
				{
					if (itemComboBox.Contains(" / ")) itemComboBox = itemComboBox.Substring(0, itemComboBox.IndexOf(" / "));

					if (itemComboBox == m_ItemSource.SubItems[1].Text) m_ParameterComboBox.SelectedIndex = index;
				}
			}

			// Subitem 2 holds "mode" or "mode / value"; for example, "assign / 2.500" splits into
			// the mode to select and the value to restore.
			string[] information = m_ItemSource.SubItems[2].Text.Split(new string[] { " / " }, StringSplitOptions.RemoveEmptyEntries);
			if (information.Length > 0)
			{
				for (int index = 0;index < m_ParameterTypeComboBox.Items.Count;index++)
				{
					string itemComboBox = m_ParameterTypeComboBox.Items[index] as string;
					if (itemComboBox != null)
					{
						if (itemComboBox.ToLower() == information[0]) m_ParameterTypeComboBox.SelectedIndex = index;
					}
				}
			}

			if (information.Length > 1)
			{
				// Cutting at the first space drops the unit suffix, so "1.500 V" puts "1.500" back
				// in the edit box; a text value has no unit and is kept whole.
				ParameterItem parameterItem = Summary.Parameters[m_ItemSource.SubItems[1].Text];
				if (information[1].IndexOf(" ") > 0 && (parameterItem == null || parameterItem.Type != ParameterEnum.StringValue)) m_ParameterValueEdit.Text = information[1].Substring(0, information[1].IndexOf(" "));
				else m_ParameterValueEdit.Text = information[1];
			}

			// Called again because the selections above may leave the index unchanged, and then no
			// event would refresh the value box and its label.
			UpdateComboBoxStates();
		}

		#endregion
		#region Function

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// The order of the mode items matters, because FillDependsProcedureForm picks the last one
		/// as the default. Both combo boxes share one SelectedIndexChanged handler. Only Cancel
		/// carries a preset DialogResult, so OK closes the dialog only after its checks pass.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.Label label;
			System.Windows.Forms.Label m_ParameterTypeLabel;
			this.m_ParameterValueLabel = new System.Windows.Forms.Label();
			this.m_ProcedureLabel = new System.Windows.Forms.Label();
			this.m_ParameterLabel = new System.Windows.Forms.Label();
			this.m_ParameterComboBox = new System.Windows.Forms.ComboBox();
			this.m_ParameterTypeComboBox = new System.Windows.Forms.ComboBox();
			this.m_ProcedureEdit = new System.Windows.Forms.TextBox();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_ParameterValueEdit = new System.Windows.Forms.TextBox();
			label = new System.Windows.Forms.Label();
			m_ParameterTypeLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label
			// 
			label.Location = new System.Drawing.Point(9, 11);
			label.Name = "m_Label";
			label.Size = new System.Drawing.Size(382, 13);
			label.TabIndex = 0;
			label.Text = "Dependence option will be activated";
			// 
			// m_ParameterTypeLabel
			// 
			m_ParameterTypeLabel.Location = new System.Drawing.Point(23, 89);
			m_ParameterTypeLabel.Name = "m_ParameterTypeLabel";
			m_ParameterTypeLabel.Size = new System.Drawing.Size(68, 13);
			m_ParameterTypeLabel.TabIndex = 0;
			m_ParameterTypeLabel.Text = "With mode:";
			m_ParameterTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_ParameterValueLabel
			// 
			this.m_ParameterValueLabel.Location = new System.Drawing.Point(200, 89);
			this.m_ParameterValueLabel.Name = "m_ParameterValueLabel";
			this.m_ParameterValueLabel.Size = new System.Drawing.Size(112, 13);
			this.m_ParameterValueLabel.TabIndex = 0;
			this.m_ParameterValueLabel.Text = "by default:";
			this.m_ParameterValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_ProcedureLabel
			// 
			this.m_ProcedureLabel.Location = new System.Drawing.Point(23, 35);
			this.m_ProcedureLabel.Name = "m_ProcedureLabel";
			this.m_ProcedureLabel.Size = new System.Drawing.Size(60, 13);
			this.m_ProcedureLabel.TabIndex = 0;
			this.m_ProcedureLabel.Text = "For:";
			this.m_ProcedureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_ParameterLabel
			// 
			this.m_ParameterLabel.Location = new System.Drawing.Point(23, 62);
			this.m_ParameterLabel.Name = "m_ParameterLabel";
			this.m_ParameterLabel.Size = new System.Drawing.Size(60, 13);
			this.m_ParameterLabel.TabIndex = 0;
			this.m_ParameterLabel.Text = "Using:";
			this.m_ParameterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_ParameterComboBox
			// 
			this.m_ParameterComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_ParameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ParameterComboBox.FormattingEnabled = true;
			this.m_ParameterComboBox.Location = new System.Drawing.Point(94, 58);
			this.m_ParameterComboBox.Name = "m_ParameterComboBox";
			this.m_ParameterComboBox.Size = new System.Drawing.Size(324, 21);
			this.m_ParameterComboBox.TabIndex = 3;
			this.m_ParameterComboBox.SelectedIndexChanged += new System.EventHandler(this.m_ParameterTypeComboBox_SelectedIndexChanged);
			// 
			// m_ParameterTypeComboBox
			// 
			this.m_ParameterTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ParameterTypeComboBox.FormattingEnabled = true;
			this.m_ParameterTypeComboBox.Items.AddRange(new object[] {
            "assign",
            "ignore",
            "update"});
			this.m_ParameterTypeComboBox.Location = new System.Drawing.Point(94, 85);
			this.m_ParameterTypeComboBox.Name = "m_ParameterTypeComboBox";
			this.m_ParameterTypeComboBox.Size = new System.Drawing.Size(98, 21);
			this.m_ParameterTypeComboBox.TabIndex = 4;
			this.m_ParameterTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.m_ParameterTypeComboBox_SelectedIndexChanged);
			// 
			// m_ProcedureEdit
			// 
			this.m_ProcedureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_ProcedureEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ProcedureEdit.Location = new System.Drawing.Point(94, 32);
			this.m_ProcedureEdit.Name = "m_ProcedureEdit";
			this.m_ProcedureEdit.ReadOnly = true;
			this.m_ProcedureEdit.Size = new System.Drawing.Size(324, 20);
			this.m_ProcedureEdit.TabIndex = 0;
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(228, 124);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
			this.m_CancelButton.TabIndex = 1;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			// 
			// m_OKButton
			// 
			this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_OKButton.Location = new System.Drawing.Point(132, 124);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 23);
			this.m_OKButton.TabIndex = 2;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			// 
			// m_ParameterValueEdit
			// 
			this.m_ParameterValueEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_ParameterValueEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ParameterValueEdit.Location = new System.Drawing.Point(318, 86);
			this.m_ParameterValueEdit.Name = "m_ParameterValueEdit";
			this.m_ParameterValueEdit.Size = new System.Drawing.Size(100, 20);
			this.m_ParameterValueEdit.TabIndex = 5;
			this.m_ParameterValueEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// DependsProcedureForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(434, 156);
			this.Controls.Add(this.m_ParameterValueEdit);
			this.Controls.Add(this.m_ProcedureLabel);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.m_ProcedureEdit);
			this.Controls.Add(this.m_ParameterValueLabel);
			this.Controls.Add(m_ParameterTypeLabel);
			this.Controls.Add(this.m_ParameterTypeComboBox);
			this.Controls.Add(this.m_ParameterLabel);
			this.Controls.Add(this.m_ParameterComboBox);
			this.Controls.Add(label);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(425, 195);
			this.Name = "DependsProcedureForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dependence Definition";
			this.Load += new System.EventHandler(this.ProcedureDependenceForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label m_ParameterValueLabel;
		private System.Windows.Forms.Label m_ProcedureLabel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label m_ParameterLabel;
		private System.Windows.Forms.ComboBox m_ParameterComboBox;
		private System.Windows.Forms.ComboBox m_ParameterTypeComboBox;
		private System.Windows.Forms.TextBox m_ProcedureEdit;
		private System.Windows.Forms.Button m_CancelButton;
		private System.Windows.Forms.Button m_OKButton;
		private System.Windows.Forms.TextBox m_ParameterValueEdit;
		#endregion
	}
}
