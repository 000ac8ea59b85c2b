// Example host verb "property-pane": the CAD's property pane with one row of each kind. Every edit
// reported by the pane is printed as "<row id><tab><value>"; the Refresh row sends the first
// category again with the same ids, so its rows are updated in place.
using System;
using System.Drawing;
using System.Windows.Forms;
using CalraTec;

static partial class Program
{
    // property-pane [<seconds until the window closes>]
    static int Pane(string[] args)
    {
        // The form is sized to show both categories, and the pane fills it.
        var form = new Form { Text = "property-pane", ClientSize = new Size(440, 820) };
        var pane = new PropertyPane { Dock = DockStyle.Fill };
        form.Controls.Add(pane);
        // Categories get ids 1 and 2. Rows in Values use ids 100 and up, and rows in Views use 200
        // and up, so every row id in the pane is distinct.
        var values = new Category(pane, 1, "Values");
        var views = new Category(pane, 2, "Views");
        pane.AddCategory(values);
        pane.AddCategory(views);
        // The handler captures refreshes and raises it on each Refresh click, so the resent
        // caption shows a higher count each time.
        int refreshes = 0;
        PaneValues(values, refreshes);
        PaneViews(views);
        // UpdatePane lays out the rows added so far. It runs again after each resend so the pane
        // shows the refreshed rows.
        pane.UpdatePane();
        // The sender is the row whose value changed. For example, typing 3.5 into the number edit
        // prints "101", a tab and "3.5".
        pane.ItemChanged += (sender, e) =>
        {
            var item = (PropertyItem)sender;
            Console.WriteLine(item._ID + "\t" + PaneValue(item));
            // Id 110 is the Refresh button row added by PaneValues.
            if (item._ID == 110)
            {
                // The CAD sends a category again by adding its rows anew and dropping the old entries.
                int nitems = values.GetItemsCount(), nctrls = values._ControlList.Count;
                // The item and control counts are read before PaneValues re-adds rows, so
                // RemoveAllUnusedItems gets the sizes from before the resend.
                PaneValues(values, ++refreshes);
                values.RemoveAllUnusedItems(nitems, nctrls);
                pane.UpdatePane();
            }
        };
        if (args.Length > 1)
        {
            // The optional argument is whole seconds, so 5 gives 5000 ms. int.Parse throws on text
            // that is not an integer. This Windows Forms timer ticks on the UI thread, and closing
            // the form ends Application.Run, so Main returns 0.
            var timer = new Timer { Interval = int.Parse(args[1]) * 1000 };
            timer.Tick += (sender, e) => form.Close();
            timer.Start();
        }
        // Blocks until the form is closed, by the user or by the timer.
        Application.Run(form);
        return 0;
    }

    /// <summary>
    /// Adds rows with ids 100 to 112 in a fixed order. Each refresh calls it again with the same
    /// ids and values, so only the caption text differs between calls.
    /// </summary>
    static void PaneValues(Category values, int refreshes)
    {
        values.AddItem(PaneCaption(100, "Values (refreshed " + refreshes + " times)"));
        values.AddItem(new NumberEdit(101, "Number edit", 12.5, PaneIcon(Color.SteelBlue), "0.###", "0.00"));
        values.AddItem(new TextEdit(102, "Text edit", "text"));
        values.AddItem(new TextChapterEdit(103, "Text chapter edit", "first line\r\nsecond line"));
        values.AddItem(new CheckItem(104, "Check item", 1));
        values.AddItem(new ComboList(105, "Combo list", "two", new[] { "one", "two", "three" }));
        values.AddItem(new RadioList(106, "Radio list", 0, new[] { "left", "middle", "right" }));
        values.AddItem(new RadioBool(107, "Radio bool", true, "yes", "no"));
        values.AddItem(new ButtonList(108, new[] { new ButtonListItemInfo(1, PaneIcon(Color.Firebrick)),
            new ButtonListItemInfo(2, PaneIcon(Color.ForestGreen)), new ButtonListItemInfo(3, PaneIcon(Color.SteelBlue)) }, 1));
        // The long caption exercises name shortening: PaneTests shows such a caption cut with
        // "..." and the full text moved to a tooltip once the pane is narrow.
        values.AddItem(new DoubleNumberEdit(109, "Double number edit with a caption too long for the column", 1, 2, "0.###", "0.00"));
        values.AddItem(new ButtonItem(110, "Button item", "Refresh"));
        values.AddItem(new DoubleTextEdit(111, "Double text edit", "left", "right"));
        values.AddItem(new DoubleComboList(112, "Double combo list", "a", new[] { "a", "b" }, "y", new[] { "x", "y" }));
    }

