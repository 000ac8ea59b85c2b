/*
 * Builds a read-only property row with a name label, an image, a value label and an optional
 * button. Constructor arguments set the value label's border, bold font and text alignment, and
 * long text is cut with an ellipsis. The row takes part in the same category and pane flow as the
 * editable rows. Its ItemText reads and writes the label's Text directly, with no cache.
 */
using System.Drawing;
using System.Windows.Forms;
using CalraTec;



// single control item, label only or with button

public class TextView : SinglePropertyWithButton
{
  // private:
  private int _height;
  private int _interval;

  // public:
  public TextView(int id, string name, string value, string button, bool border, bool bold, ContentAlignment align) :
    this(id, name, value, DpiService.DpiScaledImage(button), border, bold, align) { }

  public TextView(int id, string name, string value, Image button, bool border, bool bold, ContentAlignment align)
    : base(id, name, button)
  {
    _height = DpiService.DpiScaledValue(21);
    // Gap between rows. The pane grows by the label height plus this gap, for example 21 + 4 = 25
    // before scaling.
    _interval = DpiService.DpiScaledValue(4);

    try
    {
      Label edit;
      if (button != null) // PathLabel works only when the image path is not null (_imageField not null)
        edit = new PathLabel();
      else
        edit = new Label();

      edit.Visible = true;
      edit.TabStop = false;
      edit.TabIndex = 0;
      // With AutoSize off, the label keeps the size the layout gives it, so AutoEllipsis trims
      // overflowing text instead of the label widening.
      edit.AutoSize = false;
      edit.AutoEllipsis = true;
      edit.TextAlign = align;
      edit.BorderStyle = border ? BorderStyle.FixedSingle : BorderStyle.None;
      edit.Font = new Font(edit.Font, bold ? FontStyle.Bold : FontStyle.Regular);
      edit.Font = new Font(edit.Font.Name, edit.Font.Size, edit.Font.Style);
      if (value != null)
        edit.Text = value;
      _valueField = edit;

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

  public TextView(int id, string name, string value, bool border, bool bold, ContentAlignment align) :
    this(id, name, value, (Image)null, border, bold, align) { }

  /// <summary>
  /// When both value controls have the same runtime type name, only alignment, border and font are
  /// copied onto this label. Otherwise this item adopts the source's control object itself. The
  /// text is copied in either case, and sizes and the button then follow the same rules as the
  /// other rows.
  /// </summary>
  public TextView op_Assign(TextView item)
  {
    if (_valueField.GetType().ToString() == item._valueField.GetType().ToString())
    {
      Label w1 = _valueField as Label;
      Label w2 = item._valueField as Label;
      w1.TextAlign = w2.TextAlign;
      w1.BorderStyle = w2.BorderStyle;
      w1.Font = w2.Font;
    }
    else
      _valueField = item._valueField;

    _valueField.Text = item._valueField.Text;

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

      (item._Items[index] as TextView).op_Assign(this);
      return item._Items[index];
    }
    return null;
  }

  /// <summary>
  /// Visibility is set first, then the controls are appended in the order name, image, value,
  /// button.
  /// </summary>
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
  /// Only an expanded category is laid out. Controls go to x 0 at the pane's current height before
  /// the pane grows.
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
  /// Reads the label's Text live and returns null when there is no value control. Setting null
  /// leaves the shown text unchanged.
  /// </summary>
  public string ItemText
  {
    get { Control w = _valueField; return w == null ? null : w.Text; }
    set { if (value != null) _valueField.Text = value; }
  }
}
