/*
 * Builds the row types of a property pane: a strip of image buttons, a category caption, a
 * three-state check box and a drop-down list. Each type creates its WinForms controls in its
 * constructor and sets their Tag to the owning item. A Category then receives the controls through
 * MergeControls, which first calls PlaceControls to set visibility from the collapse state.
 * ResizeControls places each row at the pane's current _Height and then calls IncreasePaneHeight.
 * RefreshInCategory finds the stored entry with the same id and exact type and copies this entry's
 * state into it through op_Assign, while the _preceding fields keep the last recorded selection,
 * state or text.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using MFCMIFC80;
using CalraTec;

/// <summary>
/// Row of flat, auto-sized image buttons held in one double-buffered panel; buttons are marked
/// selected by their ID, and _preceding holds the selected id, -1 until one is chosen.
/// </summary>
public class ButtonList : Control, PropertyItem
{
    protected int _id;
    protected bool _disabled;
    protected object _category;
    protected int _preceding;
    /// <summary>
    /// _border is the left inset of the first button; _interval is both the gap between buttons and
    /// the extra height added below the strip. Both are scaled by DpiService.
    /// </summary>
    private int _border, _interval;
    protected Panel _container;

    public virtual int _ID
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
        }
    }
    public virtual object _Category
    {
        get
        { 
            return _category;
        }
        set
        {
            _category = value;
        }
    }
    public virtual bool _Disabled
    {
        get
        {
            return _disabled;
        }
        set
        {
            _disabled = value;
        }
    }
    /// <summary>
    /// Always 0, and assignments are dropped; this row has no name column.
    /// </summary>
    public virtual int _NameFieldSize
    {
        get
        {
            return 0;
        }
        set
        {
        }
    }
    public int _ItemPrecedingID
    {
        get
        {
            return _preceding;
        }
        set
        {
            _preceding = value;
        }
    }
    /// <summary>
    /// Null only when there is no container; SelectButton and ResizeControls dereference the
    /// result, so they rely on the constructor having created the panel.
    /// </summary>
    public virtual Control.ControlCollection _Buttons
    {
        get
        {
            return (_container == null) ? null : _container.Controls;
        }
    }

    /// <summary>
    /// Builds the buttons through the other constructor, then highlights the button whose ID equals
    /// selected and records that id. On failure the half-built control is disposed and the
    /// exception rethrown.
    /// </summary>
    public ButtonList(int id, ButtonListItemInfo[] fields, int selected) : this(id, fields)
    {
        try
        {
            SelectButton(selected);
            _ItemPrecedingID = selected;
        }
        catch
        {
            ((IDisposable)this).Dispose();
            throw;
        }
    }
    public ButtonList(int id, ButtonListItemInfo[] fields)
    {
        _disabled = false;
        // With -1 recorded, a later SelectButton(-1) highlights nothing unless some button carries
        // that id.
        _preceding = -1;
        _border = DpiService.DpiScaledValue(10); 
        _interval = DpiService.DpiScaledValue(4);

        try
        {
            _id = id;

            _container = new DoubleBufferedPanel();
            _container.Enabled = true;
            _container.Visible = true;
            _container.TabStop = false;
            _container.TabIndex = 0;
            _container.Dock = DockStyle.None;

            // Null arrays and null entries are skipped, so the panel can hold fewer buttons than
            // fields has entries, and a button's index need not match its fields index.
            if (fields != null)
                for (int i = 0; i < fields.Length; ++i)
                    if (fields[i] != null)
                    {
                        ButtonNoWrap button = new ButtonNoWrap();
                        button.Visible = true;
                        button.TabStop = true;
                        button.AutoSize = true;
                        button.FlatStyle = FlatStyle.Flat;
                        button.FlatAppearance.BorderSize = 0;
                        button.Margin = new Padding(0, 0, 0, 0);
                        button.Image = fields[i].Info;
                        button.ImageAlign = ContentAlignment.MiddleCenter;
                        // The button ID carries the field's id rather than its position;
                        // SelectButton matches on it.
                        button.Click += _ItemEventHandler.Change_ButtonListItem;
                        button.ID = fields[i].ID;
                        button.Tag = this;
                        button.KeyUp += _EventHandler.KeyUp_PropertyItem;
                        button.KeyDown += _EventHandler.KeyDown_PropertyItem;
                        _container.Controls.Add(button);
                    }

            _container.Tag = this;
            // Zero size until ResizeControls lays the strip out against a pane.
            _container.Size = new Size(0, 0);
        }
        catch
        {
            // The object is still under construction here; it is disposed and the original
            // exception is rethrown unchanged.
            base.Dispose(true);
            throw;
        }
    }
    /// <summary>
    /// Copies state from an older list into this one, which is the refreshed entry. When the button
    /// counts match, size, location, image and id are copied button by button, and the old
    /// selection is reselected. When the counts differ, this list takes over the other list's whole
    /// container with its selection, and its buttons then carry this list as their Tag.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public ButtonList op_Assign(ButtonList item)
    {
        if (_container.Controls.Count == item._container.Controls.Count)
        {
            for (int i = 0; i < _container.Controls.Count; ++i)
            {
                ButtonNoWrap button = _container.Controls[i] as ButtonNoWrap;
                ButtonNoWrap lastbutton = item._container.Controls[i] as ButtonNoWrap;

                button.Size = lastbutton.Size;
                button.Location = lastbutton.Location;
                button.Image = lastbutton.Image;
                button.ID = lastbutton.ID;
                // Tag is reset so each button refers to this list and not to the entry it was
                // copied from.
                button.Tag = this;
            }
            SelectButton(item._preceding);
            _ItemPrecedingID = item._preceding;
        }
        else
        {
            // This branch does not call SelectButton, so the taken-over buttons keep whatever
            // highlight they already had.
            _container = item._container;
            foreach (Control button in _container.Controls)
                button.Tag = this;
            _ItemPrecedingID = item._preceding;
        }

        // Runs in both branches: the panel, own or taken over, is tagged with this list and takes
        // the other list's current size.
        _container.Tag= this;
        _container.Size = item._container.Size;
        return this;
    }

    /// <summary>
    /// Finds the entry with the same id in the category and copies this entry's state into it. The
    /// copy happens only when the stored entry is of this entry's type. It returns
    /// the stored entry, or null when the category, id or type does not match.
    /// </summary>
    public virtual PropertyItem RefreshInCategory(object @object)
    {
        // An argument that is not a Category yields null.
        Category category = @object as Category;
        if (category == null)
            return null;

        int i = category.SearchForItemIndex(_ID);
        if (i < 0) return null;

        // Exact type match, not assignability: an entry of a subclass stored under the same id is
        // not updated.
        if (this.GetType() != category._Items[i].GetType())
            return null;

        (category._Items[i] as ButtonList).op_Assign(this);
        return category._Items[i];
    }

    public virtual void MergeControls(object category)
    {
        // Visibility is set first from the collapse state; then the panel is parented to the
        // category's _Pane and added to _ControlList. A non-Category argument changes nothing.
        PlaceControls(category);

        Category buffer = category as Category;
        if (buffer != null)
        {
            _container.Parent = buffer._Pane;
            buffer._ControlList.Add(_container);
        }
    }
    public virtual void PlaceControls(object category)
    {
        Category buffer = category as Category;
        if (buffer != null)
        {
            bool toggle = !buffer.IsCollapsed();
            _container.Visible = toggle;
        }
    }
    /// <summary>
    /// Lines the buttons up from the border, _interval apart, in a strip as wide as the pane and as
    /// tall as the tallest button.
    /// </summary>
    public virtual void ResizeControls(object pane)
    {
        // Nothing happens when the argument is not a PropertyPane or the category is collapsed, so
        // a collapsed strip adds no height. _Category must already hold a Category, since the cast
        // result is dereferenced.
        PropertyPane buffer = pane as PropertyPane;
        if ((buffer != null) && !((_Category as Category).IsCollapsed()))
        {
            // Example: with _border 10 and _interval 4, buttons 30 and 40 wide land at x 10 and x
            // 44, and height becomes the larger of their heights.
            int x = _border, height = 0;
            for (int i = 0; i < _Buttons.Count; ++i)
            {
                _Buttons[i].Location = new Point(x, 0);
                x += _Buttons[i].Width + _interval;
                height = Math.Max(height, _Buttons[i].Height);
            }
            // The strip's top is the pane's _Height at call time, so the order in which items are
            // resized sets their vertical order.
            _container.Location = new Point(0, buffer._Height);
            _container.Size = new Size(buffer.ClientRectangle.Width, height);

            // For a tallest button of 30 and _interval 4, 34 is passed to IncreasePaneHeight.
            buffer.IncreasePaneHeight(height + _interval);
        }
    }

    /// <summary>
    /// A null button is ignored; otherwise its ID decides the selection.
    /// </summary>
    public void SelectButton(ButtonNoWrap button)
    {
        if (button != null)
            SelectButton(button.ID);
    }
    public void SelectButton(int id)
    {
        // Every button is restyled on each call: a matching ID gets GradientInactiveCaption and a
        // 1-pixel border, the rest get Control and no border. Several buttons sharing the id are
        // all highlighted; if none match, none are.
        if (_Buttons.Count > 0)
            for (int i = 0; i < _Buttons.Count; ++i)
            {
                ButtonNoWrap button = _Buttons[i] as ButtonNoWrap;
                if (button != null)
                {
                    button.BackColor = (button.ID != id) ? SystemColors.Control : SystemColors.GradientInactiveCaption;
                    int flagid = (button.ID == id) ? 1 : 0;
                    button.FlatAppearance.BorderSize = flagid;
                    // BorderColor is set on every button but shows only where BorderSize is 1.
                    Color color = SystemColors.ActiveCaption;
                    button.FlatAppearance.BorderColor = color;
                }
            }
    }
}

/// <summary>
/// Category header row: one bold, left-aligned button whose image shows whether the category is
/// collapsed.
/// </summary>
public class CaptionItem : Control, PropertyItem
{
    protected int _id;
    protected bool _disabled;
    protected object _category;
    protected Button _buttonField;
    /// <summary>
    /// _height is the caption button's fixed height and _interval the gap added below it, both
    /// DPI-scaled.
    /// </summary>
    private int _height, _interval;
    protected ToolTip _tooltipField;

    /// <summary>
    /// Public images picked by PlaceControls; while they are null the caption shows no image.
    /// </summary>
    public System.Drawing.Image _imgExpandPanel;
    public System.Drawing.Image _imgCollapsePanel;

    public virtual int _ID
    {
        get 
        { 
            return _id; 
        } 
        set 
        { 
            _id = value; 
        }
    }
    public virtual object _Category
    {
        get
        {
            return _category;
        }
        set
        {
            _category = value;
        }
    }
    public virtual bool _Disabled
    {
        get 
        { 
            return _disabled; 
        } 
        set 
        { 
            _disabled = value; 
        }
    }
    public virtual int _NameFieldSize
    {
        get 
        { 
            return 0; 
        } 
        set 
        { 
        }
    }
    /// <summary>
    /// Reads and writes the button image directly; a later PlaceControls overwrites it with one of
    /// the two panel images.
    /// </summary>
    public virtual Image _Image
    {
        get
        {
            return _buttonField.Image;
        }
        set
        {
            _buttonField.Image = value;
        }
    }
    public ToolTip _ToolTip
    {
        get
        {
            return _tooltipField;
        }
        set
        {
            _tooltipField = value;
        }
    }

    /// <summary>
    /// The caption is a flat button across the pane; clicking it collapses or expands the category.
    /// </summary>
    public CaptionItem(int id, string name)
    {
        _disabled = false;
        _height = DpiService.DpiScaledValue(23);
        _interval = DpiService.DpiScaledValue(2);
        try
        {
            _id = id;

            ButtonNoWrap button = new ButtonNoWrap();
            button.Visible = true;
            button.TabStop = true;
            button.FlatStyle = FlatStyle.Flat;
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.Font = new Font(button.Font, FontStyle.Bold);
            button.Text = name;
            button.Tag = this;
            button.Click += _ItemEventHandler.Click_CaptionItem;
            button.KeyUp += _EventHandler.KeyUp_PropertyItem;
            button.KeyDown += _EventHandler.KeyDown_PropertyItem;
            _buttonField = button;
            // Width 0 until ResizeControls stretches it across the pane; ResizeControls keeps this
            // height.
            _buttonField.Size = new Size(0, _height);
        }
        catch
        {
            base.Dispose(true);
            throw;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public CaptionItem op_Assign(CaptionItem item)
    {
        _buttonField.Tag = this;
        _buttonField.Text = item._buttonField.Text;
        _buttonField.Size = item._buttonField.Size;
        return this;
    }
    public virtual PropertyItem RefreshInCategory(object @object)
    {
        Category category = @object as Category;
        if (category == null)
            return null;

        int i = category.SearchForItemIndex(_ID);
        if (i < 0) return null;

        if (this.GetType() != category._Items[i].GetType())
            return null;

        (category._Items[i] as CaptionItem).op_Assign(this);
        return category._Items[i];
    }

    /// <summary>
    /// Only the button is added to _ControlList; unlike ButtonList, no Parent is assigned here.
    /// </summary>
    public virtual void MergeControls(object category)
    {
        PlaceControls(category);

        Category buffer = category as Category;
        if (buffer != null)
        {
            buffer._ControlList.Add(_buttonField);
        }
    }
    public virtual void PlaceControls(object category)
    {
        Category buffer = category as Category;
        if (buffer != null)
        {
            // The caption stays visible whether or not the category is collapsed, so it can still
            // be clicked; only its image changes.
            _buttonField.Visible = true;

            System.Drawing.Image image = buffer.IsCollapsed() ? _imgCollapsePanel : _imgExpandPanel;
            _buttonField.Image = image;
        }
    }
    public virtual void ResizeControls(object pane)
    {
        PropertyPane buffer = pane as PropertyPane;
        // No collapse check, unlike the other rows: the caption always adds its height plus
        // _interval to the pane.
        if (buffer != null)
        {
            _buttonField.Location = new Point(0, buffer._Height);
            _buttonField.Size = new Size(buffer.ClientRectangle.Width, _buttonField.Size.Height);

            buffer.IncreasePaneHeight(_buttonField.Size.Height + _interval);
        }
    }
}

/// <summary>
/// Row with name, image and value controls inherited from SingleProperty; the value control here is
/// a three-state check box.
/// </summary>
public class CheckItem : SingleProperty
{
    /// <summary>
    /// True when the last recorded state was checked or indeterminate; it is refreshed from
    /// ItemState in the constructor and in op_Assign.
    /// </summary>
    protected bool _preceding;
    private int _height, _interval;

    public CheckItem(int id, string name, int value) : base(id, name)
    {
        _preceding = false;
        _height = DpiService.DpiScaledValue(21);
        _interval = DpiService.DpiScaledValue(4);
        try
        {
            CheckBoxNoWrap cheo = new CheckBoxNoWrap();
            cheo.Visible = true;
            cheo.TabStop = true;
            cheo.AutoSize = false;
            cheo.TextAlign = ContentAlignment.MiddleLeft;
            cheo.FlatStyle = FlatStyle.System;
            cheo.Text = "";
            cheo.ThreeState = true;
            // 0, 1 and 2 map to Unchecked, Checked and Indeterminate; any other value leaves the
            // box at its initial CheckState.
            switch (value)
            {
                case 0:
                    cheo.CheckState = CheckState.Unchecked;
                    break;
                case 1:
                    cheo.CheckState = CheckState.Checked;
                    break;
                case 2:
                    cheo.CheckState = CheckState.Indeterminate;
                    break;
            }
            // Subscribed after the initial state is set, so that state change does not reach
            // Change_CheckState.
            cheo.CheckStateChanged += _ItemEventHandler.Change_CheckState;
            _valueField = cheo;

            // Indeterminate counts as set: value 2 gives ItemState 2 and so a preceding state of
            // true.
            ItemPrecedingState = (ItemState != 0);
            _nameField.Tag = this;
            _imageField.Tag = this;
            _valueField.Tag = this;
            _valueField.KeyUp += _EventHandler.KeyUp_PropertyItem;
            _valueField.KeyDown += _EventHandler.KeyDown_PropertyItem;
            // All three controls get width 0 and a fixed height; widths are left to layout.
            _nameField.Size = new Size(0, _height);
            _imageField.Size = new Size(0, _height);
            _valueField.Size = new Size(0, _height);
        }
        catch
        {
            base.Dispose(true);
            throw;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public CheckItem op_Assign(CheckItem item)
    {
        CheckBox check1 = _valueField as CheckBox;
        CheckBox check2 = item._valueField as CheckBox;
        // If either value control is not a CheckBox, nothing is copied and this entry is returned
        // unchanged.
        if ((check1 != null) && (check2 != null))
        {
            // The handler is detached around the copy so taking over the other entry's state does
            // not run Change_CheckState; it is reattached right after.
            check1.CheckStateChanged -= _ItemEventHandler.Change_CheckState;
            check1.CheckState = check2.CheckState;
            check1.CheckStateChanged += _ItemEventHandler.Change_CheckState;

            ItemPrecedingState = (ItemState != 0);
            _nameField.Tag = this;
            _imageField.Tag = this;
            _valueField.Tag = this;
            // The name text goes into both _nameFieldText and the label, keeping the two in step.
            string buffer = item._nameField.Text;
            _nameFieldText = buffer;
            _nameField.Text = buffer;
            // Sizes are reset to zero width with the fixed height rather than copied from item, as
            // ComboList does.
            _nameField.Size = new Size(0, _height);
            _imageField.Size = new Size(0, _height);
            _valueField.Size = new Size(0, _height);

            return this;
        }
        return this;
    }
    public override PropertyItem RefreshInCategory(object @object)
    {
        Category category = @object as Category;
        if (category == null)
            return null;

        int i = category.SearchForItemIndex(_ID);
        if (i < 0) return null;

        if (this.GetType() != category._Items[i].GetType())
            return null;

        (category._Items[i] as CheckItem).op_Assign(this);
        return category._Items[i];
    }

    public override void MergeControls(object category)
    {
        // Controls go into _ControlList in the order name, image, value, after their visibility is
        // set.
        PlaceControls(category);

        Category buffer = category as Category;
        if (buffer != null)
        {
            buffer._ControlList.Add(_nameField);
            buffer._ControlList.Add(_imageField);
            buffer._ControlList.Add(_valueField);
        }
    }
    public override void PlaceControls(object category)
    {
        Category buffer = category as Category;
        if (buffer != null)
        {
            // All three controls get the same visibility, the inverse of the collapsed state.
            bool toggle;
            toggle = !buffer.IsCollapsed();
            _nameField.Visible = toggle;

            toggle = !buffer.IsCollapsed();
            _imageField.Visible = toggle;

            toggle = !buffer.IsCollapsed();
            _valueField.Visible = toggle;
        }
    }
    public override void ResizeControls(object pane)
    {
        PropertyPane buffer = pane as PropertyPane;
        // For a collapsed category nothing is placed and the pane height is unchanged.
        if ((buffer != null) && !((_Category as Category).IsCollapsed()))
        {
            // All three controls start at x 0 on the pane's current _Height; IncreasePaneHeight
            // runs before base.ResizeControls, with the value control's height plus _interval.
            _nameField.Location = new Point(0, buffer._Height);
            _imageField.Location = new Point(0, buffer._Height);
            _valueField.Location = new Point(0, buffer._Height);

            buffer.IncreasePaneHeight(_valueField.Size.Height + _interval);

            base.ResizeControls(pane);
        }
    }

    public int ItemState
    {
        get
        {
            CheckBox c = _valueField as CheckBox;
            if (c == null)
                return 0;

            CheckState state = c.CheckState;
            // Unchecked maps to 0, Checked to 1, Indeterminate to 2; the final 0 covers any other
            // state.
            return (state != CheckState.Unchecked) ? 
                                  ((state != CheckState.Checked) ? 
                                                   ((state == CheckState.Indeterminate) ? 2 : 0) : 1) : 0;
        }
        set
        {
            CheckBox c = _valueField as CheckBox;
            // Values outside 0 to 2 are ignored. Unlike op_Assign, the handler stays attached, so
            // a changed state here raises CheckStateChanged.
            if (c != null)
                switch (value)
                {
                    case 0:
                        c.CheckState = CheckState.Unchecked;
                        break;
                    case 1:
                        c.CheckState = CheckState.Checked;
                        break;
                    case 2:
                        c.CheckState = CheckState.Indeterminate;
                        break;
                }
        }
    }
    public bool ItemPrecedingState
    {
        get
        {
            return _preceding;
        }
        set
        {
            _preceding = value;
        }
    }
}

/// <summary>
/// Row whose value control is a non-editable drop-down list; _preceding holds the text recorded at
/// the last op_Assign.
/// </summary>
public class ComboList : SingleProperty
{
    protected string _preceding;
    private int _height, _interval;
    
    public ComboList(int id, string name, string value, string[] list) : base(id, name)
    {
        // Starts empty; the constructor does not record the initial selection.
        _preceding = "";
        _height = DpiService.DpiScaledValue(21);
        _interval = DpiService.DpiScaledValue(4);
        try
        {
            ComboBox combo = new ComboBox();
            combo.Visible = true;
            combo.TabStop = true;
            combo.Sorted = false;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            if (list != null)
                combo.Items.AddRange(list);
            // value is selected only when it appears in list; otherwise nothing is selected.
            if ((value != null) && (System.Array.IndexOf<string>(list, value) >= 0))
                combo.SelectedItem = value;
            // Handlers are attached after the initial selection, so it does not reach
            // Change_ComboList.
            combo.DropDown += _ItemEventHandler.Drop_ComboList;
            combo.DropDownClosed += _ItemEventHandler.DropClosed_ComboList;
            combo.SelectedIndexChanged += _ItemEventHandler.Change_ComboList;
            _valueField = combo;

            _nameField.Tag = this;
            _imageField.Tag = this;
            _valueField.Tag = this;
            _valueField.KeyUp += _EventHandler.KeyUp_PropertyItem;
            _valueField.KeyDown += _EventHandler.KeyDown_PropertyItem;
            _nameField.Size = new Size(0, _height);
            _imageField.Size = new Size(0, _height);
            _valueField.Size = new Size(0, _height);
        }
        catch
        {
            base.Dispose(true);
            throw;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public ComboList op_Assign(ComboList item)
    {
        ComboBox combo1 = _valueField as ComboBox;
        ComboBox combo2 = item._valueField as ComboBox;
        if ((combo1 != null) && (combo2 != null))
        {
            // existed is true when the item lists differ, by count or by the text at any position.
            // Example: [A, B] against [A, C] gives true and the list is rebuilt; [A, B] against
            // [A, B] keeps the existing items.
            bool existed = (combo1.Items.Count != combo2.Items.Count) ? true : false;
            if (!existed)
                for (int i = 0; i < combo1.Items.Count; ++i)
                    existed |= combo1.Items[i].ToString() != combo2.Items[i].ToString();

            // SelectedIndexChanged is detached for both the rebuild and the selection copy, so
            // neither runs Change_ComboList.
            combo1.SelectedIndexChanged -= _ItemEventHandler.Change_ComboList;
            if (existed)
            {
                combo1.Items.Clear();
                for (int i = 0; i < combo2.Items.Count; ++i)
                    combo1.Items.Add(combo2.Items[i]);
            }
            // Selects, in this combo, the object the other combo has selected.
            combo1.SelectedItem = combo2.SelectedItem;
            combo1.SelectedIndexChanged += _ItemEventHandler.Change_ComboList;

            // Taken after the copy, so the preceding text equals the text now shown.
            ItemPrecedingText = ItemText;
            _nameField.Tag = this;
            _imageField.Tag = this;
            _valueField.Tag = this;
            // Unlike CheckItem, sizes are copied from item instead of being reset.
            _nameField.Size = item._nameField.Size;
            _imageField.Size = item._imageField.Size;
            _valueField.Size = item._valueField.Size;

            return this;
        }
        return this;
    }
    public override PropertyItem RefreshInCategory(object @object)
    {
        Category category = @object as Category;
        if (category == null)
            return null;

        int i = category.SearchForItemIndex(_ID);
        if (i < 0) return null;

        if (this.GetType() != category._Items[i].GetType())
            return null;

        (category._Items[i] as ComboList).op_Assign(this);
        return category._Items[i];
    }

    public override void MergeControls(object category)
    {
        PlaceControls(category);

        Category buffer = category as Category;
        if (buffer != null)
        {
            buffer._ControlList.Add(_nameField);
            buffer._ControlList.Add(_imageField);
            buffer._ControlList.Add(_valueField);
        }
    }
    public override void PlaceControls(object category)
    {
        Category buffer = category as Category;
        if (buffer != null)
        {
            bool toggle;
            toggle = !buffer.IsCollapsed();
            _nameField.Visible = toggle;

            toggle = !buffer.IsCollapsed();
            _imageField.Visible = toggle;

            toggle = !buffer.IsCollapsed();
            _valueField.Visible = toggle;
        }
    }
    public override void ResizeControls(object pane)
    {
        PropertyPane buffer = pane as PropertyPane;
        // Same layout as CheckItem: nothing happens for a collapsed category, and the pane height
        // grows before base.ResizeControls runs.
        if ((buffer != null) && !((_Category as Category).IsCollapsed()))
        {
            _nameField.Location = new Point(0, buffer._Height);
            _imageField.Location = new Point(0, buffer._Height);
            _valueField.Location = new Point(0, buffer._Height);

            buffer.IncreasePaneHeight(_valueField.Size.Height + _interval);

            base.ResizeControls(pane);
        }
    }

    public string ItemText
    {
        get
        {
            ComboBox c = _valueField as ComboBox;
            // Null when the value control is not a ComboBox.
            return (c == null) ? null : c.Text;
        }
        set
        {
            ComboBox c = _valueField as ComboBox;
            if (c != null)
                if (value != null)
                {
                    c.SelectedIndexChanged -= _ItemEventHandler.Change_ComboList;
                    // A missing value is appended first so setting Text can select it in a
                    // DropDownList; the handler is detached meanwhile. A null value is ignored.
                    if (!c.Items.Contains(value))
                        c.Items.Add(value);
                    c.Text = value;
                    c.SelectedIndexChanged += _ItemEventHandler.Change_ComboList;
                }
        }
    }
    public string ItemPrecedingText
    {
        get
        {
            return _preceding;
        }
        set
        { 
            _preceding = value;
        }
    }
    public int ItemIndex
    {
        get
        {
            ComboBox c = _valueField as ComboBox;
            // -1 when the value control is not a ComboBox, as when nothing is selected.
            return (c == null) ? -1 : c.SelectedIndex;
        }
        set
        {
            ComboBox c = _valueField as ComboBox;
            // Indexes outside 0 to Count-1 are ignored; this setter keeps Change_ComboList
            // attached, so a change raises it.
            if ((c != null) && (value >= 0) && (value < c.Items.Count))
                c.SelectedIndex = value;
        }
    }
}
