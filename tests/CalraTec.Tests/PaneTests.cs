/*
 * xUnit tests build a PropertyPane with one or two categories of rows and check where each row's
 * controls land. They also check the three name-column width bands, caption shortening, collapsing
 * a category, which edits raise ItemChanged, and re-adding a row by id. Every control a row places
 * carries that row in its Tag, which is how Part finds it. Changes must be subscribed before the
 * edits it should record. Tests that click buttons show the pane in a form first. Number commits
 * are driven by calling _ItemEventHandler's handlers directly with the text box as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalraTec;
using Xunit;

// Runs under Xvfb, which reports 96 DPI: margin 10, minimum value width 180, default name width 90.
public class PaneTests
{
    /// <summary>
    /// Rows go into one category in the given order. UpdatePane runs before returning so the
    /// controls exist for Part to find. The height of 900 leaves room for every row.
    /// </summary>
    static PropertyPane Pane(int width, params PropertyItem[] rows)
    {
        var pane = new PropertyPane { Size = new Size(width, 900) };
        var category = new Category(pane, 1, "Test");
        foreach (var row in rows)
            category.AddItem(row);
        pane.AddCategory(category);
        pane.UpdatePane();
        return pane;
    }

    // The n-th control the row put into the pane of the given kind.
    static T Part<T>(PropertyPane pane, PropertyItem row, int n = 0) where T : Control
    {
        // The n-th match follows the order of pane.Controls. ElementAt throws when the row placed
        // fewer than n + 1 controls of that kind.
        return pane.Controls.OfType<T>().Where(c => c.Tag == row).ElementAt(n);
    }

    static List<PropertyItem> Changes(PropertyPane pane)
    {
        var changes = new List<PropertyItem>();
        // Rows are recorded from subscription onward, in the order the events are raised.
        pane.ItemChanged += (sender, e) => changes.Add((PropertyItem)sender);
        return changes;
    }

    static Form Show(PropertyPane pane)
    {
        // The form takes the pane's size so the layout does not change when shown. Callers dispose
        // the returned form.
        var form = new Form { ClientSize = pane.Size };
        form.Controls.Add(pane);
        form.Show();
        return form;
    }

    [Fact]
    public void RowsShareTheWidestNameColumnAndStackInOrder()
    {
        var number = new NumberEdit(1, "Number", 1, "0.###", "0.00");
        var text = new TextEdit(2, "A caption that needs a wider column", "t");
        var check = new CheckItem(3, "Check", 1);
        var combo = new ComboList(4, "Combo", "a", new[] { "a", "b" });
        var texts = new DoubleTextEdit(5, "Texts", "l", "r");
        var buttons = new ButtonList(6, new[] { new ButtonListItemInfo(1, new Bitmap(16, 16)), new ButtonListItemInfo(2, new Bitmap(16, 16)) }, 1);
        var pane = Pane(600, number, text, check, combo, texts, buttons);

        // The longest caption sets the shared name column, and every value control starts at that
        // width plus 4 plus 12.
        int left = text._NameFieldSize + 4 + 12;
        var values = new Control[] { Part<TextBox>(pane, number), Part<TextBox>(pane, text), Part<CheckBox>(pane, check), Part<ComboBox>(pane, combo), Part<TextBox>(pane, texts) };
        Assert.All(values, v => Assert.Equal(left, v.Left));
        // Pairwise differences of Top are all positive, so the rows stack top-down in the order
        // they were added.
        Assert.All(values.Zip(values.Skip(1), (upper, lower) => lower.Top - upper.Top), step => Assert.True(step > 0));
        // The label shows the caption with a colon appended; at 600 wide it needs no shortening.
        Assert.Equal("A caption that needs a wider column:", Part<Label>(pane, text).Text);
        // The button strip spans the pane below the rows; its buttons start at the border, 4 apart.
        var strip = pane.Controls.OfType<Panel>().Single(c => c.Tag == buttons);
        // The strip lies wholly below the last row and is as wide as the pane.
        Assert.True(strip.Top > values.Last().Bottom);
        Assert.Equal(600, strip.Width);
        Assert.Equal(new[] { 10, 10 + strip.Controls[0].Width + 4 }, strip.Controls.Cast<Control>().Select(b => b.Left));
    }

    class TippedTextEdit : TextEdit
    {
        public TippedTextEdit(string name) : base(1, name, "t") { }
        /// <summary>
        /// Exposes the row's protected tooltip so the test can see when the full caption moves
        /// there.
        /// </summary>
        public string Tip { get { return _tooltipField.GetToolTip(_nameField); } }
    }

    [Fact]
    public void NameColumnFollowsTheThreeWidthBandsOnResize()
    {
        var text = new TippedTextEdit("A caption long enough to need a wide column");
        var pane = Pane(600, text);
        var name = Part<Label>(pane, text);
        var value = Part<TextBox>(pane, text);
        // Wide: the name gets what it needs, the value the rest.
        int required = text._NameFieldSize + 4;
        // At 600 wide the value ends at required + 12 + 580 − required − 2 = 590, that is 10 from
        // the right border.
        Assert.Equal(new[] { required + 12, 580 - required - 2 }, new[] { value.Left, value.Width });
        Assert.Equal("A caption long enough to need a wide column:", name.Text);
        Assert.Equal("", text.Tip);
        // Middle: the value keeps its minimum width and the shortened name the rest.
        pane.Width = 340;
        // At 340 wide the value again ends 10 from the border: 152 + 178 = 330.
        Assert.Equal(new[] { 152, 178 }, new[] { value.Left, value.Width });
        Assert.EndsWith("...", name.Text);
        Assert.Equal("A caption long enough to need a wide column", text.Tip);
        // Narrow: one third for the name, two thirds for the value.
        pane.Width = 240;
        // These figures hold for the 96 DPI metrics noted above the class.
        Assert.Equal(new[] { 85, 144 }, new[] { value.Left, value.Width });
    }

    [Fact]
    public void PerformStringShortensOnlyTextThatDoesNotFit()
    {
        using (var g = Graphics.FromImage(new Bitmap(1, 1)))
        {
            var font = SystemFonts.DefaultFont;
            // Text that fits in 200 comes back unchanged.
            Assert.Equal("Caption:", PropertyPane.PerformString("Caption:", 200, g, font));
            string shortened = PropertyPane.PerformString("A rather long caption:", 60, g, font);
            Assert.StartsWith("A rat", shortened);
            Assert.EndsWith("...", shortened);
            // The shortened text must fit the given width when measured with the same Graphics and
            // font.
            Assert.True(g.MeasureString(shortened, font).Width <= 60);
        }
    }

    [Fact]
    public void ClickingACaptionCollapsesAndExpandsItsCategory()
    {
        // A second category is added so the second caption's button shows how far the content
        // below moves.
        var pane = new PropertyPane { Size = new Size(400, 300) };
        var first = new Category(pane, 1, "First");
        var second = new Category(pane, 2, "Second");
        var caption = new CaptionItem(1, "First") { _imgExpandPanel = new Bitmap(16, 16), _imgCollapsePanel = new Bitmap(16, 16) };
        var text = new TextEdit(2, "Text", "t");
        var next = new CaptionItem(3, "Second");
        first.AddItem(caption);
        first.AddItem(text);
        second.AddItem(next);
        pane.AddCategory(first);
        pane.AddCategory(second);
        pane.UpdatePane();
        using (Show(pane))
        {
            var button = Part<Button>(pane, caption);
            var below = Part<Button>(pane, next);
            int expandedTop = below.Top;

            // Button.PerformClick only clicks a button that can be selected, which needs it shown;
            // this is why the pane is shown in a form first.
            button.PerformClick();
            Assert.True(first.IsCollapsed());
            Assert.False(Part<TextBox>(pane, text).Visible);
            Assert.Same(caption._imgCollapsePanel, caption._Image);
            // Collapsed, the second caption sits 2 pixels under the first caption's button.
            Assert.Equal(button.Bottom + 2, below.Top);

            button.PerformClick();
            Assert.True(Part<TextBox>(pane, text).Visible);
            Assert.Same(caption._imgExpandPanel, caption._Image);
            // Expanding puts the second caption back where it was before collapsing.
            Assert.Equal(expandedTop, below.Top);
        }
    }

    [Fact]
    public void CommittingANumberRaisesOneChangeOnlyWhenTheValueDiffers()
    {
        var number = new NumberEdit(7, "Number", 1, "0.###", "0.00");
        var pane = Pane(400, number);
        var changes = Changes(pane);
        var box = Part<TextBox>(pane, number);

        box.Text = "3.5";
        // Return commits the typed value. The Leave that follows sees the same value and raises no
        // second change.
        _ItemEventHandler.KeyUp_NumberEdit(box, new KeyEventArgs(Keys.Return));
        _ItemEventHandler.Leave_NumberEdit(box, EventArgs.Empty);
        Assert.Equal(new PropertyItem[] { number }, changes);
        // After the commit the current and preceding strings agree, and the box is reformatted
        // with the second format, so it shows "3.50".
        Assert.Equal(new[] { "3.5", "3.5", "3.50" }, new[] { number.ItemString, number.ItemPrecedingString, box.Text });

        // Text that is no number reads back as "" and stays in the box as typed.
        box.Text = "abc";
        // A commit of text that is no number still counts as a change, the second one in the list.
        _ItemEventHandler.KeyUp_NumberEdit(box, new KeyEventArgs(Keys.Return));
        Assert.Equal(2, changes.Count);
        Assert.Equal(new[] { "", "abc" }, new[] { number.ItemString, box.Text });
    }

    [Fact]
    public void EachKindOfEditReportsItsRow()
    {
        var check = new CheckItem(1, "Check", 0);
        var combo = new ComboList(2, "Combo", "a", new[] { "a", "b" });
        var radio = new RadioList(3, "Radio", 0, new[] { "a", "b" });
        var yesno = new RadioBool(4, "Yes/no", true, "yes", "no");
        var numbers = new DoubleNumberEdit(5, "Numbers", 1, 2, "0.###", "0.00");
        var buttons = new ButtonList(6, new[] { new ButtonListItemInfo(1, new Bitmap(16, 16)), new ButtonListItemInfo(2, new Bitmap(16, 16)) }, 1);
        var button = new ButtonItem(7, "Button", "Go");
        var pane = Pane(400, check, combo, radio, yesno, numbers, buttons, button);
        var changes = Changes(pane);
        using (Show(pane))
        {
            Part<CheckBox>(pane, check).CheckState = CheckState.Checked;
            Part<ComboBox>(pane, combo).SelectedIndex = 1;
            // Checking the last radio button selects index 1.
            pane.Controls.OfType<Panel>().Single(c => c.Tag == radio).Controls.OfType<RadioButton>().Last().Checked = true;
            pane.Controls.OfType<Panel>().Single(c => c.Tag == yesno).Controls.OfType<RadioButton>().Last().Checked = true;
            // n = 1 picks the second text box of the double number edit.
            var second = Part<TextBox>(pane, numbers, 1);
            second.Text = "5";
            // Only the second value is committed, so part 1 keeps "1".
            _ItemEventHandler.Leave_NumberEdit(second, EventArgs.Empty);
            ((Button)pane.Controls.OfType<Panel>().Single(c => c.Tag == buttons).Controls[1]).PerformClick();
            Part<Button>(pane, button).PerformClick();
        }
        Assert.Equal(new PropertyItem[] { check, combo, radio, yesno, numbers, buttons, button }, changes);
        // Expected values line up with the rows above, from the checked box's state 1 to the id 2
        // of the clicked button.
        Assert.Equal(new object[] { 1, "b", 1, false, "1", "5", 2 },
            new object[] { check.ItemState, combo.ItemText, radio.ItemIndex, yesno.ItemBoolean, numbers.get_ItemString(1), numbers.get_ItemString(2), buttons._ItemPrecedingID });
    }

    [Fact]
    public void AddingARowWithAnExistingIdRefreshesThatRowInPlace()
    {
        var text = new TextEdit(1, "Text", "old");
        var radio = new RadioList(2, "Radio", 0, new[] { "a", "b" });
        var pane = Pane(400, text, radio);
        // _Category is cast to Category to reach the item list and the refresh counts.
        var category = (Category)text._Category;

        // Counts are taken before the re-adds so RemoveAllUnusedItems sees the sizes from before
        // them.
        int nitems = category.GetItemsCount(), nctrls = category._ControlList.Count;
        // AddItem with an existing id returns the row already stored and copies the new value into
        // it.
        Assert.Same(text, category.AddItem(new TextEdit(1, "Text", "new")));
        // The same choice checked: only the labels tell the lists apart.
        Assert.Same(radio, category.AddItem(new RadioList(2, "Radio", 0, new[] { "c", "d" })));
        category.RemoveAllUnusedItems(nitems, nctrls);
        pane.UpdatePane();

        Assert.Equal(new PropertyItem[] { text, radio }, category._Items);
        Assert.Equal("new", Part<TextBox>(pane, text).Text);
        // Only one text box remains, so the re-add left no duplicate control behind.
        Assert.Single(pane.Controls.OfType<TextBox>());
        var labels = pane.Controls.OfType<Panel>().Single(c => c.Tag == radio).Controls.OfType<RadioButton>();
        Assert.Equal(new[] { "c", "d" }, labels.Select(b => b.Text));
        // The checked index is unchanged at 0.
        Assert.Equal(0, radio.ItemIndex);
    }

    [Fact]
    public void RefreshingAButtonListWithOtherButtonsKeepsReportingTheStoredList()
    {
        var buttons = new ButtonList(6, new[] { new ButtonListItemInfo(1, new Bitmap(16, 16)), new ButtonListItemInfo(2, new Bitmap(16, 16)) }, 1);
        var pane = Pane(400, buttons);
        var category = (Category)buttons._Category;
        int nitems = category.GetItemsCount(), nctrls = category._ControlList.Count;
        Assert.Same(buttons, category.AddItem(new ButtonList(6, new[] { new ButtonListItemInfo(1, new Bitmap(16, 16)),
            new ButtonListItemInfo(2, new Bitmap(16, 16)), new ButtonListItemInfo(3, new Bitmap(16, 16)) }, 2)));
        category.RemoveAllUnusedItems(nitems, nctrls);
        pane.UpdatePane();
        var changes = Changes(pane);
        using (Show(pane))
            ((Button)pane.Controls.OfType<Panel>().Single(c => c.Tag == buttons).Controls[0]).PerformClick();
        Assert.Equal(new PropertyItem[] { buttons }, changes);
        // Clicking the first button reports id 1 from the stored row.
        Assert.Equal(1, buttons._ItemPrecedingID);
    }

    [Fact]
    public void IntegerGettersGiveTheWholePartOfAFractionalValue()
    {
        // 2.5 gives 2 and 4.75 gives 4, so the value is not rounded to the nearest integer.
        Assert.Equal(2, new NumberEdit(1, "Number", 2.5, "0.###", "0.00").ItemInteger);
        Assert.Equal(2, new NumberView(2, "Number", 2.5, "0.###", "0.00").ItemInteger);
        Assert.Equal(new[] { 2, 4 }, new[] { new DoubleNumberEdit(3, "Numbers", 2.5, 4.75, "0.###", "0.00").get_ItemInteger(1),
            new DoubleNumberView(4, "Numbers", 1, 4.75, "0.###", "0.00").get_ItemInteger(2) });
    }
}
