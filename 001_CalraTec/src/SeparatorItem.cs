/////////////////////////////////////////////////////////////////////////////
// SeparatorItem.cs : SeparatorItem クラスの実装ファイル
/////////////////////////////////////////////////////////////////////////////
using System;
using System.Windows.Forms;
using CalraTec;

/// <summary>
/// Only reserves vertical space in the pane. It owns no controls, so MergeControls registers
/// nothing and RefreshInCategory always returns null.
/// </summary>
public class SeparatorItem : Control, PropertyItem
{
	protected int				_id = 0;
	protected int				_size = 0;
	protected bool				_disabled = false;

	protected Object			_category = null;	// 親カテゴリへの参照

	private int		_interval = DpiService.DpiScaledValue(8);	// 縦方向へのマージン

	public virtual int _ID
	{
		get{ return _id; }
		set{ _id = value; }
	}
	public virtual Object _Category
	{
		get{ return _category; }
		set{ _category = value; }
	}

	public virtual bool _Disabled
	{
		get{ return _disabled; }
		set{ _disabled = value; }
	}
	/// <summary>
	/// Reports no caption width and ignores requested widths.
	/// </summary>
	public virtual int _NameFieldSize
	{
		get{ return 0; }
		set{  }
	}

	public SeparatorItem(int id, int size)
	{
		try{							// 最上位の例外処理
			_id = id;
			_size = size;
		} catch(Exception e) {
			Utilities.DebugReport(e.ToString());
			Dispose(true);					// ダメならリソース解放
			throw;
		}
	}

	public virtual PropertyItem RefreshInCategory(Object category)
	{
		return null;
	}
	public virtual void MergeControls(Object category)
	{
		PlaceControls(category);
	}
	public virtual void PlaceControls(Object category)
	{
	}
	public virtual void ResizeControls(Object pane)
	{
		PropertyPane _pane = (pane as PropertyPane);
		if( _pane != null && !((Category)_Category).IsCollapsed() ){
			// Space grows with _size; size 3 at an unscaled interval of 8 adds 24 pixels.
			// Collapsed categories add nothing.
			_pane.IncreasePaneHeight( _interval * _size);
		}
	}
}
