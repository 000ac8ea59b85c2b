/*
 * A heading row in the property pane: one underlined, left-aligned label with no value field. The
 * constructor builds the label and tags it with this item. The Category calls MergeControls to
 * register the label and PlaceControls to hide it when collapsed, and the PropertyPane calls
 * ResizeControls to stretch it across the pane and advance the pane height. RefreshInCategory
 * finds an item in a category with the same ID and type and copies this heading's text and size
 * into it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CalraTec;

public class GroupItem : Control, PropertyItem
{
    protected int               _id;
    protected bool              _disabled;
    protected object            _category;
    protected Label             _nameField;
    //
    private   int               _height;
    private   int               _interval;
    private   int               _margin;

    //////////////////////
    /////////_/////////////
    // properties
    //////////////////////
    public virtual int _ID
    {
        set { _id = value; }
        get { return _id; }
    }

    public virtual object _Category
    {
        set { _category = value; }
        get { return _category; }
    }

    public virtual bool _Disabled
    {
        set { _disabled = value; }
        get { return _disabled; }
    }

    /// <summary>
    /// A heading has no name column: it always reads 0, and writes are discarded.
    /// </summary>
    public virtual int _NameFieldSize   { set { } get { return 0; } }

    //////////////////////
    /////////_/////////////
    // constructor - destructor
    //////////////////////
    public GroupItem(int id, string name)
    {
        _disabled   = false;

        // group item
        _nameField              = null;

        // DPI-scaled height, vertical gap and right margin used by ResizeControls.
        _height     = DpiService.DpiScaledValue(23);
        _interval   = DpiService.DpiScaledValue(4);
        _margin     = DpiService.DpiScaledValue(10);
        // Set true only after the label is fully built; an exception before that makes the finally
        // block dispose this item.
        bool        disposeControls     = false;
        try
        {
            _id             = id;

            // field construction
            Label       label   = new Label();

            // make all visible
            label.Visible       = true;
            // The label is not a tab stop, so keyboard focus skips the heading.
            label.TabStop       = false;
            label.TabIndex      = 0;
            label.TextAlign     = ContentAlignment.MiddleLeft;
            label.Font          = new Font(label.Font, FontStyle.Underline);

            // assign the strings
            if (name != null)   label.Text                         = name;

            // group item
            _nameField          = label;

            // set tag
            label.Tag           = this;

            // set size
            _nameField.Size         = new Size(0, _height);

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

    //////////////////////
    /////////_/////////////
    // operator
    //////////////////////
    public GroupItem op_Assign(GroupItem item)
    {
        // group item
        _nameField.Text         = item._nameField.Text;

        // set tag
        _nameField.Tag          = this;

        // set size
        _nameField.Size         = item._nameField.Size;

        // Returns this heading after it has taken item's text and size, and retags the label to
        // this instance.
        return this;
    }

    //////////////////////
    /////////_/////////////
    // virtual functions
    //////////////////////
    public virtual PropertyItem RefreshInCategory(object _object)
    {
        Category        category;

        // Finds the category's item with this _ID and the exact same runtime type, updates it from
        // this heading and returns it. Returns null when there is no category, no match or a type
        // mismatch.
        category        = _object as Category;
        if (category != null)
        {
            PropertyItem    item;

            // search for the item in the specified object
            int             index   = category.SearchForItemIndex(_ID);
            if (index < 0)          return null;

            // compare the same type
            if (GetType() != category._Items[index].GetType())  return null;

            // refresh the item and done
            item                = category._Items[index] as PropertyItem;
            (item as GroupItem).op_Assign(this);
            return category._Items[index];
        }

        return null;
    }

    public virtual void MergeControls(object _category)
    {
        // Visibility is set before the label is added to the category's control list.
        PlaceControls(_category);

        Category    category    = _category as Category;
        if (category != null)
        {
            category._ControlList.Add(_nameField);
        }
    }

    public virtual void PlaceControls(object _category)
    {
        Category                    category    = _category as Category;
        if (category != null)
        {
            _nameField.Visible          = !category.IsCollapsed();
        }
    }

    public virtual void ResizeControls(object _pane)
    {
        PropertyPane        pane        = _pane as PropertyPane;
        // Only while expanded, the label goes to x 0 at the pane's current _Height and spans the
        // client width minus _margin. A pane 300 wide with margin 10 gives 290. The pane then
        // grows by label height plus _interval, 23 + 4 = 27 when the scaled values equal their
        // inputs.
        if (pane != null && !(_Category as Category).IsCollapsed())
        {
            // set item absolute location
            _nameField.Location         = new Point(0, pane._Height);

            // resize the width of this item to fill the pane
            _nameField.Size         = new Size(pane.ClientRectangle.Width - _margin, _nameField.Size.Height);

            // increase pane size as adding this item
            pane.IncreasePaneHeight(_nameField.Size.Height + _interval);
        }
    }
}
