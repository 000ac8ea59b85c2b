/*
 * A property row with a name label, an image and two drop-down lists, each holding a fixed list of
 * strings and one selected entry. The constructor builds both combo boxes the same way and links
 * every control back to the item through Tag. Category and PropertyPane then drive the row through
 * MergeControls, PlaceControls and ResizeControls. Values are read and written by combo number, 1
 * or 2, through get/set_ItemText, the indexer and the preceding-text pair; any other number is
 * ignored on set and gives null, an empty string or -1 on get. Code-driven changes detach
 * Change_ComboList around the update, except the indexer setter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CalraTec;

public class DoubleComboList : DoubleProperty
{
    /// <summary>
    /// Earlier text for each combo, reset to the current text by op_Assign; both start empty.
    /// </summary>
    protected       string              _preceding1;
    protected       string              _preceding2;
    /// <summary>
    /// Row height shared by all four controls, DPI scaled from 21.
    /// </summary>
    private         int                 _height;
    /// <summary>
    /// Vertical gap added after the row in ResizeControls, DPI scaled from 4.
    /// </summary>
    private         int                 _interval;

    //////////////////////
    /////////_/////////////
    // constructor - destructor
    //////////////////////
    public DoubleComboList(int id, string name, string value1, string[] list1, string value2, string[] list2)
        : base(id, name)
    {
        _preceding1     = "";
        _preceding2     = "";
        _height         = DpiService.DpiScaledValue(21);
        _interval       = DpiService.DpiScaledValue(4);

        // Becomes true only after every control is built and wired. If any step throws first, the
        // finally block disposes the partly built item before the exception propagates.
        bool disposeControls    = false;
        try
        {
            ComboBox    combo;

            // initialize _value1Field combo box
            combo = new ComboBox();
            combo.Visible          = true;
            combo.TabStop          = true;
            combo.Sorted           = false;
            // DropDownList lets the user pick only listed entries and never type free text.
            combo.DropDownStyle    = ComboBoxStyle.DropDownList;
            if (list1 != null)      combo.Items.AddRange(list1);
            // The initial value is selected only when it is found in the list; otherwise no entry
            // is selected.
            if (value1 != null && Array.IndexOf(list1, value1) >= 0)   combo.SelectedItem = value1;

            // initialize events
            combo.DropDown              += _ItemEventHandler.Drop_ComboList;
            combo.DropDownClosed        += _ItemEventHandler.DropClosed_ComboList;
            // Both combos get the same handler delegates; GetComboIndex maps a combo back to 1 or
            // 2.
            combo.SelectedIndexChanged  += _ItemEventHandler.Change_ComboList;

            // _value1Field combo box completed
            _value1Field    = combo;

            // initialize _value2Field combo box
            combo           = new ComboBox();
            combo.Visible      = true;
            combo.TabStop      = true;
            combo.Sorted       = false;
            combo.DropDownStyle= ComboBoxStyle.DropDownList;
            if (list2 != null)  combo.Items.AddRange(list2);
            if (value2 != null && Array.IndexOf(list2, value2) >= 0)    combo.SelectedItem = value2;

            // initialize events
            combo.DropDown                  += _ItemEventHandler.Drop_ComboList;
            combo.DropDownClosed            += _ItemEventHandler.DropClosed_ComboList;
            combo.SelectedIndexChanged      += _ItemEventHandler.Change_ComboList;

            // _value2Field combo box completed
            _value2Field                    = combo;

            // Every control's Tag points back to this item, so code holding only a control can
            // reach its owning row.
            _nameField.Tag          = this;
            _imageField.Tag         = this;
            _value1Field.Tag        = this;
            _value2Field.Tag        = this;

            // combo box
            _value1Field.KeyUp      += _EventHandler.KeyUp_PropertyItem;
            _value1Field.KeyDown    += _EventHandler.KeyDown_PropertyItem;
            _value2Field.KeyUp      += _EventHandler.KeyUp_PropertyItem;
            _value2Field.KeyDown    += _EventHandler.KeyDown_PropertyItem;

            // Only the height is fixed here; widths start at 0 and are not set in this class.
            _nameField.Size         = new Size(0, _height);
            _imageField.Size        = new Size(0, _height);
            _value1Field.Size       = new Size(0, _height);
            _value2Field.Size       = new Size(0, _height);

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
    public DoubleComboList op_Assign(DoubleComboList item)
    {
        // Copies item's lists, selections, name and sizes into this row; the src names refer to
        // this row and dst to item. Nothing is copied unless all four fields are combo boxes.
        ComboBox    srccombo1   = _value1Field as ComboBox;
        ComboBox    srccombo2   = _value2Field as ComboBox;
        ComboBox    dstcombo1   = item._value1Field as ComboBox;
        ComboBox    dstcombo2   = item._value2Field as ComboBox;

        if (srccombo1 != null && dstcombo1 != null && srccombo2 != null && dstcombo2 != null)
        {
            {
                ComboBox    srccombo    = srccombo1;
                ComboBox    dstcombo    = dstcombo1;

                // compare and replace
                bool        lreplace    = srccombo.Items.Count != dstcombo.Items.Count;
                // The list is rebuilt only when the counts differ or an entry's ToString differs
                // at the same position. For example, this ["A","B"] against item ["A","C"] differs
                // at index 1 and becomes A, C; equal lists keep their own entries.
                if (!lreplace) for (int i = 0; i < srccombo.Items.Count; i++)   lreplace = lreplace || srccombo.Items[i].ToString() != dstcombo.Items[i].ToString();
                // The change handler is detached so the rebuild and reselection are not reported
                // as a user change, and it is reattached right after.
                srccombo.SelectedIndexChanged   -= _ItemEventHandler.Change_ComboList;
                if (lreplace)
                {
                    srccombo.Items.Clear();
                    for (int i = 0; i < dstcombo.Items.Count; i++)  srccombo.Items.Add(dstcombo.Items[i]);
                }
                // The selection is copied even when the list was not rebuilt, because only the
                // entries were compared.
                srccombo.SelectedItem           = dstcombo.SelectedItem;
                srccombo.SelectedIndexChanged   += _ItemEventHandler.Change_ComboList;
            }

            {
                ComboBox    srccombo    = srccombo2;
                ComboBox    dstcombo    = dstcombo2;

                // compare and replace
                bool        lreplace    = srccombo.Items.Count != dstcombo.Items.Count;
                if (!lreplace) for (int i = 0; i < srccombo.Items.Count; i++)   lreplace = lreplace || srccombo.Items[i].ToString() != dstcombo.Items[i].ToString();
                srccombo.SelectedIndexChanged   -= _ItemEventHandler.Change_ComboList;
                if (lreplace)
                {
                    srccombo.Items.Clear();
                    for (int i = 0; i < dstcombo.Items.Count; i++)  srccombo.Items.Add(dstcombo.Items[i]);
                }
                srccombo.SelectedItem           = dstcombo.SelectedItem;
                srccombo.SelectedIndexChanged   += _ItemEventHandler.Change_ComboList;
            }

            _nameFieldText          = item._nameField.Text;
            _nameField.Text         = item._nameField.Text;

            // The preceding texts become the values just copied, so any earlier values held by
            // this row are dropped.
            set_ItemPrecedingText(1, get_ItemText(1));
            set_ItemPrecedingText(2, get_ItemText(2));

            _nameField.Tag          = this;
            _imageField.Tag         = this;
            _value1Field.Tag        = this;
            _value2Field.Tag        = this;

            // Sizes are copied too, so the row takes item's layout until it is resized again.
            _nameField.Size         = item._nameField.Size;
            _imageField.Size        = item._imageField.Size;
            _value1Field.Size       = item._value1Field.Size;
            _value2Field.Size       = item._value2Field.Size;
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

        // Finds the category's item with this item's _ID and, only if its runtime type is exactly
        // the same, copies this item into it with op_Assign. Returns null for a non-category, a
        // missing ID or a type mismatch.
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
            (item as DoubleComboList).op_Assign(this);
            // Returns the updated category item, not this instance.
            return category._Items[index];
        }

        return null;
    }

    public override void MergeControls(object _category)
    {
        // Visibility is set first, so the controls join the list already shown or hidden to match
        // the category's collapsed state.
        PlaceControls(_category);

        Category    category    = _category as Category;
        if (category != null)
        {
            // Controls are appended in the order name, image, first combo, second combo.
            category._ControlList.Add(_nameField);
            category._ControlList.Add(_imageField);
            category._ControlList.Add(_value1Field);
            category._ControlList.Add(_value2Field);
        }
    }

    public override void PlaceControls(object _category)
    {
        Category                    category    = _category as Category;
        if (category != null)
        {
            // All four controls are hidden together while the category is collapsed and shown when
            // it is expanded.
            _nameField.Visible          = !category.IsCollapsed();
            _imageField.Visible         = !category.IsCollapsed();
            _value1Field.Visible        = !category.IsCollapsed();
            _value2Field.Visible        = !category.IsCollapsed();
        }
    }

    public override void ResizeControls(object _pane)
    {
        PropertyPane        pane        = _pane as PropertyPane;
        // A collapsed category places nothing and leaves the pane height unchanged, so its rows
        // take no space.
        if (pane != null && !(_Category as Category).IsCollapsed())
        {
            // set item absolute location
            _nameField.Location         = new Point(0, pane._Height);
            // Every control starts at x 0 and y equal to the pane's current _Height, where this
            // row begins.
            _imageField.Location        = new Point(0, pane._Height);
            _value1Field.Location       = new Point(0, pane._Height);
            _value2Field.Location       = new Point(0, pane._Height);

            // increase pane size as adding this item
            int             height1     = _value1Field.Size.Height;
            int             height2     = _value2Field.Size.Height;
            // The taller combo sets the row height. For example, with _interval 4 and combos 21
            // and 23 high, the pane grows by 27.
            int             height      = height1 < height2 ? height2 : height1;
            pane.IncreasePaneHeight(_interval + height);

            // call base here because it should be done after setting the location and size
            base.ResizeControls(_pane);
        }
    }

    public string get_ItemText(int index)
    {
        switch (index)
        {
            case 1:
                {
                    ComboBox        combo       = _value1Field as ComboBox;
                    // Returns the combo's visible Text, or null when the field is not a combo box.
                    return combo == null ? null : combo.Text as string;
                }
            case 2:
                {
                    ComboBox        combo       = _value2Field as ComboBox;
                    return combo == null ? null : combo.Text as string;
                }
        }

        // Any index other than 1 or 2 returns null.
        return null;
    }

    public void set_ItemText(int index, string value)
    {
        switch (index)
        {
            case 1:
                {
                    ComboBox        combo       = _value1Field as ComboBox;
                    // A null value leaves the combo unchanged.
                    if (combo != null && value != null)
                    {
                        combo.SelectedIndexChanged  -= _ItemEventHandler.Change_ComboList;
                        // A value not yet in the list is appended first, so setting Text on a
                        // DropDownList combo has an entry to match. For example, setting "X" on
                        // ["A","B"] leaves ["A","B","X"] with "X" shown.
                        if (!combo.Items.Contains(value))   combo.Items.Add(value);
                        combo.Text                  = value;
                        combo.SelectedIndexChanged  += _ItemEventHandler.Change_ComboList;
                    }
                    break;
                }
            case 2:
                {
                    ComboBox        combo       = _value2Field as ComboBox;
                    if (combo != null && value != null)
                    {
                        combo.SelectedIndexChanged  -= _ItemEventHandler.Change_ComboList;
                        if (!combo.Items.Contains(value))   combo.Items.Add(value);
                        combo.Text                  = value;
                        combo.SelectedIndexChanged  += _ItemEventHandler.Change_ComboList;
                    }
                    break;
                }
        }
    }

    public string get_ItemPrecedingText(int index)
    {
        switch (index)
        {
            case 1:     return _preceding1;
            case 2:     return _preceding2;
        }

        // Any index other than 1 or 2 reads as an empty string, and setting one is ignored.
        return "";
    }

    public void set_ItemPrecedingText(int index, string @string)
    {
        switch (index)
        {
            case 1:     _preceding1     = @string;  break;
            case 2:     _preceding2     = @string;  break;
        }
    }

    /// <summary>
    /// Indexer over selected positions, exposed as ItemIndex: item[1] and item[2] read or set the
    /// selected index of the first or second combo.
    /// </summary>
    [IndexerName("ItemIndex")]
    public int this[int index]
    {
        //////////////////////
        /////////_/////////////
        // indexer
        //////////////////////
        set
        {
            switch (index)
            {
                case 1:
                {
                    ComboBox        combo       = _value1Field as ComboBox;
                    // Values below 0 or at or past the item count are ignored, so this cannot
                    // clear a selection. The change handler stays attached here, so
                    // Change_ComboList fires when the index changes.
                    if (combo != null && value >= 0 && value < combo.Items.Count)   combo.SelectedIndex = value;
                    break;
                }
                case 2:
                {
                    ComboBox        combo       = _value2Field as ComboBox;
                    if (combo != null && value >= 0 && value < combo.Items.Count)   combo.SelectedIndex = value;
                    break;
                }
            }
        }
        get
        {
            switch (index)
            {
                case 1:
                    {
                        ComboBox        combo       = _value1Field as ComboBox;
                        // -1 means the field is not a combo box; the combo's own SelectedIndex is
                        // also -1 when nothing is selected.
                        if (combo == null)  return -1;
                        else                return combo.SelectedIndex;
                    }
                case 2:
                    {
                        ComboBox        combo       = _value2Field as ComboBox;
                        if (combo == null)  return -1;
                        else                return combo.SelectedIndex;
                    }
            }

            // Any other index reads as -1.
            return -1;
        }
    }

    public int GetComboIndex(ComboBox control)
    {
        // Reference comparison: returns 1 or 2 for this row's own combos and 0 for any other
        // control.
        if (control == _value1Field) return 1;
        if (control == _value2Field) return 2;
        return 0;
    }
}
