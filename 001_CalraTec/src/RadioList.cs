/////////////////////////////////////////////////////////////////////////////
// RadioList.cs : RadioList クラスの実装ファイル
/////////////////////////////////////////////////////////////////////////////
using System;
using System.Drawing;
using System.Windows.Forms;
using CalraTec;


/// <summary>
/// RadioList shows a caption label, an optional image label and a panel with one radio button per
/// choice. The owning Category collects these controls through MergeControls, and ResizeControls
/// lays them out on the PropertyPane. Every child control's Tag points back to this item, so the
/// shared event handlers can find it.
/// </summary>
public class RadioList : Control , PropertyItem
{
	protected int		_id = 0;
	protected bool		_disabled = false;
	protected Object	_category = null;

	/// <summary>
	/// Baseline selection index. It is set to the checked index at construction and again after
	/// op_Assign, and it is -1 when nothing is checked.
	/// </summary>
	protected int		_preceding = -1;		// 変更前の選択
	protected Label		_nameField = null;		// 項目名表示ラベル
	protected Label		_imageField = null;		// 項目名横のイメージ表示ラベル
	protected Panel		_panelField = null;		// パネル

	protected RadioButtonNoWrap[]	_valueFields = null;	// 選択肢を表すボタン群

	protected ToolTip	_tooltipField = null;	// ツールチップ

	/// <summary>
	/// The caption including its trailing colon. It is kept apart from _nameField.Text because
	/// ResizeControls may shorten the label text and needs the full caption to re-truncate it and
	/// to fill the tooltip.
	/// </summary>
	protected string	_nameFieldText = "";	// ,付き項目名の格納
	/// <summary>
	/// The requested caption width, which the _NameFieldSize setter clamps to at least _defwidth.
	/// ResizeControls uses it to decide whether the widest layout fits.
	/// </summary>
	protected int		_nameFieldWidthRequired = 0;// 設定したサイズ
	/// <summary>
	/// Pixel width of the measured caption plus the label margins, computed once in the constructor
	/// or copied by op_Assign.
	/// </summary>
	protected int		_nameFieldWidthCalculated = 0;// 描画上のサイズ

	private int			_height   = DpiService.DpiScaledValue(19);	// MergeHeight
	private int			_interval = DpiService.DpiScaledValue(4);	// MergeInterval
	/// <summary>
	/// Indentation level; _Offset multiplies it by _margin, so level 2 with an unscaled _margin of
	/// 10 gives 20 pixels.
	/// </summary>
	private int			_offset   = 0;	// DefType*N
	private int			_margin	  = DpiService.DpiScaledValue(10);	// MarginWidth*2
	private int			_circle	  = DpiService.DpiScaledValue(20);	// CircleSize
	private int			_minwidth = DpiService.DpiScaledValue(180);	// MinWidth
	private int			_imgwidth = DpiService.DpiScaledValue(25);	// ImgColWidth
	private int			_defwidth = DpiService.DpiScaledValue(90);	// DefColWidth

