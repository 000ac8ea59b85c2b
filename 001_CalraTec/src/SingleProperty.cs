/*
 * Lays out one row of a property pane: a name label, an optional image label, a value control that
 * derived classes supply, and a tooltip made on first layout. The constructor sets and measures
 * the name text, the _NameFieldSize setter records the wanted name column width, and
 * ResizeControls splits the pane width between the name column and the value control.
 * ResizeControls needs _Category to hold a Category and does nothing while that category is
 * collapsed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CalraTec;

public class SingleProperty: Control, PropertyItem
{
  protected int        _id;
  protected bool      _disabled;

  protected object    _category;

  protected Label     _nameField;
  protected Label     _imageField;
  protected Control   _valueField;
  protected ToolTip   _tooltipField;

  protected string    _nameFieldText = "";

  protected int       _nameFieldWidthRequired;
  protected int       _nameFieldWidthCalculated;

  protected int       _offset = 0;

  /// <summary>
  /// Sizes pass through DpiService; the examples here use the unscaled numbers.
  /// </summary>
  protected int       _margin    = DpiService.DpiScaledValue(10);
  protected int       _minwidth  = DpiService.DpiScaledValue(180);
  protected int       _imgwidth  = DpiService.DpiScaledValue(25);
  protected int       _defwidth  = DpiService.DpiScaledValue(90);

  public virtual int _ID
  {
    get     {return (_id);}
    set     {_id = value;}
  }

  /// <summary>
  /// The getter returns pixels and the setter takes a level, so level 2 reads back as 20 unscaled.
  /// </summary>
  public virtual int _Offset
  {
    get     {return (_margin * _offset);}
    set     {_offset = value;}
  }

  public virtual object _Category
  {
    get     {return (_category);}
    set     {_category = value;}
  }

  public virtual bool _Disabled
  {
    [return: MarshalAs(UnmanagedType.U1)]
    get     {return (_disabled);}
    [param: MarshalAs(UnmanagedType.U1)]
    set     {_disabled = value;}
  }

  /// <summary>
  /// The getter gives the offset plus the measured label width. The setter stores the wanted column
  /// width instead, as value plus 4 but at least _defwidth, so 50 becomes 90 and 120 becomes 124.
  /// </summary>
  public virtual int _NameFieldSize
  {
    get     {return (_Offset + _nameFieldWidthCalculated);}
    set {
      int minimum = _defwidth;

      int requied = value + 4;

      if (requied < minimum)
        requied = minimum;

      _nameFieldWidthRequired = requied;
    }
  }

  public SingleProperty(int id, string name)
  {
    // Until this is set, the finally block disposes the partly built control as the exception
    // leaves.
    bool completed = false;

    try
    {
      _id = id;

      _nameField = new Label();
      _nameField.Visible    = true;
      _nameField.TabStop    = false;
      _nameField.TabIndex   = 0;
      _nameField.AutoSize   = false;
      _nameField.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;

      using (Font regular = new System.Drawing.Font(_nameField.Font, System.Drawing.FontStyle.Regular))
        _nameField.Font = new System.Drawing.Font(regular.Name, regular.Size, regular.Style);

      // A colon is appended unless the name is empty or already ends with one.
      if (name != null)
      {
        string text;
        if (!name.EndsWith(":") && !string.IsNullOrEmpty(name))
          text = name+":";
        else
          text = name;
        _nameFieldText  = text;
        _nameField.Text = text;
      }

      float width_name;
      using (Graphics g = _nameField.CreateGraphics())
        width_name  = g.MeasureString(_nameField.Text, _nameField.Font).Width;
      var width1 = _nameField.Margin.Left + width_name;

      // The natural width is both margins plus the measured text, plus one pixel for the fraction
      // lost when the float is truncated.
      _nameFieldWidthCalculated = (int)(_nameField.Margin.Right + width1)+1;

      _nameField.Size = new Size(0, 0);

      _imageField = new Label();
      _imageField.Visible   = false;
      _imageField.TabStop   = false;
      _imageField.TabIndex  = 0;
      _imageField.AutoSize  = false;
      _imageField.Text      = "";
      _imageField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      _imageField.Image = null;
      _imageField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;

      completed = true;
    }
    finally
    {
      if (!completed)
        base.Dispose(true);
    }
  }

  public virtual PropertyItem RefreshInCategory(object category)
  {
    return (null);
  }

  public virtual void MergeControls(object category)
  {
  }

  public virtual void PlaceControls(object category)
  {
  }

  public virtual void ResizeControls(object pane)
  {
    PropertyPane pp = pane as PropertyPane;

    if ((pp != null) && !((Category)_Category).IsCollapsed())
    {
      int w1, w2;

      var client_rectangle = pp.ClientRectangle;

      // Usable width leaves out one margin on each side. Unscaled, with required 100: a pane of
      // 400 gives fullw 380 and the first case, w1 100 and w2 278; a pane of 300 gives 280 and the
      // second case, w1 100 and w2 178; a pane of 250 gives 230 and the third case, w1 76 and w2
      // 151.
      var fullw = client_rectangle.Width - (_margin << 1);
      var minimum = _minwidth;
      var requied = _nameFieldWidthRequired;

      if (requied + minimum < fullw)
      {
        w1 = requied;
        w2 = (fullw - requied) - 2;
      }
      else if (_defwidth + minimum < fullw)
      {
        w1 = fullw - minimum;
        w2 = minimum - 2;
      }
      else
      {
        w1 = fullw / 3;
        w2 = ((fullw << 1)/3) - 2;
      }

      if (_nameField != null)
      {
        // The label starts after the indentation and, when an image is attached, after the image
        // column.
        int ow = (_imageField.Image != null) ? _imgwidth : 0;
        int xo = _Offset + ow;

        // An underlined name drops the indentation, so x becomes zero and the label widens by the
        // margin.
        if (_nameField.Font.Underline == true)
          xo = - _margin;

        if (_tooltipField == null)
          _tooltipField = new ToolTip();

        _tooltipField.SetToolTip(_nameField, null);
        // If the indentation and the image take half of the name column or more, the label is
        // hidden with zero width.
        if ((xo > 0) && (xo >= (w1 * 0.5)))
        {
           ((Category)_Category).IsCollapsed();
           _nameField.Visible = false;
           _nameField.Size = new Size(0, _nameField.Size.Height);
           _nameField.Location = new Point(_margin + xo, _nameField.Location.Y);
        }
        else
        {
           _nameField.Visible = (((Category)_Category).IsCollapsed()) ? false : true;
           _nameField.Size = new Size((w1 - xo), _nameField.Size.Height);
           _nameField.Location = new Point(_margin + xo, _nameField.Location.Y);
        
           // The text is shortened to fit the label; if it changed, the full name without its
           // colon becomes the tooltip.
           int w = _nameField.ClientRectangle.Width - _nameField.Margin.Left;

           using (Graphics g = _nameField.CreateGraphics())
             _nameField.Text = PropertyPane.PerformString(_nameFieldText, w - _nameField.Margin.Right, g, _nameField.Font);
           if (_nameField.Text != _nameFieldText)
              _tooltipField.SetToolTip(_nameField, _nameFieldText.TrimEnd(new char[] {':'}));
        }

        if ((_imageField.Image != null) && (_nameField.Font.Underline == false))
          (_imageField.Visible) = (((Category)_Category).IsCollapsed()) ? false : true;
        else
          (_imageField.Visible) = false;

        if ((_imageField.Image != null) && (_nameField.Font.Underline == false))
        {
          _imageField.Size = new Size((xo - _Offset), _imageField.Size.Height);
          _imageField.Location = new Point(_Offset + _margin, _imageField.Location.Y);

          // With the name hidden, the image carries the tooltip instead.
          if (_nameField.Visible == false)
            _tooltipField.SetToolTip(_imageField, _nameFieldText.TrimEnd(new char[] {':'}));
        }
      }

      var value_field = _valueField;
      if (value_field != null)
      {
        // A ButtonNoWrap value control moves one pixel left and grows two pixels wider.
        if (value_field is ButtonNoWrap)
        {
          w1 -= 1;
          w2 += 2;
        }

        _valueField.Size = new Size(w2, _valueField.Size.Height);
        _valueField.Location = new Point(w1 + _margin + 2, _valueField.Location.Y);
      }
    }
  }

  /// <summary>
  /// The next ResizeControls call shows the image and, unless the name is underlined, moves the
  /// name label right by _imgwidth.
  /// </summary>
  public virtual void AttachImage(Image image)
  {
    Label imagefield = _imageField;

    if (imagefield != null)
      imagefield.Image = image;
  }
}
