using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalraTec;

/// <summary>
/// Handlers shared by the rows. Each finds its row through the sender's Tag, lets the row take the
/// new value through its Item members and, when the value differs from the preceding one, stores
/// it as preceding and reports the row to its pane.
/// </summary>
public static class _ItemEventHandler
{
  /// <summary>
  /// The pane the row's category sits in, or null for a row not yet in a pane.
  /// </summary>
  public static PropertyPane PaneOf(object sender)
  {
    PropertyItem item = (sender as Control).Tag as PropertyItem;
    Category category = (item == null) ? null : item._Category as Category;
    return (category == null) ? null : category._Pane as PropertyPane;
  }

  private static void Changed(Control sender)
  {
    PropertyPane pane = PaneOf(sender);
    if (pane != null)
      pane.RaiseItemChanged(sender.Tag as PropertyItem);
  }

  private static void Take<T>(Control sender, T value, T preceding, Action<T> store)
  {
    if (!EqualityComparer<T>.Default.Equals(value, preceding))
    {
      store(value);
      Changed(sender);
    }
  }

  // Edit boxes: NumberEdit, DoubleNumberEdit, TextEdit, DoubleTextEdit, TextChapterEdit. The
  // two-box rows keep the value, preceding value and focus of the box that fired.

  private static void Commit(TextBox box)
  {
    switch (box.Tag)
    {
      case NumberEdit row:
        row.ItemString = box.Text;
        Take(box, row.ItemString, row.ItemPrecedingString, value => row.ItemPrecedingString = value);
        break;
      case DoubleNumberEdit row:
        int number = row.GetNumberIndex(box);
        row.set_ItemString(number, box.Text);
        Take(box, row.get_ItemString(number), row.get_ItemPrecedingString(number), value => row.set_ItemPrecedingString(number, value));
        break;
      case TextEdit row:
        row.ItemText = box.Text;
        Take(box, row.ItemText, row.ItemPrecedingText, value => row.ItemPrecedingText = value);
        break;
      case DoubleTextEdit row:
        int text = row.GetTextIndex(box);
        row.set_ItemText(text, box.Text);
        Take(box, row.get_ItemText(text), row.get_ItemPrecedingText(text), value => row.set_ItemPrecedingText(text, value));
        break;
      case TextChapterEdit row:
        row.ItemText = box.Text;
        Take(box, row.ItemText, row.ItemPrecedingText, value => row.ItemPrecedingText = value);
        break;
    }
  }

  private static void Focus(TextBox box, bool focused)
  {
    switch (box.Tag)
    {
      case NumberEdit row: row.ItemFocus = focused; break;
      case DoubleNumberEdit row: row[row.GetNumberIndex(box)] = focused; break;
      case TextEdit row: row.ItemFocus = focused; break;
      case DoubleTextEdit row: row[row.GetTextIndex(box)] = focused; break;
      case TextChapterEdit row: row.ItemFocus = focused; break;
    }
  }

  private static void Leave(TextBox box)
  {
    Commit(box);
    Focus(box, false);
  }

  private static void KeyUp(TextBox box, KeyEventArgs e)
  {
    if (e.KeyCode == Keys.Return)
      Commit(box);
  }

  public static void Enter_NumberEdit(object sender, EventArgs e) { Focus(sender as TextBox, true); }
  public static void Leave_NumberEdit(object sender, EventArgs e) { Leave(sender as TextBox); }
  public static void KeyUp_NumberEdit(object sender, KeyEventArgs e) { KeyUp(sender as TextBox, e); }

  public static void Enter_TextEdit(object sender, EventArgs e) { Focus(sender as TextBox, true); }
  public static void Leave_TextEdit(object sender, EventArgs e) { Leave(sender as TextBox); }
  public static void KeyUp_TextEdit(object sender, KeyEventArgs e) { KeyUp(sender as TextBox, e); }

  public static void Enter_TextChapterEdit(object sender, EventArgs e) { Focus(sender as TextBox, true); }
  public static void Leave_TextChapterEdit(object sender, EventArgs e) { Leave(sender as TextBox); }
  public static void KeyUp_TextChapterEdit(object sender, KeyEventArgs e) { KeyUp(sender as TextBox, e); }

