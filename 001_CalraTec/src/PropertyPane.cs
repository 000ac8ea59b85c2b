using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using CalraTec;

/// <summary>
/// The property pane: holds the categories, shows the controls of their rows and lays the rows
/// out one below the other. Every row gets the name column of the widest caption.
/// </summary>
public class PropertyPane : DoubleBufferedPanel
{
  protected List<Category> _categories = new List<Category>();
  protected int _height;

  /// <summary>
  /// Raised with the row as sender when an edit changed the row's value.
  /// </summary>
  public event EventHandler ItemChanged;

  /// <summary>
  /// The running height: where the next row goes while the rows are laid out.
  /// </summary>
  public int _Height
  {
    get { return _height; }
    set { _height = value; }
  }

  public void IncreasePaneHeight(int height)
  {
    _height += height;
  }

  /// <summary>
  /// Adds the category; its rows show after the next UpdatePane.
  /// </summary>
  public void AddCategory(Category category)
  {
    _categories.Add(category);
  }

  /// <summary>
  /// Shows exactly the controls the categories list, then lays the rows out again.
  /// </summary>
  public void UpdatePane()
  {
    List<Control> controls = new List<Control>();
    foreach (Category category in _categories)
      controls.AddRange(category._ControlList);

    SuspendLayout();
    for (int i = Controls.Count - 1; i >= 0; --i)
      if (!controls.Contains(Controls[i]))
        Controls.RemoveAt(i);
    foreach (Control control in controls)
      if (!Controls.Contains(control))
        Controls.Add(control);
    ResumeLayout();

    ResizePane();
  }

  /// <summary>
  /// Hands every row the widest name column and stacks the rows from the top in order.
  /// </summary>
  public void ResizePane()
  {
    int width = 0;
    foreach (Category category in _categories)
      foreach (PropertyItem item in category._Items)
        width = Math.Max(width, item._NameFieldSize);

    _height = 0;
    foreach (Category category in _categories)
      foreach (PropertyItem item in category._Items)
      {
        item._NameFieldSize = width;
        item.ResizeControls(this);
      }
  }

  protected override void OnResize(EventArgs e)
  {
    base.OnResize(e);
    ResizePane();
  }

  public void RaiseItemChanged(PropertyItem item)
  {
    if (ItemChanged != null)
      ItemChanged(item, EventArgs.Empty);
  }

  /// <summary>
  /// Keys typed in a row reach the host as the pane's own KeyDown and KeyUp.
  /// </summary>
  public void RaiseItemKeyDown(KeyEventArgs e)
  {
    OnKeyDown(e);
  }

  public void RaiseItemKeyUp(KeyEventArgs e)
  {
    OnKeyUp(e);
  }

  /// <summary>
  /// Shortens the text with "..." until it fits the width; text that fits is returned unchanged.
  /// </summary>
  public static string PerformString(string text, int width, Graphics g, Font font)
  {
    if (g.MeasureString(text, font).Width <= width)
      return text;
    for (int n = text.Length - 1; n > 0; --n)
    {
      string shortened = text.Substring(0, n) + "...";
      if (g.MeasureString(shortened, font).Width <= width)
        return shortened;
    }
    return "";
  }
}
