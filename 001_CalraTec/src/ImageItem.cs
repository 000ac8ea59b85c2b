/*
 * A property row that shows only an image, centered in a picture box whose height is the image's
 * height and whose width follows the pane. Like the other rows, it links its control to itself
 * through Tag, joins a Category through MergeControls, is shown or hidden by PlaceControls and is
 * laid out by ResizeControls, which advances the pane height. RefreshInCategory pushes this image
 * and size into the matching category item, and ItemImage swaps the picture in place.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CalraTec;

public class ImageItem : Control, PropertyItem
{
    protected int               _id;
    protected bool              _disabled;
    protected object            _category;
    protected Control           _imageField;
    //
    private   int               _height;
    private   int               _interval;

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
        // The row never reports itself as disabled, and writes are discarded.
        set { return; }
        get { return false; }
    }

    public virtual int _NameFieldSize
    {
        set { _disabled = value == 0 ? false : true; }
        get { return _disabled == true ? 1 : 0; }
    }

    //////////////////////
    /////////_/////////////
    // constructor - destructor
    //////////////////////
    public ImageItem(int id, string value)
        : this(id, DpiService.DpiScaledImage(value))
    {
    }

    /// <summary>
    /// Takes an already loaded image; the string overload first routes its argument through
    /// DpiService.DpiScaledImage.
    /// </summary>
    public ImageItem(int id, Image value)
    {
        _disabled     = false;

        // image item
        _imageField             = null;

        _height                 = 0;
        _interval               = DpiService.DpiScaledValue(4);
        // Set true only after the picture box is complete. The image's Height is read while
        // building, so a null image throws there, and the finally block disposes this item.
        bool        disposeControls     = false;
        try
        {
            _id             = id;

            // field construction
            PictureBox      image       = new PictureBox();

            // make all visible
            image.Visible       = true;
            image.TabStop       = false;
            image.TabIndex      = 0;
            // CenterImage draws the image unscaled in the middle of the box, so widening the box
            // only adds empty space at the sides.
            image.SizeMode      = PictureBoxSizeMode.CenterImage;

            // assign the image
            image.Image             = value;

            // image item
            _imageField             = image;

            // set tag
            image.Tag               = this;

            // set size
            _imageField.Size        = new Size(0, value.Height);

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
    public ImageItem op_Assign(ImageItem item)
    {
        PictureBox      srcimage;
        PictureBox      dstimage;

        // Copies item's image and size into this row only when both fields are picture boxes;
        // otherwise nothing changes and this row is returned as is.
        srcimage                = _imageField as PictureBox;
        dstimage                = item._imageField as PictureBox;
        if (srcimage != null && dstimage != null)
        {
            // assign the image
            srcimage.Image          = dstimage.Image;

            // set tag
            _imageField.Tag         = this;

            // set size
            _imageField.Size        = item._imageField.Size;
        }

        return this;
    }

    //////////////////////
    /////////_/////////////
    // virtual functions
    //////////////////////
    public virtual PropertyItem RefreshInCategory(object _object)
    {
        Category        category;

        // Finds the category's item with this _ID and the exact same runtime type, copies this
        // image into it and returns it. Returns null for no category, no match or a type mismatch.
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
            (item as ImageItem).op_Assign(this);
            return category._Items[index];
        }

        return null;
    }

    public virtual void MergeControls(object _category)
    {
        // Visibility is set before the picture box joins the category's control list.
        PlaceControls(_category);

        Category    category    = _category as Category;
        if (category != null)
        {
            category._ControlList.Add(_imageField);
        }
    }

    public virtual void PlaceControls(object _category)
    {
        Category                    category    = _category as Category;
        if (category != null)
        {
            _imageField.Visible         = !category.IsCollapsed();
        }
    }

    public virtual void ResizeControls(object _pane)
    {
        PropertyPane        pane        = _pane as PropertyPane;
        // Only while expanded, the box spans the full client width with no margin. The pane grows
        // by image height plus _interval; for example, a 32-high image with interval 4 adds 36.
        if (pane != null && !(_Category as Category).IsCollapsed())
        {
            // set item absolute location
            _imageField.Location        = new Point(0, pane._Height);

            // resize the width of this item to fill the pane
            _imageField.Size        = new Size(pane.ClientRectangle.Width, _imageField.Size.Height);

            // increase pane size as adding this item
            pane.IncreasePaneHeight(_imageField.Size.Height + _interval);
        }
    }

    public string ItemImage
    {
        set
        {
            PictureBox      image   = _imageField as PictureBox;
            // Write-only. It replaces just the picture, and the box keeps the height taken from
            // the image it was built with.
            image.Image             = DpiService.DpiScaledImage(value);
        }
    }
}