  /// <summary>
  /// Enter is no input for the multiline box, so the window may act on it before KeyUp; the text
  /// is taken here first.
  /// </summary>
  public static void PreviewKeyDown_TextChapterEdit(object sender, PreviewKeyDownEventArgs e)
  {
    if (e.KeyCode == Keys.Return)
      Commit(sender as TextBox);
  }

  // CheckItem

  public static void Change_CheckState(object sender, EventArgs e)
  {
    CheckItem row = (sender as Control).Tag as CheckItem;
    Take(sender as Control, row.ItemState != 0, row.ItemPrecedingState, value => row.ItemPrecedingState = value);
  }

  // ComboList, DoubleComboList

  /// <summary>
  /// Nothing to take while the list opens; the pick is taken when it closes.
  /// </summary>
  public static void Drop_ComboList(object sender, EventArgs e)
  {
  }

  public static void DropClosed_ComboList(object sender, EventArgs e)
  {
    Commit(sender as ComboBox);
  }

  /// <summary>
  /// While the list is open, moving through it changes the selection; only the closing pick
  /// counts.
  /// </summary>
  public static void Change_ComboList(object sender, EventArgs e)
  {
    ComboBox combo = sender as ComboBox;
    if (!combo.DroppedDown)
      Commit(combo);
  }

  private static void Commit(ComboBox combo)
  {
    switch (combo.Tag)
    {
      case ComboList row:
        Take(combo, row.ItemText, row.ItemPrecedingText, value => row.ItemPrecedingText = value);
        break;
      case DoubleComboList row:
        int index = row.GetComboIndex(combo);
        Take(combo, row.get_ItemText(index), row.get_ItemPrecedingText(index), value => row.set_ItemPrecedingText(index, value));
        break;
    }
  }

  // RadioList, RadioBool: a click unchecks one button and checks another; the checked one counts.

  public static void Change_RadioList(object sender, EventArgs e)
  {
    RadioButton button = sender as RadioButton;
    if (!button.Checked)
      return;
    RadioList row = button.Tag as RadioList;
    // Setting the index again clears the grey of "nothing selected".
    row.ItemIndex = row.ItemIndex;
    Take(button, row.ItemIndex, row.ItemPrecedingIndex, value => row.ItemPrecedingIndex = value);
  }

  public static void Change_RadioBool(object sender, EventArgs e)
  {
    RadioButton button = sender as RadioButton;
    if (!button.Checked)
      return;
    RadioBool row = button.Tag as RadioBool;
    Take(button, row.ItemBoolean ? 1 : 0, row.ItemPrecedingBoolean, value => row.ItemPrecedingBoolean = value);
  }

  // ButtonList, ButtonItem, row buttons, CaptionItem

  public static void Change_ButtonListItem(object sender, EventArgs e)
  {
    ButtonNoWrap button = sender as ButtonNoWrap;
    ButtonList row = button.Tag as ButtonList;
    Take(button, button.ID, row._ItemPrecedingID, value => { row.SelectButton(value); row._ItemPrecedingID = value; });
  }

  public static void Click_ButtonItem(object sender, EventArgs e)
  {
    Changed(sender as Control);
  }

  public static void Click_PropertyButton(object sender, EventArgs e)
  {
    Changed(sender as Control);
  }

  /// <summary>
  /// Collapses or expands the caption's category and lays the pane out again.
  /// </summary>
  public static void Click_CaptionItem(object sender, EventArgs e)
  {
    Category category = ((sender as Control).Tag as CaptionItem)._Category as Category;
    category.InvertCollapsed();
    foreach (PropertyItem item in category._Items)
      item.PlaceControls(category);
    PaneOf(sender).ResizePane();
  }
}

/// <summary>
/// Keys typed in any row are handed on to the pane.
/// </summary>
public static class _EventHandler
{
  public static void KeyDown_PropertyItem(object sender, KeyEventArgs e)
  {
    PropertyPane pane = _ItemEventHandler.PaneOf(sender);
    if (pane != null)
      pane.RaiseItemKeyDown(e);
  }

  public static void KeyUp_PropertyItem(object sender, KeyEventArgs e)
  {
    PropertyPane pane = _ItemEventHandler.PaneOf(sender);
    if (pane != null)
      pane.RaiseItemKeyUp(e);
  }
}
