/*
 * Builds a property row whose value is a multiline, vertically scrolling text box, shown beside a
 * name label, an image and an optional button. The constructor wires preview-key, key and focus
 * events to chapter-specific handlers, seeds the current and preceding text from the starting
 * value, and tags each control with this item. The category and pane then drive the row through
 * MergeControls, PlaceControls and ResizeControls. RefreshInCategory copies a newer item's state
 * onto the stored one through op_Assign.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using CalraTec;



// property items consisting of three columns, a button, a label and a multiline edit control

public class TextChapterEdit : SinglePropertyWithButton
{
  // private:
  protected bool _focused;
  /// <summary>
  /// Cached text. The ItemText getter reads this field, not the box's Text.
  /// </summary>
  protected string/*^*/ _current; // tells how the current objects are configured
  protected string/*^*/ _preceding; // tells how the preceding objects were configured
  private int _height;
  private int _interval;

  // public:
  public TextChapterEdit/*^*/(int id, string name, string value, string button) :
    this(id, name, value, DpiService.DpiScaledImage(button)) { }

  public TextChapterEdit(int id, string name, string value, Image button)
    : base(id, name, button)
  {
    _focused = false;
    // The base height of 32 scaled leaves room for several lines of text. The pane later grows by
    // the box's actual height plus the gap, for example 32 + 5 = 37 before scaling.
    _height = DpiService.DpiScaledValue(32);
    _interval = DpiService.DpiScaledValue(5);

    try
    {
      TextBox edit = new DoubleBufferedTextBox();
      edit.Visible = true;
      edit.TabStop = true;
      // With Multiline on and AcceptsReturn off, a plain Enter does not add a line break. Keys are
      // also routed to the chapter handlers through PreviewKeyDown below.
      edit.Multiline = true;
      edit.AcceptsReturn = false;
      edit.ScrollBars = ScrollBars.Vertical;
      edit.Font = new Font(edit.Font, FontStyle.Regular);
      if (value != null)
        edit.Text = value;
      edit.PreviewKeyDown += new PreviewKeyDownEventHandler(_ItemEventHandler.PreviewKeyDown_TextChapterEdit);
      edit.KeyUp += new KeyEventHandler(_ItemEventHandler.KeyUp_TextChapterEdit);
      edit.GotFocus += new EventHandler(_ItemEventHandler.Enter_TextChapterEdit);
      edit.LostFocus += new EventHandler(_ItemEventHandler.Leave_TextChapterEdit);
      _valueField = edit;
      // ItemText writes both the cache and the box, so it must come after the assignment to
      // _valueField.
      ItemText = value;
      ItemPrecedingText = ItemText;

      _nameField.Tag = this;
      _imageField.Tag = this;
      _valueField.Tag = this;
      if (_buttonField != null)
      {
        _buttonField.Tag = this;
        _buttonField.KeyUp += new KeyEventHandler(_EventHandler.KeyUp_PropertyItem);
        _buttonField.KeyDown += new KeyEventHandler(_EventHandler.KeyDown_PropertyItem);
      }

      // resize the fields, only the double value fields must stay in their sizes, 0,_height is a dummy
      _nameField.Size = new Size(0, _height);
      _imageField.Size = new Size(0, _height);
      _valueField.Size = new Size(0, _height);
      if (_buttonField != null)
        _buttonField.Size = new Size(0, _button_height);
    }
    catch
    {
      Dispose();
      throw;
    }
  }

  public TextChapterEdit(int id, string name, string value) : this(id, name, value, (Image)null) { }

  /// <summary>
  /// Copies focus, cached text and box text from item, then resets the preceding text to the
  /// current text. Sizes and the button follow the same keep, drop or take-over rules as the other
  /// rows. Returns this.
  /// </summary>
  public TextChapterEdit op_Assign(TextChapterEdit item)
  {
    _focused = item._focused;
    _current = item._current;

    _valueField.Text = item._valueField.Text;

    ItemPrecedingText = ItemText;

    _nameField.Tag = this;
    _imageField.Tag = this;
    _valueField.Tag = this;
    _nameField.Size = item._nameField.Size;
    _imageField.Size = item._imageField.Size;
    _valueField.Size = item._valueField.Size;
    if (item._buttonField == null)
      _buttonField = null;
    else if (_buttonField == null)
    {
      _buttonField = item._buttonField;
      _buttonField.Tag = this;
      _buttonField.Size = item._buttonField.Size;
    }
    else
    {
      _buttonField.Tag = this;
      _buttonField.Size = item._buttonField.Size;
    }
    return this;
  }

  /// <summary>
  /// Overwrites the stored item that has the same _ID and returns it. Returns null for a
  /// non-Category argument, category ID 268435460, a missing index or a different runtime type.
  /// </summary>
  public override PropertyItem RefreshInCategory(/*^ IPropertyPane* ^*/object /*[Out]*/@object)
  {
    Category item = @object as Category;
    if (item != null && item._ID != 268435460)
    {
      int index = item.SearchForItemIndex(_ID);
      if (index < 0) // should not occur
        return null;
      if (GetType() != item._Items[index].GetType()) // should not occur
        return null;

      (item._Items[index] as TextChapterEdit).op_Assign(this);
      return item._Items[index];
    }
    return null;
  }

  public override void MergeControls(/*^ Category* ^*/object category)
  {
    PlaceControls(category);
    Category item = category as Category;
    if (item != null)
    {
      item._ControlList.Add(_nameField);
      item._ControlList.Add(_imageField);
      item._ControlList.Add(_valueField);
      if (_buttonField != null)
        item._ControlList.Add(_buttonField);
    }
  }

  public override void PlaceControls(/*^ Category* ^*/object category)
  {
    Category item = category as Category;
    if (item != null)
    {
      _nameField.Visible = !item.IsCollapsed();
      _imageField.Visible = !item.IsCollapsed();
      _valueField.Visible = !item.IsCollapsed();
      if (_buttonField != null)
        _buttonField.Visible = !item.IsCollapsed();
    }
  }

  /// <summary>
  /// Only an expanded category is laid out. The pane grows by the box's own height, so a box
  /// resized elsewhere moves the rows below it.
  /// </summary>
  public override void ResizeControls(/*^ IPropertyPane* ^*/object pane)
  {
    PropertyPane ta = pane as PropertyPane;
    if (ta != null && !(_Category as Category).IsCollapsed())
    {
      _nameField.Location = new Point(0, ta._Height);
      _imageField.Location = new Point(0, ta._Height);
      _valueField.Location = new Point(0, ta._Height);
      if (_buttonField != null)
        _buttonField.Location = new Point(0, ta._Height - (_button_height - _height) / 2);

      ta.IncreasePaneHeight(_valueField.Size.Height + _interval);
      base.ResizeControls(pane);
    }
  }

  /// <summary>
  /// The getter returns the cache, while the setter keeps the cache and the box in step.
  /// </summary>
  public string ItemText
  {
    get { return _current; }
    set { _current = value; _valueField.Text = value; }
  }

  public string ItemPrecedingText
  {
    get { return _preceding; }
    set { _preceding = value; }
  }

  public bool ItemFocus
  {
    get { return _focused; }
    set { _focused = value; }
  }
}
