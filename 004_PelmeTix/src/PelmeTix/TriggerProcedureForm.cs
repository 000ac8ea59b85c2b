/*
 * A modal dialog that defines or edits one trigger between procedures and returns it as a
 * list-view row. FillTriggerProcedureForm must run before the form is shown: it fills the "From"
 * combo box from the owning SummaryForm's procedures and creates a blank TriggerItem. When the
 * form loads, it reads the target list view and an optional row to edit from Tag, and copies that
 * row's trigger into the controls. OK validates the fields, rejects a keyword already used by
 * another row, and builds the result row that ItemOutcome exposes, with the TriggerItem in its
 * Tag.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace PelmeTix
{
	public class TriggerProcedureForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// List view of existing trigger rows, taken from the first element of the Tag array;
		/// column 1 holds the keyword.
		/// </summary>
		protected System.Windows.Forms.ListView m_ListSource;
		
		/// <summary>
		/// Row being edited, or null when a new trigger is defined or the row has fewer than three
		/// columns.
		/// </summary>
		protected System.Windows.Forms.ListViewItem m_ItemSource = null;
		protected System.Windows.Forms.ListViewItem m_ItemDestination = null;
		/// <summary>
		/// Fresh instance from FillTriggerProcedureForm, replaced on load by the edited row's Tag,
		/// so OK then updates that existing object.
		/// </summary>
		protected TriggerItem m_Trigger = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox m_LastComboBox;
		private System.Windows.Forms.TextBox m_NextEdit;
		private System.Windows.Forms.TextBox m_IdleEdit;
		private System.Windows.Forms.Button m_CancelButton;
		private System.Windows.Forms.Button m_OKButton;
		private System.Windows.Forms.Label m_AmountTimesLabel;
		private System.Windows.Forms.CheckBox m_IdleAmountCheckBox;
		private System.Windows.Forms.TextBox m_AmountEdit;
		private System.Windows.Forms.Label m_AmountEachLabel;
		private System.Windows.Forms.TextBox m_IdleAmountEdit;
		
		/// <summary>
		/// Stays null until OK passes every check.
		/// </summary>
		public ListViewItem ItemOutcome 
		{ 
			get
			{
				return m_ItemDestination;
			}
		}

		/// <summary>
		/// Follows the Owner chain upward and returns the Library of the first SummaryForm found,
		/// or null when no owner is a SummaryForm.
		/// </summary>
		protected Library Library
		{
			get
			{
				Form form = this;
				while (form.Owner != null)
				{
					if (form.Owner is SummaryForm)
						return (form.Owner as SummaryForm).Library;
					
					form = form.Owner;
				}
				return null;
			}
		}
		
		protected Summary Summary
		{
			get
			{
				Form form = this;
				while (form.Owner != null)
				{
					if (form.Owner is SummaryForm)
						return (form.Owner as SummaryForm).Summary;
					
					form = form.Owner;
				}
				return null;
			}
		}

		public TriggerProcedureForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Needs an owner chain that reaches a SummaryForm. Each entry reads "keyword / relevance",
		/// e.g. Keyword "Mix" and Relevance "A" give "Mix / A". Procedures with a null keyword are
		/// left out, and a null relevance leaves "Mix / ".
		/// </summary>
		public void FillTriggerProcedureForm(string Information)
		{
			foreach(ProcedureItem item in Summary.Procedures)
			{
				string combotext = "";
				combotext += item.Keyword != null ? item.Keyword : "";
				combotext += " / " + (item.Relevance != null ? item.Relevance : "");
				if (item.Keyword != null)
				{
					m_LastComboBox.Items.Add(combotext);
				}
			}
			m_NextEdit.Text = Information; 
			if (m_LastComboBox.Items.Count > 0)
			{
				m_LastComboBox.SelectedIndex = 0;
			}
			m_Trigger = new TriggerItem();
		}
		
		/// <summary>
		/// Each failed check shows an error and returns without setting DialogResult, so the dialog
		/// stays open.
		/// </summary>
		private void m_OKButton_Click(object sender, System.EventArgs e)
		{
			double result = 0;
			// Parsing uses the invariant culture, so "1,000.5" is accepted and the comma is read
			// as a thousands separator.
			if (! double.TryParse(m_IdleEdit.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
			{
				MessageBox.Show(Properties.Resources.WrongProcedureTriggerIdle, 
				                Properties.Resources.ProcedureTrigger, 
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The extra-time fields must parse only when the check box is set.
			if (m_IdleAmountCheckBox.Checked && ! double.TryParse(m_IdleAmountEdit.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
			{
				MessageBox.Show(Properties.Resources.WrongProcedureIdlePerAmount, 
				                Properties.Resources.Procedure, 
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			int amount = 0;
			if (m_IdleAmountCheckBox.Checked && ! int.TryParse(m_AmountEdit.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
			{
				MessageBox.Show(Properties.Resources.WrongProcedureIdlePerAmount, 
				                Properties.Resources.Procedure, 
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			// Splits at the first " / ", e.g. "Mix / A" gives keyword "Mix" and relevance "A";
			// text without the separator is taken whole as the keyword.
			string next = m_LastComboBox.Text;
			string relevance = "";
			if (m_LastComboBox.Text.Contains(" / "))
			{
				next = m_LastComboBox.Text.Substring(0, m_LastComboBox.Text.IndexOf(" / "));
				relevance = m_LastComboBox.Text.Substring(m_LastComboBox.Text.IndexOf(" / ") + 3);
			}
			if (next.Length <= 0)
			{
				MessageBox.Show(Properties.Resources.WrongProcedureTriggerFormat, 
				                Properties.Resources.ProcedureTrigger, 
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// A keyword that already appears in column 1 is accepted only when it belongs to the
			// row being edited. A row with fewer than three columns ends the handler silently.
			foreach(ListViewItem item in m_ListSource.Items)
			{
				if (item.SubItems.Count < 3)
					return;
				if (item.SubItems[1].Text == next)
				{
					if (m_ItemSource == null)
					{
						MessageBox.Show(Properties.Resources.WrongProcedureTriggerSelection, 
						                Properties.Resources.ProcedureTrigger, 
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else if (m_ItemSource.SubItems[1].Text != next)
					{
						MessageBox.Show(Properties.Resources.WrongProcedureTriggerSelection, 
						                Properties.Resources.ProcedureTrigger, 
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}
			
			// Everything correct
			DialogResult = DialogResult.OK;
			// Columns are relevance, keyword and processing time formatted to three decimals, e.g.
			// "2.5" gives "2.500".
			m_ItemDestination = new ListViewItem(relevance);
			m_ItemDestination.SubItems.Add(next);
			m_ItemDestination.SubItems.Add(double.Parse(m_IdleEdit.Text, 
			                                            CultureInfo.InvariantCulture).ToString("#0.000", CultureInfo.InvariantCulture));
			// Adds a fourth column such as "1.250 each 3 times", built from the label texts.
			if (m_IdleAmountCheckBox.Checked)
			{
				string idleamounttext = double.Parse(m_IdleAmountEdit.Text, 
								                    CultureInfo.InvariantCulture).ToString("#0.000", CultureInfo.InvariantCulture);
				idleamounttext += " " + m_AmountEachLabel.Text + " ";
				idleamounttext += int.Parse(m_AmountEdit.Text, NumberStyles.Number, 
								           CultureInfo.InvariantCulture).ToString("#0", CultureInfo.InvariantCulture);
				idleamounttext += " " + m_AmountTimesLabel.Text;
				m_ItemDestination.SubItems.Add(idleamounttext);
			}

			
			// The trigger stores the raw text of the fields, not the formatted column values.
			m_Trigger.Keyword = next;
			m_Trigger.IdleAsString = m_IdleEdit.Text;
			m_Trigger.IdlePerAmount.Enabled = m_IdleAmountCheckBox.Checked;
			m_Trigger.IdlePerAmount.IdleAsString = m_IdleAmountEdit.Text;
			m_Trigger.IdlePerAmount.AmountAsString = m_AmountEdit.Text;
			m_ItemDestination.Tag = m_Trigger;
		}

		private void m_IdleAmountCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
		    // Keeps the extra-time edits and their labels enabled only while the check box is set.
		    m_IdleAmountEdit.Enabled = m_AmountEdit.Enabled = m_AmountEachLabel.Enabled = m_AmountTimesLabel.Enabled = m_IdleAmountCheckBox.Checked;
		}

		/// <summary>
		/// Tag must be an object array with at least two elements. A null list or a null row leaves
		/// the form in new-trigger mode.
		/// </summary>
		private void TriggerProcedureForm_Load(object sender, System.EventArgs e)
		{
			object[] parameters = Tag as object[];
			m_ListSource = parameters[0] as	System.Windows.Forms.ListView;
			m_ItemSource = parameters[1] as	System.Windows.Forms.ListViewItem;
			
			if (m_ListSource == null)
				return;
			if (m_ItemSource == null)
				return;
			if (m_ItemSource.SubItems.Count < 3)
			{
				m_ItemSource = null;
				return;
			}
			
			m_Trigger = m_ItemSource.Tag as TriggerItem;
			
			// Compares only the keyword part of each entry; if several entries match, the last one
			// stays selected.
			for(int i=0; i< m_LastComboBox.Items.Count; i++)
			{
				string combotext = m_LastComboBox.Items[i] as string;
				if (combotext == null)
					continue;
				if (combotext.Contains(" / "))
					combotext = combotext.Substring(0, combotext.IndexOf(" / "));
				
				if (combotext == m_ItemSource.SubItems[1].Text)
				{
					m_LastComboBox.SelectedIndex = i;
				}
			}
			m_IdleEdit.Text = m_Trigger.IdleAsString;
			// Setting Checked raises CheckedChanged, and the next lines then set the same enabled
			// state directly.
			m_IdleAmountCheckBox.Checked = m_Trigger.IdlePerAmount.Enabled;
			m_AmountEdit.Text = m_Trigger.IdlePerAmount.AmountAsString;
			m_IdleAmountEdit.Text = m_Trigger.IdlePerAmount.IdleAsString;
		    m_IdleAmountEdit.Enabled = m_AmountEdit.Enabled = m_AmountEachLabel.Enabled = m_AmountTimesLabel.Enabled = m_Trigger.IdlePerAmount.Enabled;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_LastComboBox = new System.Windows.Forms.ComboBox();
			this.m_NextEdit = new System.Windows.Forms.TextBox();
			this.m_IdleEdit = new System.Windows.Forms.TextBox();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_AmountTimesLabel = new System.Windows.Forms.Label();
			this.m_IdleAmountCheckBox = new System.Windows.Forms.CheckBox();
			this.m_AmountEdit = new System.Windows.Forms.TextBox();
			this.m_AmountEachLabel = new System.Windows.Forms.Label();
			this.m_IdleAmountEdit = new System.Windows.Forms.TextBox();
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label
			// 
			label.Location = new System.Drawing.Point(9, 11);
			label.Name = "m_Label";
			label.Size = new System.Drawing.Size(262, 13);
			label.TabIndex = 0;
			label.Text = "Trigger option when switch";
			// 
			// label2
			// 
			label2.Location = new System.Drawing.Point(23, 94);
			label2.Name = "m_IdleLabel";
			label2.Size = new System.Drawing.Size(157, 13);
			label2.TabIndex = 0;
			label2.Text = "Processing time, sec:";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			label3.Location = new System.Drawing.Point(23, 35);
			label3.Name = "m_LastLabel";
			label3.Size = new System.Drawing.Size(60, 13);
			label3.TabIndex = 0;
			label3.Text = "From:";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			label4.Location = new System.Drawing.Point(23, 62);
			label4.Name = "m_NextLabel";
			label4.Size = new System.Drawing.Size(60, 13);
			label4.TabIndex = 0;
			label4.Text = "To:";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_LastComboBox
			// 
			this.m_LastComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.m_LastComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_LastComboBox.FormattingEnabled = true;
			this.m_LastComboBox.Location = new System.Drawing.Point(91, 31);
			this.m_LastComboBox.Name = "m_LastComboBox";
			this.m_LastComboBox.Size = new System.Drawing.Size(250, 21);
			this.m_LastComboBox.TabIndex = 3;
			// 
			// m_NextEdit
			// 
			this.m_NextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.m_NextEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_NextEdit.Location = new System.Drawing.Point(90, 59);
			this.m_NextEdit.Name = "m_NextEdit";
			this.m_NextEdit.ReadOnly = true;
			this.m_NextEdit.Size = new System.Drawing.Size(251, 20);
			this.m_NextEdit.TabIndex = 0;
			// 
			// m_IdleEdit
			// 
			this.m_IdleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.m_IdleEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_IdleEdit.Location = new System.Drawing.Point(186, 92);
			this.m_IdleEdit.Name = "m_IdleEdit";
			this.m_IdleEdit.Size = new System.Drawing.Size(155, 20);
			this.m_IdleEdit.TabIndex = 4;
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(350, 58);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
			this.m_CancelButton.TabIndex = 1;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			// 
			// m_OKButton
			// 
			this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_OKButton.Location = new System.Drawing.Point(350, 29);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 23);
			this.m_OKButton.TabIndex = 2;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			// 
			// m_AmountTimesLabel
			// 
			this.m_AmountTimesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_AmountTimesLabel.Enabled = false;
			this.m_AmountTimesLabel.Location = new System.Drawing.Point(346, 151);
			this.m_AmountTimesLabel.Name = "m_AmountTimesLabel";
			this.m_AmountTimesLabel.Size = new System.Drawing.Size(79, 17);
			this.m_AmountTimesLabel.TabIndex = 0;
			this.m_AmountTimesLabel.Text = "times";
			// 
			// m_IdleAmountCheckBox
			// 
			this.m_IdleAmountCheckBox.Location = new System.Drawing.Point(26, 124);
			this.m_IdleAmountCheckBox.Name = "m_IdleAmountCheckBox";
			this.m_IdleAmountCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.m_IdleAmountCheckBox.Size = new System.Drawing.Size(154, 17);
			this.m_IdleAmountCheckBox.TabIndex = 5;
			this.m_IdleAmountCheckBox.Text = "Extra time, sec.";
			this.m_IdleAmountCheckBox.UseVisualStyleBackColor = true;
			this.m_IdleAmountCheckBox.CheckedChanged += new System.EventHandler(this.m_IdleAmountCheckBox_CheckedChanged);
			// 
			// m_AmountEdit
			// 
			this.m_AmountEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.m_AmountEdit.BackColor = System.Drawing.SystemColors.Window;
			this.m_AmountEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_AmountEdit.Enabled = false;
			this.m_AmountEdit.Location = new System.Drawing.Point(254, 148);
			this.m_AmountEdit.Name = "m_AmountEdit";
			this.m_AmountEdit.Size = new System.Drawing.Size(86, 20);
			this.m_AmountEdit.TabIndex = 7;
			// 
			// m_AmountEachLabel
			// 
			this.m_AmountEachLabel.Enabled = false;
			this.m_AmountEachLabel.Location = new System.Drawing.Point(178, 150);
			this.m_AmountEachLabel.Name = "m_AmountEachLabel";
			this.m_AmountEachLabel.Size = new System.Drawing.Size(70, 17);
			this.m_AmountEachLabel.TabIndex = 0;
			this.m_AmountEachLabel.Text = "each";
			this.m_AmountEachLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// m_IdleAmountEdit
			// 
			this.m_IdleAmountEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.m_IdleAmountEdit.BackColor = System.Drawing.SystemColors.Window;
			this.m_IdleAmountEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_IdleAmountEdit.Enabled = false;
			this.m_IdleAmountEdit.Location = new System.Drawing.Point(186, 121);
			this.m_IdleAmountEdit.Name = "m_IdleAmountEdit";
			this.m_IdleAmountEdit.Size = new System.Drawing.Size(155, 20);
			this.m_IdleAmountEdit.TabIndex = 6;
			// 
			// TriggerProcedureForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(434, 183);
			this.Controls.Add(this.m_AmountTimesLabel);
			this.Controls.Add(this.m_IdleAmountCheckBox);
			this.Controls.Add(this.m_AmountEdit);
			this.Controls.Add(this.m_AmountEachLabel);
			this.Controls.Add(this.m_IdleAmountEdit);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.m_IdleEdit);
			this.Controls.Add(this.m_NextEdit);
			this.Controls.Add(label4);
			this.Controls.Add(label3);
			this.Controls.Add(this.m_LastComboBox);
			this.Controls.Add(label2);
			this.Controls.Add(label);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(450, 222);
			this.Name = "TriggerProcedureForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Trigger Definition";
			this.Load += new System.EventHandler(this.TriggerProcedureForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
