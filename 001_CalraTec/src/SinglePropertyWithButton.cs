/*
 * Extends the property row with an image button placed between the name column and the value
 * control. The string constructor turns an image name into a DPI-scaled image through DpiService
 * and passes it to the Image constructor, and a null image leaves the row without a button.
 * ResizeControls repeats the base layout for the name and image labels, then fits the button and
 * shifts the value control to the right of it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalraTec;

public class SinglePropertyWithButton: SingleProperty
{
  protected ButtonNoWrap _buttonField;
  protected int _button_height = DpiService.DpiScaledValue(23);
  protected int _button_width  = DpiService.DpiScaledValue(25);
  protected int _button_margin = DpiService.DpiScaledValue(7);

  public SinglePropertyWithButton(int id, string name, string button) : this(id, name, DpiService.DpiScaledImage(button))
  {
  }

  public SinglePropertyWithButton(int id, string name, Image button) : base(id, name)
  {
    bool completed = false;

    try
    {
      // No image means no button; completed is set first so the finally block does not dispose the
      // row.
      if (button == null) {
        completed = true;
        return;
      }

      ButtonNoWrap field = new ButtonNoWrap();

      field.Visible = true;
      field.TabStop = true;

      field.AutoSize= false;
      field.Margin  = new Padding(0);

      field.Image = button;
      field.ImageAlign = ContentAlignment.MiddleCenter;

      // Tag is set to this row, so the row can be reached from the button that the shared click
      // handler receives.
      field.Tag = this;
      field.Click += new EventHandler(_ItemEventHandler.Click_PropertyButton);

      _buttonField = field;

      completed = true;
    }
    finally
    {
      // Any exception after the base constructor has run disposes the control before it
      // propagates.
      if (!completed)
        base.Dispose(true);
    }
  }

  public override void ResizeControls(object pane)
  {
    PropertyPane pp = pane as PropertyPane;

    if ((pp != null) && !((Category)_Category).IsCollapsed())
    {
      int w1, w2;

      var client_rectangle = pp.ClientRectangle;

      // This is the same column split as in the base class: w1 for the name column, w2 for what
      // follows it.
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
        int ow = (_imageField.Image != null) ? _imgwidth : 0;
        int xo = _Offset + ow;

        if (_nameField.Font.Underline == true)
          xo = - _margin;

        if (_tooltipField == null)
          _tooltipField = new ToolTip();

        _tooltipField.SetToolTip(_nameField, null);
        // As in the base class, a name that the indentation and image crowd to half the column or
        // more is hidden.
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

          if (_nameField.Visible == false)
            _tooltipField.SetToolTip(_imageField, _nameFieldText.TrimEnd(new char[] {':'}));
        }
      }

      var button_field = _buttonField;
      var value_field  = _valueField;

      // The button is placed only when a value control also exists; otherwise the value control
      // alone takes all of w2, as in the base class.
      if ((button_field != null) && (value_field != null))
      {
        // The ButtonNoWrap adjustment also moves the button one pixel left.
        if (value_field is ButtonNoWrap)
        {
          w1 -= 1;
          w2 += 2;
        }

        // The button takes at most _button_width and starts where the value column would start.
        _buttonField.Size = new Size(Math.Min(w2, _button_width), _buttonField.Size.Height);
        _buttonField.Location = new Point(w1 + _margin + 2, _buttonField.Location.Y);

        // Example, unscaled, with w1 100 and w2 178: 178 exceeds 25 + 7 + 2, so the button sits at
        // x 112 with width 25, and the value control at x 144 with width 146, leaving a 7-pixel
        // gap after the button.
        if (w2 > (_button_width + _button_margin + 2))
        {
          (_valueField.Visible) = (((Category)_Category).IsCollapsed()) ? false : true;
          _valueField.Size = new Size((w2 - _button_width - _button_margin), _valueField.Size.Height);
          _valueField.Location = new Point(w1 + (_button_margin + _button_width + _margin) + 2, _valueField.Location.Y);
        }
        else
        {
          ((Category)_Category).IsCollapsed();
          // When the space is too narrow for both, the value control is hidden with zero width and
          // w2 is left to the button.
          _valueField.Visible = false;
          _valueField.Size = new Size(0, _valueField.Size.Height);
          _valueField.Location = new Point(w1 + (_button_margin + _button_width + _margin) + 2, _valueField.Location.Y);
        }
      }
      else
      {
        if (value_field != null)
        {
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
  }
}
