/*
 * A property row for a number, edited in a text box and optionally followed by a button. The value
 * is held in two forms, both written with the invariant culture: _current keeps it in the stored
 * number format, and the text box shows it in the display format. _preceding keeps an earlier
 * value. ItemDouble, ItemInteger and ItemString write both forms together, and the getters parse
 * _current back. The constructor wires key and focus handlers and tags each control with this
 * item; Category and PropertyPane then use MergeControls, PlaceControls and ResizeControls as for
 * the other rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using CalraTec;

public class NumberEdit : SinglePropertyWithButton
{
    /// <summary>
    /// Format used for the stored _current string.
    /// </summary>
    protected       string              _numberformat;
    /// <summary>
    /// Format used for the text shown in the text box.
    /// </summary>
    protected       string              _stringformat;
    protected       bool                _focused;
    /// <summary>
    /// Stored value string; it can hold unparsable text set through ItemString.
    /// </summary>
    protected       string              _current;
    protected       string              _preceding;
    private         int                 _height;
    private         int                 _interval;

    //////////////////////
    /////////_/////////////
    // constructor - destructor
    //////////////////////
    public NumberEdit(int id, string name, double value, string button, string numberformat, string stringformat)
        : this(id, name, value, DpiService.DpiScaledImage(button), numberformat, stringformat)
    {
    }

    public NumberEdit(int id, string name, double value, Image button, string numberformat, string stringformat)
        : base(id, name, button)
    {
        _focused        = false;

        // Row height for name, image and text box, DPI scaled from 21; the button uses its own
        // _button_height.
        _height         = DpiService.DpiScaledValue(21);
        _interval       = DpiService.DpiScaledValue(5);
        // Set true only after every control is built and wired; an exception before that makes the
        // finally block dispose the partly built item.
        bool            disposeControls     = false;
        try
        {
            _numberformat           = numberformat;
            _stringformat           = stringformat;

            // text box field
            TextBox     textbox     = new DoubleBufferedTextBox();

            // make all visible
            textbox.Visible         = true;
            textbox.TabStop         = true;
            textbox.Font            = new Font(textbox.Font, FontStyle.Regular);
            // Initial text in the display format; ItemDouble below writes the same result again.
            textbox.Text            = value.ToString(stringformat, CultureInfo.InvariantCulture);

            // initialize events
            textbox.KeyUp   += _ItemEventHandler.KeyUp_NumberEdit;
            textbox.GotFocus+= _ItemEventHandler.Enter_NumberEdit;
            textbox.LostFocus               += _ItemEventHandler.Leave_NumberEdit;

            // text box completed
            _valueField             = textbox;
            // Sets both _current and the text. For example, value 1.5 with number format "0.000"
            // and display format "0.0" gives _current "1.500" and text "1.5".
            ItemDouble              = value;
            // The starting value also becomes the preceding value, so both hold the same number
            // right after construction.
            ItemPrecedingString     = ItemString;

            // set tag
            _nameField.Tag          = this;
            _imageField.Tag         = this;
            _valueField.Tag         = this;
            ButtonNoWrap        button_        = _buttonField;
            // The button is optional; only an existing button is tagged and gets the key handlers.
            if (button_ != null)
            {
                button_.Tag             = this;
                _buttonField.KeyUp      += _EventHandler.KeyUp_PropertyItem;
                _buttonField.KeyDown    += _EventHandler.KeyDown_PropertyItem;
            }

            _nameField.Size         = new Size(0, _height);
            _imageField.Size        = new Size(0, _height);
            _valueField.Size        = new Size(0, _height);
            // The button gets _button_height rather than the row height.
            if (_buttonField != null)
                _buttonField.Size   = new Size(0, _button_height);

            disposeControls         = true;
        }
        finally
        {
            if (!disposeControls)
            {
                Dispose(true);
            }
        }
    }

    /// <summary>
    /// Passes a null image as the button.
    /// </summary>
    public NumberEdit(int id, string name, double value, string numberformat, string stringformat)
        : this(id, name, value, (Image)null, numberformat, stringformat)
    {
    }

    //////////////////////
    /////////_/////////////
    // operator
    //////////////////////
    public NumberEdit op_Assign(NumberEdit item)
    {
        // Copies formats, focus flag, stored value and shown text from item; the text is copied
        // directly, not reformatted.
        _numberformat           = item._numberformat;
        _stringformat           = item._stringformat;

        _focused                = item._focused;
        _current                = item._current;
        _valueField.Text        = item._valueField.Text;
        // Runs after _current and the formats are copied, so the preceding value is item's value
        // in item's number format.
        ItemPrecedingString     = ItemString;

        // set tag
        _nameField.Tag          = this;
        _imageField.Tag         = this;
        _valueField.Tag         = this;

        _nameField.Text         = item._nameField.Text;
        _nameFieldText          = item._nameField.Text;
        _nameField.Size         = item._nameField.Size;
        _imageField.Size        = item._imageField.Size;
        _valueField.Size        = item._valueField.Size;
        // If item has no button, this row drops its reference. If only item has one, this row
        // takes over that same button object and retags it. If both have one, this row keeps its
        // own and takes only item's size.
        ButtonNoWrap        srcbutton       = item._buttonField;
        if (srcbutton == null)
        {
            _buttonField            = null;
        }
        else
        {
            ButtonNoWrap    dstbutton       = _buttonField;
            if (dstbutton == null)
            {
                _buttonField            = srcbutton;
                srcbutton.Tag           = this;
                _buttonField.Size       = item._buttonField.Size;
            }
            else
            {
                dstbutton.Tag           = this;
                _buttonField.Size       = item._buttonField.Size;
            }
        }

        return this;
    }

    //////////////////////
    /////////_/////////////
    // virtual functions - interface PropertyItem
    //////////////////////
    public override PropertyItem RefreshInCategory(object _object)
    {
        Category        category;

        category        = _object as Category;
        // A category whose _ID equals this fixed value is skipped and gives null, like a
        // non-category. Otherwise the item with this _ID and the exact same type is found and
        // updated from this one.
        if (category != null && category._ID != 268435460)
        {
            PropertyItem    item;

            // search for the item in the specified object
            int             index   = category.SearchForItemIndex(_ID);
            if (index < 0)          return null;

            // compare the same type
            if (GetType() != category._Items[index].GetType())  return null;

            // refresh the item and done
            item                = category._Items[index] as PropertyItem;
            (item as NumberEdit).op_Assign(this);
            return category._Items[index];
        }

        return null;
    }

    public override void MergeControls(object _category)
    {
        // Visibility is set first, so the controls join the category list already matching its
        // collapsed state.
        PlaceControls(_category);

        Category    category    = _category as Category;
        if (category != null)
        {

            category._ControlList.Add(_nameField);
            category._ControlList.Add(_imageField);
            category._ControlList.Add(_valueField);
            // The button joins the list only when present.
            ButtonNoWrap        button      = _buttonField;
            if (button != null) category._ControlList.Add(button);
        }
    }

    public override void PlaceControls(object _category)
    {
        Category                    category    = _category as Category;
        if (category != null)
        {
            _nameField.Visible          = !category.IsCollapsed();
            _imageField.Visible         = !category.IsCollapsed();
            _valueField.Visible         = !category.IsCollapsed();
            if (_buttonField != null)
                _buttonField.Visible        = !category.IsCollapsed();
        }
    }

    public override void ResizeControls(object _pane)
    {
        PropertyPane        pane        = _pane as PropertyPane;
        // While collapsed, nothing moves and the pane height is unchanged.
        if (pane != null && !(_Category as Category).IsCollapsed())
        {
            // set item absolute location
            _nameField.Location         = new Point(0, pane._Height);
            _imageField.Location        = new Point(0, pane._Height);
            _valueField.Location        = new Point(0, pane._Height);
            // The button is shifted up by half the height difference so it stays centered on the
            // text box; a 25-high button in a 21-high row moves up 2, and integer division rounds
            // toward zero. The pane grows by the text box height plus _interval only, so a taller
            // button adds nothing.
            if (_buttonField != null)
                _buttonField.Location       = new Point(0, pane._Height - (_button_height - _height) / 2);

            // increase pane size as adding this item
            pane.IncreasePaneHeight(_valueField.Size.Height + _interval);

            // call base here because it should be done after setting the location and size
            base.ResizeControls(_pane);
        }
    }

    //////////////////////
    /////////_/////////////
    // properties
    //////////////////////
    public int ItemInteger
    {
        set
        {
            // Both strings come from the integer; for example, 3 with number format "0.00" is
            // stored as "3.00".
            _current                    = value.ToString(_numberformat, CultureInfo.InvariantCulture);
            _valueField.Text            = value.ToString(_stringformat, CultureInfo.InvariantCulture);
        }
        get
        {
            // With no stored value, it reads as 0.
            if (_current == null)       return 0;

            double  _return     = 0;
            // Unparsable text leaves 0 from TryParse, and the (int) cast truncates toward zero, so
            // "2.7" gives 2 and "-2.7" gives -2.
            Double.TryParse(_current, NumberStyles.Any, CultureInfo.InvariantCulture, out _return);
            return (int)_return;
        }
    }

    public double ItemDouble
    {
        set
        {
            _current                    = value.ToString(_numberformat, CultureInfo.InvariantCulture);
            _valueField.Text            = value.ToString(_stringformat, CultureInfo.InvariantCulture);
        }
        get
        {
            if (_current == null)       return 0;

            double  _return     = 0;
            // Unparsable _current reads as 0.
            Double.TryParse(_current, NumberStyles.Any, CultureInfo.InvariantCulture, out _return);
            return _return;
        }
    }

    public string ItemString
    {
        set
        {
            double  _return     = 0;
            // The raw input is stored even when it is not a number, and only the shown text is
            // reformatted when it parses. For example, "2" with display format "0.0" shows "2.0",
            // while "abc" is shown unchanged.
            _current                    = value;
            if (Double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out _return))
            {
                _valueField.Text        = _return.ToString(_stringformat, CultureInfo.InvariantCulture);
            }
            else
            {
                _valueField.Text        = value;
            }
        }
        get
        {
            double          _return;
            // Returns _current reformatted with the number format, or an empty string when it is
            // null or unparsable, so a stored "abc" reads back as "".
            if (Double.TryParse(_current, NumberStyles.Any, CultureInfo.InvariantCulture, out _return))
                return _return.ToString(_numberformat, CultureInfo.InvariantCulture);
            else
                return "";
        }
    }

    public string ItemPrecedingString
    {
        set
        {
            // Stored raw; formatting happens only on read.
            _preceding                  = value;
        }
        get
        {
            double          _return;
            // Parses like ItemString: the value is reformatted with the number format, or read as
            // empty when it is not a number.
            if (Double.TryParse(_preceding, NumberStyles.Any, CultureInfo.InvariantCulture, out _return))
                return _return.ToString(_numberformat, CultureInfo.InvariantCulture);
            else
                return "";
        }
    }

    public bool ItemFocus
    {
        set
        {
            // Plain flag; op_Assign copies it, and nothing in this class reads it.
            _focused                    = value;
        }
        get
        {
            return _focused;
        }
    }
}
