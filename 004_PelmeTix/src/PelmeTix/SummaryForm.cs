/*
 * Shows a Summary's parameters and procedures in two tabbed list views and lets the user add,
 * change or delete entries through a ParametersForm or ProceduresForm dialog. Commit must be
 * called before the form loads, because Load builds both lists from m_Summary.Parameters and
 * m_Summary.Procedures. Tab index 1 means the Variables list; any other index means the Commands
 * list, and every handler picks the list and the dialog this way. The window size is read from the
 * current user's registry in the constructor and written back when the form closes.
 * ScaleButtonImage is a separate static helper that caches a DPI percentage in _dpiscale.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Security;

namespace PelmeTix
{
	/// <summary>
	/// Summary 
	/// </summary>
	public partial class SummaryForm : Form
	{
		/// <summary>
		/// Returns whatever Commit stored, so it is null until Commit runs.
		/// </summary>
		public Library Library { get { return m_Library; } }
		public Summary Summary { get { return m_Summary; } }

		/// <summary>
		/// Constructor
		/// </summary>
		public SummaryForm()
		{
			// Must run first: the designer sets the default Size that the registry lookup below
			// falls back to.
			InitializeComponent();

			// Size\Position
			try
			{
				// Opened read-only; if the key does not exist, the constructor returns early and
				// the form keeps its designer size.
				using (RegistryKey mkOptionsMeasurement2 = Registry.CurrentUser.OpenSubKey(@"Software\EvtaBex\CalraTec 2023\Options", false))
				{
					if (mkOptionsMeasurement2 == null) return;

					// Each value falls back to the current dimension when that name is missing;
					// the int cast matches the DWORD values that SetValue writes from ints on
					// close.
					Size = new Size((int)mkOptionsMeasurement2.GetValue("SummaryFormWidth", Size.Width)
						, (int)mkOptionsMeasurement2.GetValue("SummaryFormHeight", Size.Height));

					mkOptionsMeasurement2.Close();
				}
			}
			catch (SecurityException) { }
		}

		
		/// <summary>
		/// Freeing the dialog window
		/// </summary>
		private void SummaryForm_Closed(object sender, FormClosedEventArgs e)
		{
			// Save position and size
			try
			{
				// OpenSubKey does not create the key, so the size is saved only when the key
				// already exists.
				using (RegistryKey mkOptionsMeasurement2 = Registry.CurrentUser.OpenSubKey(@"Software\EvtaBex\CalraTec 2023\Options", true))
				{
					if (mkOptionsMeasurement2 == null) return;

					// Size is the outer form size, the same property the constructor restores, so
					// the window reopens at the size it had when closed.
					mkOptionsMeasurement2.SetValue("SummaryFormWidth", Size.Width);
					mkOptionsMeasurement2.SetValue("SummaryFormHeight", Size.Height);
				}
			}
			catch (SecurityException) { }
		}
		

		/// <summary>
		/// Forwarding data
		/// </summary>
		public void Commit(Library library, Summary summary)
		{
			// Only stores the references; later handlers sort and remove directly in these Summary
			// lists, and OK and Cancel both just close the form.
			m_Library = library;
			m_Summary = summary;
		}

		/// <summary>
		/// Check the selected element
		/// </summary>
		protected bool IsListViewItemSelected()
		{
			// Controls were added Commands first, then Variables, so index 1 is the Variables
			// page.
			ListView listView = (m_ConfigurationTabControl.SelectedIndex == 0x01) ? m_ParametersListView : m_ProceduresListView;

			// Returns true only for exactly one selected row that carries a Tag; Change and Delete
			// use this to decide whether they are enabled.
			if (listView.Items.Count <= 0x00) return false;
			if (listView.SelectedItems.Count != 0x01) return false;
			if (listView.SelectedItems[0x00].Tag == null) return false;

			return true;
		}

		// => ParametersListView
		// Add \ Update ListViewItem
		protected ListViewItem _ParametersListViewItem(ParameterItem parameter, bool selection = true)
		{
			// Parameters without a Reference get no row, although they stay in m_Summary.
			if (parameter.Reference == null)
				return null;
			
			ListViewItem item = new ListViewItem((parameter.Relevance != null) ? parameter.Relevance : "");
			// A null keyword shows as "(null)" and an empty one as "(blank)", so the two cases
			// stay distinct.
			item.SubItems.Add((parameter.Keyword != null) ? (parameter.Keyword.Length > 0x00) ? parameter.Keyword : "(blank)" : "(null)");
			// A null keyword puts the row in group 1, internal parameters; any other keyword, even
			// an empty one, goes to group 0. The Count check guards the index.
			if (m_ParametersListView.Groups != null && m_ParametersListView.Groups.Count > 0x01)
				item.Group = m_ParametersListView.Groups[(parameter.Keyword != null) ? 0x00 : 0x01];
			item.SubItems.Add((parameter.Reference != null) ? parameter.Reference : "");
			item.SubItems.Add(parameter.TypeAsString);
			item.Tag = parameter;
			// Defaults to selected; _ParametersListView passes false for every item except the one
			// it wants selected.
			item.Selected = selection;

			return item;
		}

		/// <summary>
		/// Rewrites an existing row in place. It needs the text plus the three added subitems, and
		/// it leaves the row untouched when the row is shorter or the Reference is null.
		/// </summary>
		protected void _ParametersListViewItem(ParameterItem parameter, ListViewItem item)
		{

			if (item.SubItems.Count < 0x04)
				return;

			if (parameter.Reference == null)
				return;
			
			item.Text = ((parameter.Relevance != null) ? parameter.Relevance : "");
			item.SubItems[0x01].Text = (parameter.Keyword != null) ? (parameter.Keyword.Length > 0x00) ? parameter.Keyword : "(blank)" : "(null)";
			if (m_ParametersListView.Groups != null && m_ParametersListView.Groups.Count > 0x01)
				item.Group = m_ParametersListView.Groups[(parameter.Keyword != null) ? 0x00 : 0x01];
			item.SubItems[0x02].Text = ((parameter.Reference != null) ? parameter.Reference : "");
			item.SubItems[0x03].Text = parameter.TypeAsString;
			item.Tag = parameter;
		}

		// Loading configuration
		protected void _ParametersListView(ParameterItem selectedParameter = null)
		{
			// BeginUpdate suppresses redrawing while the list is cleared and rebuilt in the order
			// of m_Summary.Parameters.
			m_ParametersListView.BeginUpdate();
			m_ParametersListView.Items.Clear();

			foreach (ParameterItem parameter in m_Summary.Parameters)
			{
				// Only the item that compares equal to selectedParameter is selected; with the
				// default null, no row is selected.
				ListViewItem item = _ParametersListViewItem(parameter, (parameter == selectedParameter));
				if (item != null)
					m_ParametersListView.Items.Add(item);
			}
			
			m_ParametersListView.EndUpdate();
		}
		
		// => ProceduresListView
		// Add \ Update ListViewItem
		protected ListViewItem _ProceduresListViewItem(ProcedureItem procedure, bool selection = true)
		{
			// Procedures without a Keyword get no row.
			if (procedure.Keyword == null)
				return null;
			
			ListViewItem item = new ListViewItem((procedure.Relevance != null) ? procedure.Relevance : "");
			item.SubItems.Add((procedure.Keyword != null) ? procedure.Keyword : "");
			// The group is chosen by the keyword's first character and needs all four groups. A
			// keyword starting with anything other than G, M, T or # gets no group.
			if (procedure.Keyword != null && m_ProceduresListView.Groups != null && m_ProceduresListView.Groups.Count > 0x03)
			{
				if (procedure.Keyword.StartsWith("G")) item.Group = m_ProceduresListView.Groups[0x00];
				else if (procedure.Keyword.StartsWith("M")) item.Group = m_ProceduresListView.Groups[0x01];
				else if (procedure.Keyword.StartsWith("T")) item.Group = m_ProceduresListView.Groups[0x02];
				else if (procedure.Keyword.StartsWith("#")) item.Group = m_ProceduresListView.Groups[0x03];
			}

			// Builds the command-type column. Example: a script and two triggers give "Script rate
			// / Trigger values", triggers alone give "Trigger values", and neither gives "Single
			// value".
			var cmdValue = "";
			if (procedure.ScriptSource != null || procedure.ScriptFunction != null)
			{
				cmdValue = "Script rate";
			}
			if (procedure.Triggers != null && procedure.Triggers.Count > 0x00)
			{
				cmdValue += ((cmdValue.Length > 0x00) ? " / Trigger values" : "Trigger values");
			}
			if (cmdValue.Length <= 0x00)
			{
				cmdValue = "Single value";
			}
			item.SubItems.Add(cmdValue);
			item.Tag = procedure;
			item.Selected = selection;

			return item;
		}

		/// <summary>
		/// Needs three columns. Unlike the add overload, it checks the procedure, not its Keyword,
		/// so a null Keyword writes an empty keyword cell and leaves the old group.
		/// </summary>
		protected void _ProceduresListViewItem(ProcedureItem procedure, ListViewItem item)
		{
			if (item.SubItems.Count < 0x03)
				return;

			if (procedure == null)
				return;
			
			item.Text = (procedure.Relevance != null) ? procedure.Relevance : "";
			item.SubItems[0x01].Text = ((procedure.Keyword != null) ? procedure.Keyword : "");
			if (procedure.Keyword != null && m_ProceduresListView.Groups != null && m_ProceduresListView.Groups.Count > 0x03)
			{
				if (procedure.Keyword.StartsWith("G")) item.Group = m_ProceduresListView.Groups[0x00];
				else if (procedure.Keyword.StartsWith("M")) item.Group = m_ProceduresListView.Groups[0x01];
				else if (procedure.Keyword.StartsWith("T")) item.Group = m_ProceduresListView.Groups[0x02];
				else if (procedure.Keyword.StartsWith("#")) item.Group = m_ProceduresListView.Groups[0x03];
			}

			var cmd = "";
			if (procedure.ScriptSource != null || procedure.ScriptFunction != null)
			{
				cmd += "Script rate";
			}
			if (procedure.Triggers != null && procedure.Triggers.Count > 0x00)
			{
				cmd += ((cmd.Length > 0x00) ? " / Trigger values" : "Trigger values");
			}
			if (cmd.Length <= 0x00)
			{
				cmd = "Single value";
			}
			item.SubItems[0x02].Text = cmd;
			item.Tag = procedure;
		}

		// Loading configuration
		protected void _ProceduresListView(ProcedureItem selectedProcedure = null)
		{
			// Rebuilds from m_Summary.Procedures in the same way as the parameter list.
			m_ProceduresListView.BeginUpdate();
			m_ProceduresListView.Items.Clear();

			foreach (ProcedureItem procedure in m_Summary.Procedures)
			{
				ListViewItem item = _ProceduresListViewItem(procedure, (procedure == selectedProcedure));
				if (item != null)
					m_ProceduresListView.Items.Add(item);
			}
			
			m_ProceduresListView.EndUpdate();
		}				

		/// <summary>
		/// Loading form
		/// </summary>
		private void SummaryForm_Load(object sender, EventArgs e)
		{
			// Neither call passes a selection, so nothing starts selected and the two buttons
			// below start disabled.
			_ParametersListView();
			_ProceduresListView();

			m_ChangeItemButton.Enabled = m_DeleteItemButton.Enabled = IsListViewItemSelected();
		}		
					
		/// <summary>
		/// Closing the dialog
		/// </summary>
		private void m_OKButton_Click(object sender, EventArgs e)
		{			
			// The designer gives this button DialogResult.OK, and the Cancel button
			// DialogResult.Cancel, so ShowDialog's caller still sees which one closed the form.
			Close();
		}

		/// <summary>
		/// Closing the dialog
		/// </summary>
		private void m_CancelButton_Click(object sender, EventArgs e)
		{			
			Close();
		}

		/// <summary>
		/// Adding a new element
		/// </summary>
		private void m_AddButton_Click(object sender, EventArgs e)
		{
			// Select the TabPage with active element
			ListView listView = (m_ConfigurationTabControl.SelectedIndex == 0x01) ? m_ParametersListView : m_ProceduresListView;
		
			// Open a dialog window
			Form dialog = null;
			// Index 0 opens the procedure dialog and index 1 the parameter dialog.
			switch (m_ConfigurationTabControl.SelectedIndex)
			{			
				case 0x00: dialog = new ProceduresForm(); dialog.Owner = this; break;
				case 0x01: dialog = new ParametersForm(); dialog.Owner = this; break;
			}
			// On any result other than OK, the dialog is disposed and focus returns to the list
			// with no change.
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				dialog.Dispose(); listView.Select(); return;
			}

			// Process the result of work
			switch (m_ConfigurationTabControl.SelectedIndex)
			{			
				case 0x00: 
					
					// The view is rebuilt from m_Summary instead of appending a row, so rows
					// follow comparer order and the row matching the dialog's ItemOutcome is
					// selected.
					m_Summary.Procedures.Sort(new ProcedureItemComparer());

					_ProceduresListView((dialog as ProceduresForm).ItemOutcome); break;
				case 0x01:

					m_Summary.Parameters.Sort(new ParameterItemComparer());

					_ParametersListView((dialog as ParametersForm).ItemOutcome); break;
			}
			
			dialog.Dispose(); listView.Select();

			// After the rebuild, the list scrolls so the selected row is visible.
			if (listView.SelectedItems.Count > 0x00)
				listView.EnsureVisible(listView.SelectedItems[0x00].Index);

			m_ChangeItemButton.Enabled = m_DeleteItemButton.Enabled = IsListViewItemSelected();
		}

		/// <summary>
		/// Editing the item
		/// </summary>
		private void m_ChangeButton_Click(object sender, EventArgs e)
		{
			// Check the selected element
			ListView listView = (m_ConfigurationTabControl.SelectedIndex == 0x01) ? m_ParametersListView : m_ProceduresListView;

			// Same single-row-with-Tag rule as IsListViewItemSelected.
			if (listView.SelectedItems.Count != 0x01) return;
			if (listView.SelectedItems[0x00].Tag == null) return;

			// Open a dialog window
			Form dialog = null;
			switch (m_ConfigurationTabControl.SelectedIndex)
			{
				// The dialog is prefilled from the selected row's Tag.
				case 0x00: dialog = new ProceduresForm(); dialog.Owner = this; (dialog as ProceduresForm).FillProceduresForm(listView.SelectedItems[0x00].Tag as ProcedureItem); break;
				case 0x01: dialog = new ParametersForm(); dialog.Owner = this; (dialog as ParametersForm).FillParametersForm(listView.SelectedItems[0x00].Tag as ParameterItem); break;
			}
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				dialog.Dispose(); listView.Select(); return;
			}

			// Process the result of work
			switch (m_ConfigurationTabControl.SelectedIndex)
			{
				// Only the selected row is rewritten, with no re-sort, so an edited keyword can
				// leave the row out of comparer order until the next rebuild.
				case 0x00: _ProceduresListViewItem((dialog as ProceduresForm).ItemOutcome, listView.SelectedItems[0x00]); break;
				case 0x01: _ParametersListViewItem((dialog as ParametersForm).ItemOutcome, listView.SelectedItems[0x00]); break;
			}

			dialog.Dispose(); listView.Select();
			m_ChangeItemButton.Enabled = m_DeleteItemButton.Enabled = IsListViewItemSelected();
		}

		/// <summary>
		/// Deleting the item
		/// </summary>
		private void m_DeleteButton_Click(object sender, EventArgs e)
		{
			// Check the selected element
			ListView listView = (m_ConfigurationTabControl.SelectedIndex == 0x01) ? m_ParametersListView : m_ProceduresListView;

			if (listView.SelectedItems.Count != 0x01) return;
			if (listView.SelectedItems[0x00].Tag == null) return;

			// Remove the element from the Summary
			switch (m_ConfigurationTabControl.SelectedIndex)
			{
				// Index 1 removes a parameter; any other index removes a procedure, matching the
				// choice of list above.
				case 0x01: m_Summary.Parameters.Remove(listView.SelectedItems[0x00].Tag as ParameterItem); break;
				default: m_Summary.Procedures.Remove(listView.SelectedItems[0x00].Tag as ProcedureItem); break;
			}			
			// The row is removed directly, without a rebuild. Closing with Cancel afterwards does
			// not restore the removed item to m_Summary.
			listView.Items.Remove(listView.SelectedItems[0x00]);
		}

		/// <summary>
		/// Changing selection
		/// </summary>
		private void m_ListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both lists share this handler; the check uses the list on the active tab.
			m_ChangeItemButton.Enabled = m_DeleteItemButton.Enabled = IsListViewItemSelected();
		}

		/// <summary>
		/// Follows the same steps as the Change button, so a double-click edits the selected row.
		/// </summary>
		private void m_ListView_DoubleClick(object sender, EventArgs e)
		{
			// Check the selected element
			ListView listView = (m_ConfigurationTabControl.SelectedIndex == 0x01) ? m_ParametersListView : m_ProceduresListView;

			if (listView.SelectedItems.Count != 0x01) return;
			if (listView.SelectedItems[0x00].Tag == null) return;

			// Open a dialog window
			Form dialog = null;
			switch (m_ConfigurationTabControl.SelectedIndex)
			{
				case 0x00: dialog = new ProceduresForm(); dialog.Owner = this; (dialog as ProceduresForm).FillProceduresForm(listView.SelectedItems[0x00].Tag as ProcedureItem); break;
				case 0x01: dialog = new ParametersForm(); dialog.Owner = this; (dialog as ParametersForm).FillParametersForm(listView.SelectedItems[0x00].Tag as ParameterItem); break;
			}
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				dialog.Dispose(); listView.Select(); return;
			}

			// Process the result of work
			switch (m_ConfigurationTabControl.SelectedIndex)
			{
				case 0x00: _ProceduresListViewItem((dialog as ProceduresForm).ItemOutcome, listView.SelectedItems[0x00]); break;
				case 0x01: _ParametersListViewItem((dialog as ParametersForm).ItemOutcome, listView.SelectedItems[0x00]); break;
			}

			dialog.Dispose(); listView.Select();
			m_ChangeItemButton.Enabled = m_DeleteItemButton.Enabled = IsListViewItemSelected();
		}

		/// <summary>
		/// Changing tabs
		/// </summary>
		private void m_TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The enablement must follow the newly shown tab's selection; focusing that list lets
			// the keyboard act on it at once.
			m_ChangeItemButton.Enabled = m_DeleteItemButton.Enabled = IsListViewItemSelected();

			ListView listView = (m_ConfigurationTabControl.SelectedIndex == 0x01) ? m_ParametersListView : m_ProceduresListView;
			listView.Select();
		}

		/// <summary>
		/// Changing the size of the window
		/// </summary>
		private void m_ListView_SizeChanged(object sender, EventArgs e)
		{			
			// Subtracting the scrollbar width keeps the columns from causing horizontal scrolling
			// when a vertical scrollbar appears. Both lists are resized whichever one raised the
			// event.
			int scrollW = SystemInformation.VerticalScrollBarWidth;

			// Width of columns
			int width = m_ProceduresListView.ClientSize.Width - scrollW;

			// Ratios are 3:3:4. Example: client width 656 minus a 17 px scrollbar gives 639, so
			// the widths are 191, 191 and 255, and integer division leaves 2 px unused.
			m_ProcedureKeywordColumn.Width = (3 * width) / 10;
			m_ProcedureCommandColumn.Width = (3 * width) / 10;
			m_ProcedureDescriptionColumn.Width = (2 * width) / 5;
			m_ProceduresListView.Update();

			width = m_ParametersListView.ClientSize.Width - scrollW;

			// Ratios are 1:2:3:4 of the width; with 639 px this gives 63, 127, 191 and 255.
			m_ParameterKeywordColumn.Width = width / 10;
			m_ParameterVariableColumn.Width = (2 * width) / 10;			
			m_ParameterReferenceColumn.Width = (3 * width) / 10;
			m_ParameterDescriptionColumn.Width = (2 * width) / 5;
			m_ParametersListView.Update();
		}

		public static void ScaleButtonImage(Button button)
		{
			// The DPI is measured once per process on the first button passed in; later calls
			// reuse the cached percentage.
			if (_dpiscale == 0x00)
			{
				Graphics g = button.CreateGraphics();

				var dpiY = (g.DpiY);

				// Common DPIs map to exact percentages; any other DPI gives DpiY*100/96 truncated,
				// for example 110 DPI gives 114.
				if (dpiY.Equals(96f)) _dpiscale = 100;
				else if (dpiY.Equals(120f)) _dpiscale = 125;
				else if (dpiY.Equals(144f)) _dpiscale = 150;
				else if (dpiY.Equals(168f)) _dpiscale = 175;
				else if (dpiY.Equals(192f)) _dpiscale = 200;
				else if (dpiY.Equals(216f)) _dpiscale = 225;
				else if (dpiY.Equals(240f)) _dpiscale = 250;
				else if (dpiY.Equals(288f)) _dpiscale = 300;
				else if (dpiY.Equals(336f)) _dpiscale = 350;
				else
					_dpiscale = (int)((long)(g.DpiY) * 0x64 / 0x60);

				g.Dispose();
			}

			if (_dpiscale == 0x00) return;
			// At 100 percent the image is left unchanged.
			if (_dpiscale == 0x64) return;

			if (_dpiscale != 0x64)
			{
				// Размер исходного image
				var imageW = button.Image.Width;
				// The new size is the old size times the percentage over 100, truncated; a 16x16
				// image becomes 20x20 at 125 and 24x24 at 150.
				var imageH = button.Image.Height;

				// Новый size
				Bitmap bitmap = new Bitmap(imageW * _dpiscale / 100, imageH * _dpiscale / 100);
				// Copies the source DPI metadata so the scaled bitmap reports the same resolution
				// as the original.
				bitmap.SetResolution(button.Image.HorizontalResolution, button.Image.VerticalResolution);
				Graphics g = Graphics.FromImage(bitmap);
				// SourceCopy writes pixels and alpha directly instead of blending them onto the
				// empty bitmap.
				g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

				System.Drawing.Rectangle imageRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
				// The whole source image is stretched into the full new rectangle.
				g.DrawImage(button.Image, imageRect, 0, 0, imageW, imageH, GraphicsUnit.Pixel);
				g.Dispose();
				// Each call scales the button's current image, so calling it twice on the same
				// button enlarges the image twice.
				button.Image = (Image)bitmap;
			}
		}				
	}
}
