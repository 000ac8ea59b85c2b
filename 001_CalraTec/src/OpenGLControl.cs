/*
 * Provides two property-pane items: OpenGLItem, which hosts an OpenGLControl that draws a solid
 * from a PropertyToShow record, and RadioBool, which shows a name label, an optional image label
 * and two radio buttons for a boolean. PropertyToShow values are copied in and out field by field,
 * so each control keeps its own instance rather than sharing the caller's. Both items follow the
 * same call pattern. MergeControls first sets visibility through PlaceControls and then registers
 * the child controls with the Category. ResizeControls places the controls at the pane's running
 * _Height and then grows that height so the next item lands below. RefreshInCategory finds the
 * category's item with the same _ID and runtime type and copies this item's state into it, so the
 * existing item is updated rather than replaced.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalraTec;


/// <summary>
/// Mutable record holding a readiness flag, a type code and eight doubles; the copy constructor and
/// op_Assign both copy every field.
/// </summary>
public class PropertyToShow
{
    /// <summary>
    /// OpenGLItem.ResizeControls shrinks the drawing to zero size while this is false.
    /// </summary>
    public bool Ready;
    public int Type;
    public double AS1;
    public double AS2;
    public double DS1;
    public double DS2;
    public double DL1;
    public double DL2;
    public double SL1;
    public double SL2;
    /// <summary>
    /// Copies all ten fields; a null argument throws NullReferenceException.
    /// </summary>
    public PropertyToShow(PropertyToShow data)
    {
        this.Type = data.Type;
        this.Ready = data.Ready;
        this.AS1 = data.AS1;
        this.AS2 = data.AS2;
        this.DS1 = data.DS1;
        this.DS2 = data.DS2;
        this.DL1 = data.DL1;
        this.DL2 = data.DL2;
        this.SL1 = data.SL1;
        this.SL2 = data.SL2;
    }
    public PropertyToShow()
    {
    }
    /// <summary>
    /// Overwrites this instance's fields in place and returns this, so any holder of this
    /// reference, such as the readonly _edges field, sees the new values.
    /// </summary>
    public PropertyToShow op_Assign(PropertyToShow data)
    {
        this.Type = data.Type;
        this.Ready = data.Ready;
        this.AS1 = data.AS1;
        this.AS2 = data.AS2;
        this.DS1 = data.DS1;
        this.DS2 = data.DS2;
        this.DL1 = data.DL1;
        this.DL2 = data.DL2;
        this.SL1 = data.SL1;
        this.SL2 = data.SL2;
        return this;
    }
}
internal static partial class NativeMethods
{
    /// <summary>
    /// Standard OpenGL primitive mode values passed to glBegin in glCalculateObjects.
    /// </summary>
    public const uint GL_QUADS = 7;
    public const uint GL_POLYGON = 9;

    /// <summary>
    /// Called with two zero handles in DestroyOpenGLContext to detach the current context from the
    /// thread before it is deleted.
    /// </summary>
    [DllImport("opengl32.dll")]
    public static extern bool wglMakeCurrent(IntPtr hdc, IntPtr hglrc);

    [DllImport("opengl32.dll")]
    public static extern bool wglDeleteContext(IntPtr hglrc);

    [DllImport("user32.dll")]
    public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

    [DllImport("opengl32.dll")]
    public static extern void glBegin(uint mode);

    [DllImport("opengl32.dll")]
    public static extern void glEnd();

    [DllImport("opengl32.dll")]
    public static extern void glNormal3f(float nx, float ny, float nz);

    [DllImport("opengl32.dll")]
    public static extern void glVertex3f(float x, float y, float z);
}
public partial class OpenGLControl : Control
{
    /// <summary>
    /// Graphics that supplied m_pOpenGLGraphicsHDC; DestroyOpenGLContext hands that HDC back to it
    /// as its last step.
    /// </summary>
    protected Graphics m_pOpenGLGraphics;
    protected IntPtr m_pOpenGLGraphicsHDC;
    protected IntPtr m_OpenGLContext;
    /// <summary>
    /// The reference never changes after construction; new values arrive through op_Assign in the
    /// _Edges setter.
    /// </summary>
    protected readonly PropertyToShow _edges;
    /// <summary>
    /// The getter returns a fresh copy, so writing to it, e.g. control._Edges.Ready = true, leaves
    /// the control unchanged; only assigning the whole property stores data.
    /// </summary>
    public PropertyToShow _Edges
    {
        get
        {
            return new PropertyToShow(this._edges);
        }
        set
        {
            ((PropertyToShow)this._edges).op_Assign(value);
        }
    }
    /// <summary>
    /// If any step in the try block throws, flag stays false and the finally block disposes the
    /// half-built control. ResizeRedraw makes every resize repaint the whole surface.
    /// </summary>
    public OpenGLControl()
    {
        this._edges = new PropertyToShow();
        bool flag = false;
        try
        {
            this.m_pOpenGLGraphics = (Graphics)null;
            this.m_OpenGLContext = IntPtr.Zero;
            this.ResizeRedraw = true;
            flag = true;
        }
        finally
        {
            if (!flag)
                this.Dispose(true);
        }
    }
    /// <summary>
    /// The context is built only after the base handler runs, once the window handle exists.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        this.CreateOpenGLContext();
    }

    /// <summary>
    /// Tears down the context before the base call, while Handle is still valid for ReleaseDC.
    /// </summary>
    protected override void OnHandleDestroyed(EventArgs e)
    {
        this.DestroyOpenGLContext();
        base.OnHandleDestroyed(e);
    }

    /// <summary>
    /// Does nothing when no context exists. The order is: detach the context from the thread,
    /// release the window DC, delete the context, then return the HDC to the Graphics object.
    /// </summary>
    protected void DestroyOpenGLContext()
    {
        if (this.m_OpenGLContext == IntPtr.Zero)
            return;
        NativeMethods.wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);
        IntPtr handle = this.Handle;
        NativeMethods.ReleaseDC(handle, this.m_pOpenGLGraphicsHDC);
        NativeMethods.wglDeleteContext(this.m_OpenGLContext);
        this.m_pOpenGLGraphics.ReleaseHdc(this.m_pOpenGLGraphicsHDC);
    }

    /// <summary>
    /// Passes a copy of _edges, so the overload cannot alter the stored values.
    /// </summary>
    protected void glBuildObjects()
    {
        this.glBuildObjects(new PropertyToShow(this._edges));
    }
    /// <summary>
    /// Draws a prism between the planes x = 1 and x = -1. Array1 gives the outline at x = 1 and
    /// Array2 the outline at x = -1; each holds num points as pairs where element 2i is the z value
    /// and 2i+1 the y value. Both arrays must hold at least num*2 floats, since reads are unchecked
    /// pointer accesses.
    /// </summary>
    protected unsafe void glCalculateObjects(float* Array1, float* Array2, int num)
    {
        NativeMethods.glBegin(NativeMethods.GL_QUADS);
        // last is the first index of the final pair, so k visits pairs 1..num-1 and joins each to
        // the previous one. For num = 3, k = 2 and 4, giving quads for points 0-1 and 1-2. No quad
        // joins the last point back to the first. With num = 1 no quad is drawn.
        int last = num * 2 - 2;
        for (int k = 2; k <= last; k += 2)
        {
            // The normal (0, z_prev - z_cur, y_cur - y_prev) is perpendicular to the edge (0, dy,
            // dz) in the YZ plane, because their dot product cancels to zero. It is not scaled to
            // unit length.
            NativeMethods.glNormal3f(0.0f, Array1[k - 2] - Array1[k], Array1[k + 1] - Array1[k - 1]);
            NativeMethods.glVertex3f(1f, Array1[k - 1], Array1[k - 2]);
            NativeMethods.glVertex3f(1f, Array1[k + 1], Array1[k]);
            // The x = -1 corners are emitted current point first and previous point second, so the
            // four vertices go around the quad instead of crossing it.
            NativeMethods.glNormal3f(0.0f, Array2[k - 2] - Array2[k], Array2[k + 1] - Array2[k - 1]);
            NativeMethods.glVertex3f(-1f, Array2[k + 1], Array2[k]);
            NativeMethods.glVertex3f(-1f, Array2[k - 1], Array2[k - 2]);
        }
        NativeMethods.glEnd();
        // The +X cap walks Array1 from the last point to the first and then repeats the last
        // point. For num = 3, j = 5, 3, 1 gives points 2, 1, 0, and then point 2 again.
        NativeMethods.glBegin(NativeMethods.GL_POLYGON);
        NativeMethods.glNormal3f(1f, 0.0f, 0.0f);
        for (int j = num * 2 - 1; j > 0; j -= 2)
        {
            NativeMethods.glVertex3f(1f, Array1[j], Array1[j - 1]);
        }
        NativeMethods.glVertex3f(1f, Array1[num * 2 - 1], Array1[num * 2 - 2]);
        NativeMethods.glEnd();
        // The -X cap walks Array2 forward from point 0 and repeats point 0 at the end, the reverse
        // of the +X cap's order, matching its opposite normal.
        NativeMethods.glBegin(NativeMethods.GL_POLYGON);
        NativeMethods.glNormal3f(-1f, 0.0f, 0.0f);
        for (int index = 0; index < num * 2; index += 2)
        {
            NativeMethods.glVertex3f(-1f, Array2[index + 1], Array2[index]);
        }
        NativeMethods.glVertex3f(-1f, Array2[1], Array2[0]);
        NativeMethods.glEnd();
    }
    /// <summary>
    /// Skips base.OnPaint, so Paint event subscribers are not invoked; all drawing goes through
    /// glPaintObjects.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        this.glPaintObjects();
    }
}
/// <summary>
/// Property item made of a single OpenGLControl with no name label, so _NameFieldSize always
/// reports 0 and ignores writes.
/// </summary>
public class OpenGLItem : Control, PropertyItem
{
    protected int _id;
    protected bool _disabled;
    protected object _category;
    /// <summary>
    /// Holds the OpenGLControl; its Tag points back to this item.
    /// </summary>
    protected Control _imageField;
    private int _height;
    private int _interval;
    private int _minwidth;
    private int _maxwidth;
    private int _margin;
    /// <summary>
    /// Height-to-width ratio used by ResizeControls: with 0.5 the height is half the width.
    /// </summary>
    private double _defscale;
    public virtual int _ID
    {
        get
        {
            return this._id;
        }
        set
        {
            this._id = value;
        }
    }

    public virtual object _Category
    {
        get
        {
            return this._category;
        }
        set
        {
            this._category = value;
        }
    }

    public virtual bool _Disabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return this._disabled;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            this._disabled = value;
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
    /// Spacing values are DPI-scaled. The control's initial 500x250 size is unscaled and holds only
    /// until ResizeControls runs.
    /// </summary>
    public OpenGLItem(int id, PropertyToShow edges)
    {
        this._disabled = false;
        this._imageField = (Control)null;
        this._height = 0;
        this._interval = DpiService.DpiScaledValue(4);
        this._minwidth = DpiService.DpiScaledValue(200);
        this._maxwidth = DpiService.DpiScaledValue(600);
        this._margin = DpiService.DpiScaledValue(4);
        this._defscale = 0.5;
        bool flag = false;
        try
        {
            this._id = id;
            OpenGLControl openGlControl = new OpenGLControl();
            ((Control)openGlControl).Visible = true;
            ((Control)openGlControl).TabStop = false;
            ((Control)openGlControl).TabIndex = 0;
            // The control ends up with its own copy of edges, so later changes to the caller's
            // object are not seen.
            openGlControl._Edges = new PropertyToShow(edges);
            this._imageField = (Control)openGlControl;
            ((Control)openGlControl).Tag = (object)this;
            Size size = new Size(500, 250);
            this._imageField.Size = size;
            flag = true;
        }
        finally
        {
            if (!flag)
                this.Dispose(true);
        }
    }
    /// <summary>
    /// Copies the drawing data from item's control into this item's control through the
    /// copy-returning getter and the field-copying setter. Both _imageField values must be
    /// OpenGLControl, or the cast yields null and the call throws.
    /// </summary>
    public OpenGLItem op_Assign(OpenGLItem item)
    {
        PropertyToShow edges = (item._imageField as OpenGLControl)._Edges;
        (this._imageField as OpenGLControl)._Edges = edges;
        return this;
    }

    /// <summary>
    /// Returns null for a non-Category argument, for a category whose _ID is 268435460, when no
    /// item has this _ID, or when that item has a different runtime type. Otherwise it copies this
    /// item's data into the found item and returns it.
    /// </summary>
    public virtual PropertyItem RefreshInCategory(object @object)
    {
        Category category1 = @object as Category;
        if (category1 != null && category1._ID != 268435460)
        {
            int index = category1.SearchForItemIndex(this._ID);
            if (index < 0)
                return (PropertyItem)null;
            if (((object)this).GetType() != category1._Items[index].GetType())
                return (PropertyItem)null;
            ((OpenGLItem)(category1._Items[index] as OpenGLItem)).op_Assign(this);
            return category1._Items[index];
        }
        return (PropertyItem)null;
    }

    /// <summary>
    /// Visibility is set even when the argument is not a Category; nothing is registered in that
    /// case.
    /// </summary>
    public virtual void MergeControls(object category)
    {
        this.PlaceControls(category);
        Category category1 = category as Category;
        if (category1 == null)
            return;
        category1._ControlList.Add(this._imageField);
    }

    public virtual void PlaceControls(object category)
    {
        Category category1 = category as Category;
        if (category1 == null)
            return;
        this._imageField.Visible = !category1.IsCollapsed();
    }

    /// <summary>
    /// Requires _Category to hold a Category, since a null from the cast throws on IsCollapsed.
    /// Chooses the size from three bands of pane width W.
    /// </summary>
    public virtual void ResizeControls(object pane)
    {
        PropertyPane propertyPane = pane as PropertyPane;
        if (propertyPane == null || (this._Category as Category).IsCollapsed())
            return;
        // Wide pane: fixed width, centred. Taking the scaled values as margin 4 and maxwidth 600,
        // any W above 608 gives a 600x300 control at x = W/2 - 300.
        if (propertyPane.ClientRectangle.Width > this._margin * 2 + this._maxwidth)
        {
            Point point = new Point(propertyPane.ClientRectangle.Width / 2 - this._maxwidth / 2, propertyPane._Height);
            this._imageField.Location = point;
            Size size1 = new Size(this._maxwidth, (int)(this._defscale * (double)this._maxwidth));
            this._imageField.Size = size1;
        }
        else if (propertyPane.ClientRectangle.Width < this._minwidth)
        {
            Point point = new Point(propertyPane.ClientRectangle.Width / 2, propertyPane._Height);
            this._imageField.Location = point;
            Size size1 = new Size(0, 0);
            this._imageField.Size = size1;
        }
        else
        {
            Point point = new Point(this._margin, propertyPane._Height);
            this._imageField.Location = point;
            Size size1 = new Size(propertyPane.ClientRectangle.Width + (1 - (this._margin << 1)), (int)(this._defscale * (double)propertyPane.ClientRectangle.Width));
            this._imageField.Size = size1;
        }
        Control imageField = this._imageField;
        OpenGLControl openGlControl = imageField as OpenGLControl;
        // Data not marked Ready overrides any band with a zero size, hiding the drawing.
        if (openGlControl == null || !openGlControl._Edges.Ready)
        {
            Point point = new Point(propertyPane.ClientRectangle.Width / 2, propertyPane._Height);
            this._imageField.Location = point;
            Size size2 = new Size(0, 0);
            this._imageField.Size = size2;
        }
        // Only a visible height advances the pane, by that height plus _interval, so the next item
        // is placed below.
        if (this._imageField.Size.Height > 0)
            propertyPane.IncreasePaneHeight(this._imageField.Size.Height + this._interval);
    }
}
/// <summary>
/// Boolean property item: name label, optional image label and a panel holding two radio buttons.
/// The first button checked means true.
/// </summary>
public class RadioBool : Control, PropertyItem
{
    protected int _id;
    protected bool _disabled;
    protected object _category;
    /// <summary>
    /// Stores the value from ItemPrecedingBoolean; the constructor and op_Assign set it from the
    /// current ItemBoolean.
    /// </summary>
    protected bool _preceding;
    protected Label _nameField;
    protected Label _imageField;
    protected Panel _panelField;
    protected RadioButton _value1Field;
    protected RadioButton _value2Field;
    protected ToolTip _tooltipField;
    /// <summary>
    /// Full label text including its colon. The label may show a shortened form after
    /// ResizeControls.
    /// </summary>
    protected string _nameFieldText;
    /// <summary>
    /// _nameFieldWidthRequired comes from the _NameFieldSize setter and drives layout;
    /// _nameFieldWidthCalculated is the measured text width reported by the getter.
    /// </summary>
    protected int _nameFieldWidthRequired;
    protected int _nameFieldWidthCalculated;
    private int _height;
    private int _interval;
    private int _offset;
    private int _margin;
    private int _circle;
    private int _minwidth;
    private int _imgwidth;
    private int _defwidth;
    public virtual int _ID
    {
        get
        {
            return this._id;
        }
        set
        {
            this._id = value;
        }
    }

    /// <summary>
    /// The stored value counts margins and the getter returns pixels. With a margin of 10, setting
    /// 2 reads back 20.
    /// </summary>
    public virtual int _Offset
    {
        get
        {
            return this._margin * this._offset;
        }
        set
        {
            this._offset = value;
        }
    }

    public virtual object _Category
    {
        get
        {
            return this._category;
        }
        set
        {
            this._category = value;
        }
    }

    public virtual bool _Disabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return this._disabled;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            this._disabled = value;
        }
    }

    /// <summary>
    /// The getter returns indent plus measured text width. The setter stores max(value, _defwidth),
    /// so with _defwidth 90, setting 60 stores 90 and setting 120 stores 120.
    /// </summary>
    public virtual int _NameFieldSize
    {
        get
        {
            return this._Offset + this._nameFieldWidthCalculated;
        }
        set
        {
            int defwidth = this._defwidth;
            int num;
            if (value >= defwidth)
            {
                num = value;
            }
            else
            {
                num = defwidth;
            }
            int num2 = num;
            this._nameFieldWidthRequired = num2;
        }
    }
    /// <summary>
    /// Widths start at zero; ResizeControls assigns them later.
    /// </summary>
    public RadioBool(int id, string name, [MarshalAs(UnmanagedType.U1)] bool value, string _true, string _false)
    {
        this._disabled = false;
        this._preceding = false;
        this._tooltipField = (ToolTip)null;
        this._nameFieldText = "";
        this._height = DpiService.DpiScaledValue(19);
        this._interval = DpiService.DpiScaledValue(4);
        this._offset = 0;
        this._margin = DpiService.DpiScaledValue(10);
        this._circle = DpiService.DpiScaledValue(20);
        this._minwidth = DpiService.DpiScaledValue(180);
        this._imgwidth = DpiService.DpiScaledValue(25);
        this._defwidth = DpiService.DpiScaledValue(90);
        bool flag = false;
        try
        {
            this._id = id;
            Label label1 = new Label();
            label1.Visible = true;
            label1.TabStop = false;
            label1.TabIndex = 0;
            label1.AutoSize = false;
            label1.TextAlign = ContentAlignment.MiddleLeft;
            label1.Font = new Font(label1.Font, FontStyle.Regular);
            label1.Font = new Font(((Control)label1).Font.Name, ((Control)label1).Font.Size, ((Control)label1).Font.Style);
            // Adds a colon only to non-empty names not already ending in one: "Size" becomes
            // "Size:", while "" and "Size:" stay as they are. A null name leaves both texts empty.
            if (name != null)
            {
                string str;
                if (!name.EndsWith(":") && !string.IsNullOrEmpty(name))
                    str = name + ":";
                else
                    str = name;
                this._nameFieldText = str;
                ((Control)label1).Text = str;
            }
            this._nameField = label1;
            SizeF sizeF;
            // Measured width is the MeasureString width truncated to int, plus the label's left
            // and right margins, plus 1.
            using (Graphics graphics = ((Label)this._nameField).CreateGraphics())
                sizeF = graphics.MeasureString(((Control)this._nameField).Text, ((Control)this._nameField).Font);
            Padding padding = ((Label)this._nameField).Margin;
            this._nameFieldWidthCalculated = (int)(double)sizeF.Width + padding.Right + padding.Left + 1;
            Label label2 = new Label();
            label2.Visible = false;
            label2.TabStop = false;
            label2.TabIndex = 0;
            label2.AutoSize = false;
            ((Control)label2).Text = "";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            label2.Image = (Image)null;
            label2.ImageAlign = ContentAlignment.MiddleLeft;
            this._imageField = label2;
            Size size1 = new Size(0, this._height);
            ((Control)this._nameField).Size = size1;
            Size size2 = new Size(0, this._height);
            ((Control)this._imageField).Size = size2;
            this._panelField = (Panel)new DoubleBufferedPanel();
            RadioButton radioButton1 = new RadioButton();
            ((Control)radioButton1).Visible = true;
            ((Control)radioButton1).TabStop = true;
            ((ButtonBase)radioButton1).AutoSize = false;
            ((ButtonBase)radioButton1).AutoEllipsis = false;
            radioButton1.TextAlign = ContentAlignment.MiddleLeft;
            ((Control)radioButton1).Tag = (object)this;
            ((ButtonBase)radioButton1).Text = _true;
            ((Control)radioButton1).KeyUp += new KeyEventHandler(_EventHandler.KeyUp_PropertyItem);
            ((Control)radioButton1).KeyDown += new KeyEventHandler(_EventHandler.KeyDown_PropertyItem);
            // Both buttons share the handlers and carry this item in Tag, so a handler can reach
            // the item from its sender.
            radioButton1.CheckedChanged += new EventHandler(_ItemEventHandler.Change_RadioBool);
            Size size3 = new Size(0, this._height);
            ((Control)radioButton1).Size = size3;
            // Buttons sit 14 pixels down inside the panel, and the panel is 14 pixels taller than
            // a row. ResizeControls places the panel 7 above the row and the label 7 below, so the
            // buttons line up with the label.
            Point point1 = new Point(0, 14);
            ((Control)radioButton1).Location = point1;
            this._value1Field = radioButton1;
            ((Control)this._panelField).Controls.Add((Control)radioButton1);
            RadioButton radioButton2 = new RadioButton();
            ((Control)radioButton2).Visible = true;
            ((Control)radioButton2).TabStop = true;
            ((ButtonBase)radioButton2).AutoSize = false;
            ((ButtonBase)radioButton2).AutoEllipsis = false;
            radioButton2.TextAlign = ContentAlignment.MiddleLeft;
            ((Control)radioButton2).Tag = (object)this;
            ((ButtonBase)radioButton2).Text = _false;
            ((Control)radioButton2).KeyUp += new KeyEventHandler(_EventHandler.KeyUp_PropertyItem);
            ((Control)radioButton2).KeyDown += new KeyEventHandler(_EventHandler.KeyDown_PropertyItem);
            radioButton2.CheckedChanged += new EventHandler(_ItemEventHandler.Change_RadioBool);
            Size size4 = new Size(0, this._height);
            ((Control)radioButton2).Size = size4;
            Point point2 = new Point(0, 14);
            ((Control)radioButton2).Location = point2;
            this._value2Field = radioButton2;
            ((Control)this._panelField).Controls.Add((Control)radioButton2);
            int num = this._height;
            this._panelField.Visible = true;
            this._panelField.TabStop = false;
            this._panelField.TabIndex = 0;
            this._panelField.AutoSize = false;
            // The CheckedChanged handlers are already attached here, so setting the initial value
            // can raise Change_RadioBool during construction.
            this.ItemBoolean = value;
            this.ItemPrecedingBoolean = this.ItemBoolean ? 1 : 0;
            Size size5 = new Size(0, num + 14);
            this._panelField.Size = size5;
            ((Control)this._nameField).Tag = (object)this;
            ((Control)this._imageField).Tag = (object)this;
            ((Control)this._panelField).Tag = (object)this;
            flag = true;
        }
        finally
        {
            if (!flag)
                this.Dispose(true);
        }
    }
    /// <summary>
    /// Copies text, measured width, sizes, locations and checked states from item. Change_RadioBool
    /// is detached around each Checked assignment so the copy does not raise it, then reattached.
    /// </summary>
    public RadioBool op_Assign(RadioBool item)
    {
        string text = item._nameField.Text;
        this._nameFieldText = text;
        ((Control)this._nameField).Text = text;
        this._nameFieldWidthCalculated = item._nameFieldWidthCalculated;
        Size size1 = ((Control)item._nameField).Size;
        ((Control)this._nameField).Size = size1;
        Size size2 = ((Control)item._imageField).Size;
        ((Control)this._imageField).Size = size2;
        ((Control)this._value1Field).Tag = (object)this;
        this._value1Field.CheckedChanged -= new EventHandler(_ItemEventHandler.Change_RadioBool);
        this._value1Field.Checked = item._value1Field.Checked;
        this._value1Field.CheckedChanged += new EventHandler(_ItemEventHandler.Change_RadioBool);
        Size size3 = ((Control)item._value1Field).Size;
        ((Control)this._value1Field).Size = size3;
        Point point1 = ((Control)item._value1Field).Location;
        ((Control)this._value1Field).Location = point1;
        ((Control)this._value2Field).Tag = (object)this;
        this._value2Field.CheckedChanged -= new EventHandler(_ItemEventHandler.Change_RadioBool);
        this._value2Field.Checked = item._value2Field.Checked;
        this._value2Field.CheckedChanged += new EventHandler(_ItemEventHandler.Change_RadioBool);
        Size size4 = ((Control)item._value2Field).Size;
        ((Control)this._value2Field).Size = size4;
        Point point2 = ((Control)item._value2Field).Location;
        ((Control)this._value2Field).Location = point2;
        // Re-derived from the newly copied checked state.
        this.ItemPrecedingBoolean = this.ItemBoolean ? 1 : 0;
        ((Control)this._nameField).Tag = (object)this;
        ((Control)this._imageField).Tag = (object)this;
        ((Control)this._panelField).Tag = (object)this;
        Size size5 = ((Control)item._panelField).Size;
        ((Control)this._panelField).Size = size5;
        return this;
    }

    /// <summary>
    /// Returns null for a non-Category argument, for a missing _ID or for a type mismatch;
    /// otherwise it updates the existing item from this one and returns it.
    /// </summary>
    public virtual PropertyItem RefreshInCategory(object @object)
    {
        Category category = @object as Category;
        if (category == null)
            return (PropertyItem)null;
        int index = category.SearchForItemIndex(this._ID);
        if (index < 0)
            return (PropertyItem)null;
        if (((object)this).GetType() != category._Items[index].GetType())
            return (PropertyItem)null;
        ((RadioBool)(category._Items[index] as RadioBool)).op_Assign(this);
        return category._Items[index];
    }

    /// <summary>
    /// Registers the name label, the image label and the panel, in that order.
    /// </summary>
    public virtual void MergeControls(object category)
    {
        this.PlaceControls(category);
        Category category1 = category as Category;
        if (category == null)
            return;
        category1._ControlList.Add((Control)this._nameField);
        category1._ControlList.Add((Control)this._imageField);
        category1._ControlList.Add((Control)this._panelField);
    }

    public virtual void PlaceControls(object category)
    {
        Category category1 = category as Category;
        if (category1 == null)
            return;
        ((Control)this._nameField).Visible = !category1.IsCollapsed();
        ((Control)this._imageField).Visible = !category1.IsCollapsed();
        ((Control)this._panelField).Visible = !category1.IsCollapsed();
    }

    /// <summary>
    /// Requires _Category to hold a Category. The locations use the pane height from before
    /// IncreasePaneHeight, which then reserves the panel height plus _interval.
    /// </summary>
    public virtual void ResizeControls(object pane)
    {
        PropertyPane propertyPane = pane as PropertyPane;
        if (propertyPane == null || (this._Category as Category).IsCollapsed())
            return;
        ((Control)this._nameField).Location = new Point(0, propertyPane._Height + 7);
        ((Control)this._imageField).Location = new Point(0, propertyPane._Height + 7);
        ((Control)this._panelField).Location = new Point(0, propertyPane._Height - 7);
        propertyPane.IncreasePaneHeight(((Control)this._panelField).Size.Height + this._interval);
        // num1 is the width inside both margins; num3 becomes the name column and num4 the panel
        // width. With margin 10, minwidth 180, defwidth 90 and required width 120: W = 400 gives
        // 120/258, W = 300 gives 100/178, and W = 200 falls to thirds, 60/118.
        int num1 = propertyPane.ClientRectangle.Width - (this._margin << 1);
        int minwidth = this._minwidth;
        int num2 = this._nameFieldWidthRequired;
        int num3;
        int num4;
        if (num2 + minwidth < num1)
        {
            num3 = num2;
            num4 = num1 - num2 - 2;
        }
        else if (this._defwidth + minwidth < num1)
        {
            num3 = num1 - minwidth;
            num4 = minwidth - 2;
        }
        else
        {
            num3 = num1 / 3;
            num4 = (num1 << 1) / 3 - 2;
        }
        if (this._nameField != null)
        {
            // num6 is the indent plus the image width, if an image is attached.
            int num5 = this._imageField.Image == null ? 0 : this._imgwidth;
            int num6 = this._Offset + num5;
            if (this._tooltipField == null)
                this._tooltipField = new ToolTip();
            // The tooltip is cleared on every pass, so a tooltip left over from truncated text
            // goes away once the text fits.
            this._tooltipField.SetToolTip((Control)this._nameField, (string)null);
            // Hides the label when the indent and image take at least 30% of the name column, e.g.
            // num6 = 30 against num3 = 100. With no indent and no image the label always shows.
            if (num6 > 0 && (double)num6 >= (double)num3 * 0.3)
            {
                ((Control)this._nameField).Visible = false;
                Size size = ((Control)this._nameField).Size;
                ((Control)this._nameField).Size = new Size(0, size.Height);
                Point location = ((Control)this._nameField).Location;
                ((Control)this._nameField).Location = new Point(this._margin + num6, location.Y);
            }
            else
            {
                ((Control)this._nameField).Visible = !(this._Category as Category).IsCollapsed();
                Size size = ((Control)this._nameField).Size;
                ((Control)this._nameField).Size = new Size(num3 - num6, size.Height);
                Point location = ((Control)this._nameField).Location;
                ((Control)this._nameField).Location = new Point(this._margin + num6, location.Y);
                Rectangle clientRectangle = ((Control)this._nameField).ClientRectangle;
                Padding margin = ((Label)this._nameField).Margin;
                int left = margin.Left;
                int right = margin.Right;
                // The text width is the label's client width minus its margins. If the text
                // returned by PerformString differs from the full text, the tooltip shows the full
                // text with trailing colons removed.
                int num8 = clientRectangle.Width - left - right;
                using (Graphics graphics = ((Control)this._nameField).CreateGraphics())
                    ((Control)this._nameField).Text = PropertyPane.PerformString(this._nameFieldText, num8, graphics, ((Control)this._nameField).Font);
                if (((Control)this._nameField).Text != this._nameFieldText)
                    this._tooltipField.SetToolTip((Control)this._nameField, this._nameFieldText.TrimEnd(':'));
            }
            bool hasImage = this._imageField.Image != null;
            ((Control)this._imageField).Visible = !(this._Category as Category).IsCollapsed() && hasImage;
            // The image is as wide as its own width and sits right after the indent, just left of
            // where the label text starts.
            if (this._imageField.Image != null)
            {
                Size size = ((Control)this._nameField).Size;
                ((Control)this._imageField).Size = new Size(num6 - this._Offset, size.Height);
                Point location = ((Control)this._nameField).Location;
                ((Control)this._imageField).Location = new Point(this._Offset + this._margin, location.Y);
            }
        }
        Size size6 = this._panelField.Size;
        ((Control)this._panelField).Size = new Size(num4, size6.Height);
        Point location1 = ((Control)this._panelField).Location;
        ((Control)this._panelField).Location = new Point(num3 + this._margin + 2, location1.Y);
        if (this._value1Field != null && this._value2Field != null)
        {
            // Both buttons show only when the panel is wider than 2*circle + 3*margin + 1. With
            // num4 = 258, margin 10 and circle 20, each button is 113 wide; the first starts at 10
            // and the second at 133.
            if (num4 > this._circle * 2 + this._margin * 3 + 1)
            {
                ((Control)this._value1Field).Visible = !(this._Category as Category).IsCollapsed();
                Size size = ((Control)this._value1Field).Size;
                ((Control)this._value1Field).Size = new Size((num4 - this._margin * 3 - 1) / 2, size.Height);
                Point location = ((Control)this._value1Field).Location;
                ((Control)this._value1Field).Location = new Point(this._margin, location.Y);
                ((Control)this._value2Field).Visible = !(this._Category as Category).IsCollapsed();
                size = ((Control)this._value1Field).Size;
                ((Control)this._value2Field).Size = new Size((num4 - this._margin * 3 - 1) / 2, size.Height);
                location = ((Control)this._value1Field).Location;
                int num13 = this._margin;
                ((Control)this._value2Field).Location = new Point((num4 - num13 - 1) / 2 + num13, location.Y);
            }
            else
            {
                ((Control)this._value1Field).Visible = false;
                Size size = ((Control)this._value1Field).Size;
                ((Control)this._value1Field).Size = new Size(0, size.Height);
                Point location = ((Control)this._value1Field).Location;
                ((Control)this._value1Field).Location = new Point(this._margin, location.Y);
                ((Control)this._value2Field).Visible = false;
                size = ((Control)this._value1Field).Size;
                ((Control)this._value2Field).Size = new Size(0, size.Height);
                location = ((Control)this._value1Field).Location;
                int num12 = this._margin;
                ((Control)this._value2Field).Location = new Point((num4 - num12 - 1) / 2 + num12, location.Y);
            }
        }
    }

    /// <summary>
    /// Passing null removes the image; ResizeControls then hides the image label and drops the
    /// image width.
    /// </summary>
    public virtual void AttachImage(Image image)
    {
        Label imageField = this._imageField;
        if (imageField == null)
            return;
        imageField.Image = image;
    }

    /// <summary>
    /// The getter reads only the first button. The setter checks exactly one of the two buttons.
    /// </summary>
    public bool ItemBoolean
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            if (this._value1Field.Checked)
                return true;
            return false;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            this._value1Field.Checked = value;
            this._value2Field.Checked = !value;
        }
    }

    /// <summary>
    /// Integer view of _preceding: any nonzero value stores true, and the getter returns 1 or 0.
    /// </summary>
    public int ItemPrecedingBoolean
    {
        get
        {
            return this._preceding ? 1 : 0;
        }
        set
        {
            this._preceding = value != 0;
        }
    }
}
