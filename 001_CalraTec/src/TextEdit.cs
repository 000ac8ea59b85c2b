/////////////////////////////////////////////////////////////////////////////
// TextEdit.cs : TextEdit クラスの実装ファイル
/////////////////////////////////////////////////////////////////////////////
using System;
using System.Drawing;
using System.Windows.Forms;
using CalraTec;


/// <summary>
/// A text box item whose caption, image and optional button fields come from
/// SinglePropertyWithButton. _current holds the value last assigned through ItemText.
/// </summary>
public class TextEdit : SinglePropertyWithButton
{
	protected bool	_focused = false;		// 初回フォーカスか
	protected string _current = null;		// 現在の値
	protected string _preceding = null;		// 直前の値
	private int		_height = DpiService.DpiScaledValue(21);	// 基本の高さ
	private int		_interval = DpiService.DpiScaledValue(5);	// 縦方向へのマージン

	/// <summary>
	/// The button image is resolved from the string through DpiService before delegating.
	/// </summary>
	public TextEdit(int id, string name, string value, string button)
	 : this(id, name, value, DpiService.DpiScaledImage(button)){
	}

	public TextEdit(int id, string name, string value, Image button)
	 : base(id, name, button)
	{
		try{			// 最上位の例外処理
			TextBox tb = new DoubleBufferedTextBox();
			tb.Visible = true;
			tb.TabStop = true;
			tb.Font = new Font(tb.Font, FontStyle.Regular );
			if( value != null )// null外し
			{
				tb.Text = value;
			}
			tb.KeyUp += new KeyEventHandler(_ItemEventHandler.KeyUp_TextEdit);
			tb.GotFocus += new EventHandler(_ItemEventHandler.Enter_TextEdit);
			tb.LostFocus += new EventHandler(_ItemEventHandler.Leave_TextEdit);
			_valueField = tb;
			// Stores value, which may be null, in _current and writes it to the box. The baseline
			// starts equal to it.
			ItemText			= value;
			ItemPrecedingText	= ItemText;

			_nameField.Tag= this;
			_imageField.Tag= this;
			_valueField.Tag = this;
			if( _buttonField != null ){
				_buttonField.Tag = this;
				// Button key events go to the same handlers as other property items.
				_buttonField.KeyUp += new KeyEventHandler(_EventHandler.KeyUp_PropertyItem);
				_buttonField.KeyDown += new KeyEventHandler(_EventHandler.KeyDown_PropertyItem);
			}
			// バグ発生予防の為、領域が無効な内に仮のサイズを入れておく。
			_nameField.Size = new Size( 0, _height);
			_imageField.Size = new Size( 0, _height);
			// Widths stay zero until ResizeControls; the button uses its own height.
			_valueField.Size = new Size( 0, _height);
			if( _buttonField != null ){
				_buttonField.Size = new Size( 0, _button_height);
			}
		} catch(Exception e) {
			Utilities.DebugReport(e.ToString());
			Dispose(true);					// ダメならリソース解放
			throw;
		}
	}

	public TextEdit(int id, string name, string value) : this(id, name, value, (Image)null)
	{
	}

	[System.Runtime.CompilerServices.SpecialName]
	public TextEdit op_Assign(TextEdit item)
	{
		_focused	= item._focused;
		_current	= item._current;
		_valueField.Text = item._valueField.Text;
		// The baseline is reset to the copied value, so no change is pending after copying.
		ItemPrecedingText	= ItemText;
// メンバを複製するコード ここから
		_nameField.Tag= this;
		_imageField.Tag= this;
		_valueField.Tag = this;
		_nameField.Size = item._nameField.Size;
		_imageField.Size = item._imageField.Size;
		_valueField.Size = item._valueField.Size;
		// If item has no button, this loses its button; if only item has one, this takes over
		// item's button object.
		if( item._buttonField == null ){
			_buttonField = null;
		}else{
			if( _buttonField == null ){
				_buttonField = item._buttonField;
				_buttonField.Tag= this;
				_buttonField.Size = item._buttonField.Size;
			}else{
				_buttonField.Tag= this;
				_buttonField.Size = item._buttonField.Size;
			}
		}
// メンバを複製するコード ここまで
		return this;
	}

	// カテゴリに格納されている項目を更新する
	public override PropertyItem RefreshInCategory(Object @object)
	{
		int i;
		Category category = (@object is Category)?((Category)@object):null;
		// A category with this particular ID never has its items refreshed.
		if( category == null || category._ID==268435460 ){
			return null;
		}
		i = category.SearchForItemIndex(_ID);
		if( i < 0 ){
			return null;
		}
		if( this.GetType() != category._Items[i].GetType() ){
			return null;
		}
		((TextEdit)category._Items[i] as TextEdit).op_Assign(this);
		return category._Items[i] as PropertyItem;
	}

	// 項目を格納したカテゴリに、項目の部品を追加する
	public override void MergeControls(Object category)
	{
		PlaceControls(category);
		Category _category = (category is Category)?(Category)category:null;
		if( _category != null ){
			_category._ControlList.Add(_nameField);
			_category._ControlList.Add(_imageField);
			_category._ControlList.Add(_valueField);
			if( _buttonField != null ){
				_category._ControlList.Add(_buttonField);
			}
		}
	}
	public override void PlaceControls(Object category)
	{
		Category _category = (category is Category)?(Category)category:null;
		if( _category != null ){
			_nameField.Visible = !_category.IsCollapsed();
			_imageField.Visible = !_category.IsCollapsed();
			_valueField.Visible = !_category.IsCollapsed();
			if( _buttonField != null ){
				_buttonField.Visible = !_category.IsCollapsed();
			}
		}
	}
	public override void ResizeControls(Object pane)
	{
		PropertyPane _pane = (pane is PropertyPane)?(PropertyPane)pane:null;
		if( _pane != null && !((Category)_Category).IsCollapsed() ){
			// 項目名を置くラベルの位置
			_nameField.Location = new Point(0, _pane._Height);
			_imageField.Location = new Point(0, _pane._Height);
			_valueField.Location = new Point(0, _pane._Height);
			if( _buttonField != null ){
				// Centres the button vertically on the row; for example, a 25-pixel button on a
				// 21-pixel row moves up 2.
				_buttonField.Location = new Point(0, _pane._Height - (_button_height-_height)/2);
			}

			// The row height is added before the base layout runs.
			_pane.IncreasePaneHeight(_valueField.Size.Height + _interval);
			base.ResizeControls(pane);
		}
	}
	// 項目の現在の入力値を乗せるプロパティ
	public String ItemText {
		get {
			return _current;
		}
		set {
			this._current = value;
			// Keeps _current and the text box text in step on every assignment.
			this._valueField.Text = value;
		}
	}
	// 項目の直前回の入力値を乗せるプロパティ
	public String ItemPrecedingText {
		get {
			return _preceding;
		}
		set {
			_preceding = value;
		}
	}
	// 初回フォーカスか
	public bool ItemFocus {
		get {
			return _focused;
		}
		set {
			_focused = value;
		}
	}
}
