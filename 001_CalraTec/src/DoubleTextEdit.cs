/*
 * Builds a property row with a name label, an image, two single-line text boxes and an optional
 * button, all sized by DPI-scaled values. The constructor creates both boxes and wires their key
 * and focus events to shared handlers. It seeds each box's current and preceding text from the
 * starting value and tags every control with this item. A category hands the controls over and
 * sets their visibility through MergeControls, and the pane stacks the row at its running height
 * through ResizeControls. RefreshInCategory copies a newer item's state onto the instance already
 * stored in the category through op_Assign.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using CalraTec;



// property items consisting of three columns, a button, a double label and a double edit control

public class DoubleTextEdit : DoublePropertyWithButton
{
  // private:
  protected bool _focused1;
  /// <summary>
  /// Focus flags for the two boxes. They are read and written through the ItemFocus indexer, index
  /// 1 for the first box and 2 for the second.
  /// </summary>
  protected bool _focused2;
  protected string/*^*/ _current1; // tells how the current objects are configured
  protected string/*^*/ _current2;
  /// <summary>
  /// Snapshot of the current text. It is taken at construction and again at each op_Assign, and
  /// set_ItemPrecedingText is its only other writer here.
  /// </summary>
  protected string/*^*/ _preceding1; // tells how the preceding objects were configured
  protected string/*^*/ _preceding2;
  /// <summary>
  /// Scaled row height, used for the placeholder sizes and to centre the button vertically. If the
  /// button were 25 high and this 21, the button would start (25 - 21) / 2 = 2 pixels above the
  /// row.
  /// </summary>
  private int _height;
  private int _interval;

  // public:
  public DoubleTextEdit/*^*/(int id, string name, string value1, string value2, string button) :
    this(id, name, value1, value2, DpiService.DpiScaledImage(button)) { }

  public DoubleTextEdit(int id, string name, string value1, string value2, Image button) : base(id, name, button)
  {
    _focused1 = false;
    _focused2 = false;

    _height = DpiService.DpiScaledValue(21);
    _interval = DpiService.DpiScaledValue(5);

    // If any step of building the controls throws, the catch disposes the partly built item and
    // rethrows, so the caller still sees the exception.
    try
    {
      TextBox edit1 = new DoubleBufferedTextBox();
      edit1.Visible = true;
      edit1.TabStop = true;
      edit1.Font = new Font(edit1.Font, FontStyle.Regular);
      if (value1 != null)
        edit1.Text = value1;
      edit1.KeyUp += new KeyEventHandler(_ItemEventHandler.KeyUp_TextEdit);
      edit1.GotFocus += new EventHandler(_ItemEventHandler.Enter_TextEdit);
      edit1.LostFocus += new EventHandler(_ItemEventHandler.Leave_TextEdit);
      // The field must be assigned before set_ItemText, because set_ItemText writes through
      // _value1Field. The preceding text is then seeded from the same value, so the two start
      // equal.
      _value1Field = edit1;
      set_ItemText(1, value1);
      set_ItemPrecedingText(1, get_ItemText(1));

      TextBox edit2 = new DoubleBufferedTextBox();
      edit2.Visible = true;
      edit2.TabStop = true;
      edit2.Font = new Font(edit2.Font, FontStyle.Regular);
      if (value2 != null)
        edit2.Text = value2;
      edit2.KeyUp += new KeyEventHandler(_ItemEventHandler.KeyUp_TextEdit);
      edit2.GotFocus += new EventHandler(_ItemEventHandler.Enter_TextEdit);
      edit2.LostFocus += new EventHandler(_ItemEventHandler.Leave_TextEdit);
      _value2Field = edit2;
      set_ItemText(2, value2);
      set_ItemPrecedingText(2, get_ItemText(2));

      // Every control carries this item in its Tag, so code that holds only a control can reach
      // the row that owns it.
      _nameField.Tag = this;
      _imageField.Tag = this;
      _value1Field.Tag = this;
      _value2Field.Tag = this;
      if (_buttonField != null)
      {
        _buttonField.Tag = this;
        _buttonField.KeyUp += new KeyEventHandler(_EventHandler.KeyUp_PropertyItem);
        _buttonField.KeyDown += new KeyEventHandler(_EventHandler.KeyDown_PropertyItem);
      }

      // resize the fields, only the double value fields must stay in their sizes, 0,_height is a dummy
      _nameField.Size = new Size(0, _height);
      _imageField.Size = new Size(0, _height);
      _value1Field.Size = new Size(0, _height);
      _value2Field.Size = new Size(0, _height);
      if (_buttonField != null)
        _buttonField.Size = new Size(0, _button_height);
    }
    catch
    {
      Dispose();
      throw;
    }
  }

  public DoubleTextEdit(int id, string name, string value1, string value2) : this(id, name, value1, value2, (Image)null) { }

  /// <summary>
  /// Copies the focus flags, current strings and box texts from item, then resets the preceding
  /// text to the current text rather than copying it. Sizes are copied. The button is kept when
  /// both items have one, dropped when the source has none, and taken over as the source's own
  /// control object when only the source has one. Returns this.
  /// </summary>
  public DoubleTextEdit op_Assign(DoubleTextEdit item)
  {
    _focused1 = item._focused1;
    _focused2 = item._focused2;
    _current1 = item._current1;
    _current2 = item._current2;

    _value1Field.Text = item._value1Field.Text;
    _value2Field.Text = item._value2Field.Text;

    set_ItemPrecedingText(1, get_ItemText(1));
    set_ItemPrecedingText(2, get_ItemText(2));

    _nameField.Tag = this;
    _imageField.Tag = this;
    _value1Field.Tag = this;
    _value2Field.Tag = this;
    _nameField.Size = item._nameField.Size;
    _imageField.Size = item._imageField.Size;
    _value1Field.Size = item._value1Field.Size;
    _value2Field.Size = item._value2Field.Size;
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
  /// Finds the stored item with the same _ID in the category, overwrites it from this one and
  /// returns it. Returns null when the argument is not a Category, its ID is 268435460, no index is
  /// found, or the stored item has a different runtime type.
  /// </summary>
  public override PropertyItem RefreshInCategory(/*^ IPropertyPane* ^*/object /*[Out]*/@object)
  {
    Category item = @object as Category;
    if (item != null && item._ID != 268435460)
    {
      int index = item.SearchForItemIndex(_ID);
      if (index < 0) // should not occur
        return null;
      // Comparing the types guards the cast below.
      if (GetType() != item._Items[index].GetType()) // should not occur
        return null;

      (item._Items[index] as DoubleTextEdit).op_Assign(this);
      return item._Items[index];
    }
    return null;
  }

  /// <summary>
  /// Visibility is set first, then the controls are appended to the category's list in the order
  /// name, image, first box, second box, button.
  /// </summary>
  public override void MergeControls(/*^ Category* ^*/object category)
  {
    PlaceControls(category);
    Category item = category as Category;
    if (item != null)
    {
      item._ControlList.Add(_nameField);
      item._ControlList.Add(_imageField);
      item._ControlList.Add(_value1Field);
      item._ControlList.Add(_value2Field);
      if (_buttonField != null)
        item._ControlList.Add(_buttonField);
    }
  }

  /// <summary>
  /// Hides every control when the category is collapsed and shows them otherwise. A null or
  /// non-Category argument leaves them untouched.
  /// </summary>
  public override void PlaceControls(/*^ Category* ^*/object category)
  {
    Category item = category as Category;
    if (item != null)
    {
      _nameField.Visible = !item.IsCollapsed();
      _imageField.Visible = !item.IsCollapsed();
      _value1Field.Visible = !item.IsCollapsed();
      _value2Field.Visible = !item.IsCollapsed();
      if (_buttonField != null)
        _buttonField.Visible = !item.IsCollapsed();
    }
  }

  /// <summary>
  /// Runs only when the category is expanded. Each control gets x 0 and the pane's current height
  /// as y, and the base call follows.
  /// </summary>
  public override void ResizeControls(/*^ IPropertyPane* ^*/object pane)
  {
    PropertyPane ta = pane as PropertyPane;
    if (ta != null && !(_Category as Category).IsCollapsed())
    {
      _nameField.Location = new Point(0, ta._Height);
      _imageField.Location = new Point(0, ta._Height);
      _value1Field.Location = new Point(0, ta._Height);
      _value2Field.Location = new Point(0, ta._Height);
      if (_buttonField != null)
        _buttonField.Location = new Point(0, ta._Height - (_button_height - _height) / 2);

      // The pane grows by the taller box plus the gap. For example, heights 21 and 25 with a gap
      // of 5 add 30.
      int height1 = _value1Field.Size.Height;
      int height2 = _value2Field.Size.Height;
      int height = height1 < height2 ? height2 : height1;

      ta.IncreasePaneHeight(_interval + height);
      base.ResizeControls(pane);
    }
  }

  /// <summary>
  /// Returns the cached current text, not the box's live Text. Any index other than 1 or 2 yields
  /// an empty string.
  /// </summary>
  public string get_ItemText(int index)
  {
    switch (index)
    {
      case 1: return _current1;
      case 2: return _current2;
    }
    return "";
  }

  /// <summary>
  /// Writes the value to both the cache and the matching box. Any other index is ignored.
  /// </summary>
  public void set_ItemText(int index, string value)
  {
    switch (index)
    {
      case 1: _value1Field.Text = _current1 = value; break;
      case 2: _value2Field.Text = _current2 = value; break;
    }
  }

  public string get_ItemPrecedingText(int index)
  {
    switch (index)
    {
      case 1: return _preceding1;
      case 2: return _preceding2;
    }
    return "";
  }

  /// <summary>
  /// Stores only the snapshot and leaves the boxes unchanged. Indexes outside 1 and 2 are ignored.
  /// </summary>
  public void set_ItemPrecedingText(int index, string/*^*/ @string)
  {
    switch (index)
    {
      case 1: _preceding1 = @string; break;
      case 2: _preceding2 = @string; break;
    }
  }

  //
  // IPropertyItemEditableText
  //

  [System.Runtime.CompilerServices.IndexerName("ItemFocus")]
  public bool this[int index]
  {
    // Out-of-range indexes read as false here and are ignored by the setter.
    get
    {
      // return item focus state
      switch (index)
      {
        case 1: return _focused1;
        case 2: return _focused2;
      }
      return false;
    }
    set
    {
      switch (index)
      {
        case 1: _focused1 = value; break;
        case 2: _focused2 = value; break;
      }
    }
  }

  /// <summary>
  /// Maps a box back to 1 or 2 by reference identity, and returns 0 for any other control. The
  /// result can be passed straight to the other index-based accessors.
  /// </summary>
  public int GetTextIndex(TextBox/*^*/ control)
  {
    if (control == _value1Field)
      return 1;
    else if (control == _value2Field)
      return 2;
    return 0;
  }
}