	public virtual int _ID
	{
		get{ return _id; }
		set{ _id = value; }
	}
	public virtual int _Offset
	{
		get{ return _margin*_offset; }
		set{ _offset = value; }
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
	/// The getter reports the space the caption needs (measured width, plus indentation, plus 3)
	/// and is independent of what was set. The setter only stores a requested width.
	/// </summary>
	public virtual int _NameFieldSize{
		get{
			return (_nameFieldWidthCalculated + _Offset + 3);
		}
		set{
			// With an unscaled _defwidth of 90, a request of 60 stores 90 and a request of 120
			// stores 120.
			_nameFieldWidthRequired = (_defwidth<=value)?value:_defwidth;
		}
	}

	/// <summary>
	/// value is the index of the initially checked choice. A negative value leaves every button
	/// unchecked and greyed.
	/// </summary>
	public RadioList(int id, string name, int value, string[] list)
	{
		try{							// 最上位の例外処理
			int i, j;

			_id = id;

			_nameField = new Label();
			_nameField.Visible = true;
			_nameField.TabStop = false;
			_nameField.TabIndex = 0;
			_nameField.AutoSize = false;
			_nameField.TextAlign = ContentAlignment.MiddleLeft;
			_nameField.Font = new Font(_nameField.Font, FontStyle.Regular );
			{
				_nameField.Font = new Font(_nameField.Font.Name, _nameField.Font.Size, _nameField.Font.Style);
			}
			if( name != null ){
				// Appends ":" only to a non-empty name that does not already end with it, so
				// "Mode" becomes "Mode:" and an empty name stays empty.
				string s = ((!name.EndsWith(":")) && (!string.IsNullOrEmpty(name)))?name+":":name;
				_nameFieldText = s;
				_nameField.Text = s;
			}
			// Measuring the text needs a Graphics from the label, and the using block disposes it
			// immediately.
			using( Graphics g = _nameField.CreateGraphics() )
				_nameFieldWidthCalculated = (int)(
					g.MeasureString(_nameField.Text, _nameField.Font).Width 
					+_nameField.Margin.Left + _nameField.Margin.Right) + 1;

			_imageField = new Label();
			_imageField.Visible = false;
			_imageField.TabStop = false;
			_imageField.TabIndex = 0;
			_imageField.AutoSize = false;
			_imageField.Text = "";
			_imageField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			_imageField.Image = null;
			_imageField.ImageAlign = ContentAlignment.MiddleLeft;

			// Widths start at zero; ResizeControls assigns the real widths once the pane width is
			// known.
			_nameField.Size = new Size(0, _height);
			_imageField.Size = new Size(0, _height);

			// 選択肢ラベルの生成
			j = 0;
			_panelField = new DoubleBufferedPanel();
			_valueFields = new RadioButtonNoWrap[(list != null) ? list.Length : 0];
			if( list != null ){
				// j accumulates the vertical offset, so the buttons stack _height apart starting
				// 10 pixels down. With three choices and a height of 19 they sit at 10, 29 and 48,
				// and j ends at 57.
				for(i=0; i<list.Length; i++ ) {
					RadioButtonNoWrap rb = new RadioButtonNoWrap();
					rb.Visible = true;
					rb.TabStop = true;
					rb.AutoSize = false;
					rb.TextAlign = ContentAlignment.MiddleLeft;
					rb.Text = list[i];

					// Same colouring rule as the ItemIndex setter: grey text when no choice is
					// selected.
					rb.ForeColor = (value<0)?SystemColors.GrayText:SystemColors.ControlText;
					rb.Checked = (i==value)?true:false;
					rb.Tag = this;
					// Key and check-change events go to shared handlers, which reach this item
					// through the Tag set just above.
					rb.KeyUp += new KeyEventHandler(_EventHandler.KeyUp_PropertyItem);
					rb.KeyDown += new KeyEventHandler(_EventHandler.KeyDown_PropertyItem);
					rb.CheckedChanged += new EventHandler(_ItemEventHandler.Change_RadioList);

					rb.Size = new Size( 0, _height);
					rb.Location = new Point(0, 10+j);
					j += _height;

					_valueFields[i] = rb;
					_panelField.Controls.Add( rb );
				}
			}

			_panelField.Visible = true;
			_panelField.TabStop = false;
			_panelField.TabIndex = 0;
			_panelField.AutoSize = false;
			// Records the initial selection as the baseline; ItemIndex scans the buttons just
			// created.
			ItemPrecedingIndex = ItemIndex;
			// The panel height is the button stack plus 10 pixels, so three choices give 57 + 10 =
			// 67.
			_panelField.Size = new Size( 0, j+10);

			_nameField.Tag = this;
			_imageField.Tag = this;
			_panelField.Tag = this;
		} catch(Exception e) {
			Utilities.DebugReport(e.ToString());
			// Releases whatever was already created, then rethrows the original exception to the
			// caller.
			Dispose(true);					// ダメならリソース解放
			throw;
		}
	}

	// The tooltip made by ResizeControls goes with the item.
	protected override void Dispose(bool disposing)
	{
		if( disposing && _tooltipField != null ){
			_tooltipField.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Copies the state of item into this instance, the one stored in the category, so the controls
	/// already registered there keep being used; returns this.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public RadioList op_Assign(RadioList item)
	{
// メンバを複製するコード ここから
		string s=item._nameField.Text;
		_nameFieldText = s;
		_nameField.Text = s;
		_nameFieldWidthCalculated = item._nameFieldWidthCalculated;
		_nameField.Size = item._nameField.Size;
		_imageField.Size = item._imageField.Size;

		int n=_valueFields.Length;
		// Existing buttons are reused only when the count and every label match; otherwise this
		// item takes over item's panel and buttons.
		bool recreated = (n!=item._valueFields.Length);
		if( !recreated ){
			// 項目数が同じでも、ラベルが違えば新規作成
			for(int i=0; i<_valueFields.Length; i++) {
				if( _valueFields[i].Text!=item._valueFields[i].Text ){
					recreated = true;
					break;
				}
			}
		}
		if( !recreated ){
			for(int i=0; i<_valueFields.Length; i++) {
				_valueFields[i].Tag = this;
				_valueFields[i].Size = item._valueFields[i].Size;
				_valueFields[i].Location = item._valueFields[i].Location;
				// The handler is detached while Checked is copied, so copying the selection does
				// not raise Change_RadioList; it is reattached right after.
				_valueFields[i].CheckedChanged -= new EventHandler(_ItemEventHandler.Change_RadioList);
				_valueFields[i].Checked = item._valueFields[i].Checked;
				_valueFields[i].CheckedChanged += new EventHandler(_ItemEventHandler.Change_RadioList);
			}
		} else {
			// In this branch the panel and button objects become shared with item, and their Tags
			// are repointed to this.
			_panelField = item._panelField;
			RadioButtonNoWrap[] tmpArry = item._valueFields;
			_valueFields = tmpArry;
			for(int i=0; i<_valueFields.Length; i++)
			{
				_valueFields[i].Tag = this;
				_valueFields[i].Size = item._valueFields[i].Size;
				_valueFields[i].Location = item._valueFields[i].Location;
			}
		}
		// The copied selection becomes the new baseline, so the preceding index equals the current
		// one.
		ItemPrecedingIndex = ItemIndex;
		_nameField.Tag = this;
		_imageField.Tag = this;
		_panelField.Tag = this;
		_panelField.Size = item._panelField.Size;
// メンバを複製するコード ここまで
		return this;
	}

	/// <summary>
	/// Looks up the item with the same _ID and, only if its runtime type matches exactly, copies
	/// this item into it and returns it. Returns null when the object is not a Category, the ID is
	/// absent or the types differ.
	/// </summary>
	public virtual PropertyItem RefreshInCategory(object @object)
	{
		int i;
		Category category = (@object is Category)?(Category)@object:null;
		if( category == null ){
			return null;
		}
		i = category.SearchForItemIndex(_ID);
		if( i < 0 ){
			return null;
		}
		if( this.GetType() != category._Items[i].GetType() ){
			return null;
		}
		((RadioList)category._Items[i] as RadioList).op_Assign(this);
		return category._Items[i] as PropertyItem;
	}
	/// <summary>
	/// Visibility is set first, then the three controls are registered. The buttons are not added
	/// separately because they live inside the panel.
	/// </summary>
	public virtual void MergeControls(object category)
	{
		PlaceControls(category);
		Category _category = (category is Category)?(Category)category:null;
		if( _category != null ){
			_category._ControlList.Add(_nameField);
			_category._ControlList.Add(_imageField);
			_category._ControlList.Add(_panelField);
		}
	}
	public virtual void PlaceControls(object category)
	{
		Category _category = (category is Category)?(Category)category:null;

		if( _category != null ){
			_nameField.Visible = !_category.IsCollapsed();
			_imageField.Visible = !_category.IsCollapsed();
			_panelField.Visible = !_category.IsCollapsed();
		}
	}
	public virtual void ResizeControls(object pane)
	{
		PropertyPane _pane = (pane is PropertyPane)?(PropertyPane)pane:null;
		// _Category must hold a Category or the cast throws. A collapsed category skips layout
		// entirely, so its items add no height.
		if( _pane != null && !((Category)_Category).IsCollapsed() ){
			// 項目名を置くラベルの位置
			if( _valueFields!=null && _valueFields.Length>1 ){
				// With several choices the caption is centred on the stack. Three choices at a
				// height of 19 give k = 19, putting the caption 24 pixels below the current pane
				// height.
				int k = (_valueFields.Length-1)*_height/2;
				_nameField.Location = new Point(0, k+_pane._Height+5);
			} else {
				_nameField.Location = new Point(0, _pane._Height);
			}
			if( _valueFields!=null && _valueFields.Length>1 ){
				int k = (_valueFields.Length-1)*_height/2;
				_imageField.Location = new Point(0, k+_pane._Height+5);
			} else {
				_imageField.Location = new Point(0, _pane._Height);
			}
			// The panel starts 5 pixels above the row; the buttons sit 10 pixels down inside it.
			_panelField.Location = new Point(0, _pane._Height-5);

			// Three choices give a panel height of 67, so the pane grows by 63 plus _interval.
			int pheight = _panelField.Size.Height - 4;
			_pane.IncreasePaneHeight(_interval + pheight);

			// The usable width excludes _margin on both sides; the shift doubles it.
			int wholeWidth = _pane.ClientRectangle.Width - (_margin<<1);
			int areaWidth0 = _minwidth;
			int nameAreaWidth = _nameFieldWidthRequired;

			// 大 <-> 中 <-> 小
			//
			// 大： 設定した項目名幅+値の最小幅 で十分なとき
			// 中： 既定の項目名幅+値の最小幅 で十分なとき
			// 小： その他
			int nameFrameWidth, valueFrameWidth;
			// Example with unscaled widths, a 150 request and a 180 minimum: a whole width of 400
			// gives name 150 and value 248. A whole width of 300 gives name 120 and value 178. A
			// whole width of 240 gives name 80 and value 158.
			if( nameAreaWidth+areaWidth0<wholeWidth ){
				// 大 ... 項目名は設定したサイズ。残りは右側リストに
				nameFrameWidth = nameAreaWidth;
				valueFrameWidth = wholeWidth - nameFrameWidth - 2;// 残りは右側リストに
			}
			else if(_defwidth+areaWidth0<wholeWidth ){
				// 中 ... 右側リストは最小幅。残りは項目名に
				nameFrameWidth = (wholeWidth-areaWidth0);
				valueFrameWidth = areaWidth0-2;
			}
			else{
				// 小 ... 項目名1:値2
				nameFrameWidth = wholeWidth/3;
				valueFrameWidth = ((wholeWidth<<1)/3)-2;
			}

			if( _nameField != null ){
				// offset is the indentation plus room for the image when one is attached.
				int offset = _Offset + ((_imageField.Image!=null)?_imgwidth:0);

				if( _tooltipField == null ){
					_tooltipField = new ToolTip();
				}
				// The tooltip is cleared first and set again only if the caption ends up
				// shortened.
				_tooltipField.SetToolTip(_nameField, null);

				// When the offset takes 30% or more of the caption column, the caption is hidden
				// at zero width; for example, an offset of 40 against a 120 column, whose
				// threshold is 36.
				if( offset>0 && offset>=nameFrameWidth*0.3 ){
					bool isVisible = !((Category)_Category).IsCollapsed();
					_nameField.Visible = false;	// 挿入位置・外部ボーダー・背景色まで含め消す
					_nameField.Size = new Size(0, _nameField.Size.Height);
					_nameField.Location = new Point(_margin + offset, _nameField.Location.Y);
				}else{
					_nameField.Visible = !((Category)_Category).IsCollapsed();
					_nameField.Size = new Size(nameFrameWidth - offset, _nameField.Size.Height);
					_nameField.Location = new Point(_margin + offset, _nameField.Location.Y);

					// 実際の表示幅で項目名を切り詰める
					{
						Rectangle dimr = _nameField.ClientRectangle;
						int titleWidth = dimr.Width - _nameField.Margin.Left;
						using( Graphics g = _nameField.CreateGraphics() )
							_nameField.Text = PropertyPane.PerformString(_nameFieldText, titleWidth-_nameField.Margin.Right, g, _nameField.Font);
						if( _nameField.Text != _nameFieldText ){
							_tooltipField.SetToolTip(_nameField, _nameFieldText.TrimEnd(new char[]{':'}));
						}
					}
				}
				_imageField.Visible = !((Category)_Category).IsCollapsed() && (_imageField.Image!=null);
				if( _imageField.Image != null ){
					// The image label's width is just the image allowance (offset minus _Offset),
					// and it is placed after the indentation.
					_imageField.Size = new Size(offset-_Offset, _nameField.Size.Height);
					_imageField.Location = new Point(_Offset + _margin, _nameField.Location.Y);
				}
			}
			if( _valueFields != null ){
				_panelField.Size = new Size( valueFrameWidth, _panelField.Size.Height );
				// The panel starts just right of the caption column.
				_panelField.Location = new Point( nameFrameWidth + _margin+2, _panelField.Location.Y);

				for( int i=0; i<_valueFields.Length; i++ ){
					if( _valueFields[i] != null ){
						// Buttons show only if the column fits both margins plus the circle, 41
						// pixels unscaled; otherwise they are hidden at zero width.
						if( valueFrameWidth > _margin*2 + _circle + 1 ){
							_valueFields[i].Visible = !((Category)_Category).IsCollapsed();
							_valueFields[i].Size = new Size(valueFrameWidth - (_margin<<1) - 1, _valueFields[i].Size.Height );
							_valueFields[i].Location = new Point(_margin, _valueFields[i].Location.Y);
						}else{
							_valueFields[i].Visible = false;
							_valueFields[i].Size = new Size(0,_valueFields[i].Size.Height);
							_valueFields[i].Location = new Point(_margin, _valueFields[i].Location.Y);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Only stores the image; the image label's visibility and size change on the next
	/// ResizeControls.
	/// </summary>
	public virtual void AttachImage(Image image)
	{
		Label _imageField = this._imageField;
		if( _imageField != null ){
			_imageField.Image = image;
		}
	}

	/// <summary>
	/// Returns the first checked index, or -1 when there are no buttons or none is checked.
	/// </summary>
	public int ItemIndex {
		get {
			if( _valueFields == null ){
				return -1;
			}
			for(int i=0; i<_valueFields.Length; i++ ){
				if( _valueFields[i] != null && _valueFields[i].Checked ){
					return i;
				}
			}
			return -1;
		}
		set {
			if( _valueFields != null ){
				// A value outside the button range unchecks every button, and a negative value
				// also greys them.
				for(int i=0; i<_valueFields.Length; i++ ){
					if( _valueFields[i] != null ){
						_valueFields[i].Checked = (i==value)?true:false;
						_valueFields[i].ForeColor = (value<0)?SystemColors.GrayText:SystemColors.ControlText;
					}
				}
			}
		}
	}
	public int ItemPrecedingIndex {
		get {
			return _preceding;
		}
		set {
			_preceding = value;
		}
	}
}
