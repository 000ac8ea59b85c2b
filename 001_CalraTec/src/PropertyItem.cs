/// <summary>
/// One row of the property pane. The pane hands every row the widest name column and lays the rows
/// out in order; the category merges the row's controls.
/// </summary>
public interface PropertyItem
{
  int _ID { get; set; }
  object _Category { get; set; }
  bool _Disabled { get; set; }
  int _NameFieldSize { get; set; }

  PropertyItem RefreshInCategory(object category);
  void MergeControls(object category);
  void PlaceControls(object category);
  void ResizeControls(object pane);
}