    static void PaneViews(Category views)
    {
        views.AddItem(PaneCaption(200, "Views"));
        views.AddItem(new GroupItem(201, "Group item"));
        views.AddItem(new NumberView(202, "Number view", 3.25, "0.###", "0.00"));
        views.AddItem(new TextView(203, "Text view", "read only", true, false, ContentAlignment.MiddleLeft));
        views.AddItem(new DoubleNumberView(204, "Double number view", 4, 5, "0.###", "0.00"));
        views.AddItem(new SeparatorItem(205, 1));
        views.AddItem(new ImageItem(206, PaneIcon(Color.DarkOrange)));
        views.AddItem(new OpenGLItem(207, new PropertyToShow { Ready = true, Type = 1, AS1 = 30, AS2 = 45, DS1 = 10, DS2 = 10, DL1 = 3, DL2 = 5, SL1 = 20, SL2 = 20 }));
    }

    /// <summary>
    /// Expand shows a triangle pointing down and collapse one pointing right. PaneTests shows the
    /// caption switching its _Image between the two when clicked.
    /// </summary>
    static CaptionItem PaneCaption(int id, string text)
    {
        var caption = new CaptionItem(id, text);
        caption._imgExpandPanel = PaneIcon(Color.DimGray, new Point(3, 5), new Point(13, 5), new Point(8, 11));
        caption._imgCollapsePanel = PaneIcon(Color.DimGray, new Point(5, 3), new Point(11, 8), new Point(5, 13));
        return caption;
    }

    // A 16x16 picture: the shape filled in the colour, a square when no shape is given.
    static Bitmap PaneIcon(Color color, params Point[] shape)
    {
        // A new Bitmap starts fully transparent, so only the filled shape is visible.
        var bitmap = new Bitmap(16, 16);
        using (var g = Graphics.FromImage(bitmap))
        using (var brush = new SolidBrush(color))
            g.FillPolygon(brush, shape.Length > 0 ? shape : new[] { new Point(2, 2), new Point(14, 2), new Point(14, 14), new Point(2, 14) });
        return bitmap;
    }

    /// <summary>
    /// The first matching case wins. Double rows report both parts joined by a comma, and
    /// ButtonList reports _ItemPrecedingID, which PaneTests shows is the id of the clicked button.
    /// Rows with no case here, such as the Refresh button, print "click".
    /// </summary>
    static string PaneValue(PropertyItem item)
    {
        switch (item)
        {
            case NumberEdit row: return row.ItemString;
            case TextEdit row: return row.ItemText;
            case TextChapterEdit row: return row.ItemText;
            case CheckItem row: return row.ItemState.ToString();
            case ComboList row: return row.ItemText;
            case RadioList row: return row.ItemIndex.ToString();
            case RadioBool row: return row.ItemBoolean.ToString();
            case ButtonList row: return row._ItemPrecedingID.ToString();
            case DoubleNumberEdit row: return row.get_ItemString(1) + "," + row.get_ItemString(2);
            case DoubleTextEdit row: return row.get_ItemText(1) + "," + row.get_ItemText(2);
            case DoubleComboList row: return row.get_ItemText(1) + "," + row.get_ItemText(2);
        }
        return "click";
    }
}
