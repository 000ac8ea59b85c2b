/*
 * Shows two editable numbers side by side in a property category, each in its own text box, with
 * an optional button. Each number is held twice: as a string formatted with _numberformat, which
 * the get_ and set_ methods read and write, and as box text formatted with _stringformat. Both
 * forms use the invariant culture. The constructor builds the boxes, tags every control with this
 * item and wires key and focus events to shared handlers. MergeControls then hands the controls to
 * a Category, ResizeControls stacks them into a PropertyPane, and RefreshInCategory copies a fresh
 * item into the matching existing entry through op_Assign.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using CalraTec;


public class DoubleNumberEdit : DoublePropertyWithButton
{
	////////////////////
	// Implementation //
	////////////////////
	
	#region Implementation
	
	protected string _numberformat;
	protected string _stringformat;

	/// <summary>
	/// Apart from the ItemFocus indexer, only the constructor (which sets false) and op_Assign
	/// (which copies) touch these flags.
	/// </summary>
	protected bool _focused1;
	protected bool _focused2;

	/// <summary>
	/// These strings, not the box text, are what get_ItemInteger, get_ItemDouble and get_ItemString
	/// parse. set_ItemString can leave an unparsable string here.
	/// </summary>
	protected string _current1;
	protected string _current2;

	/// <summary>
	/// An earlier value string per box, set at construction, in op_Assign and through
	/// set_ItemPrecedingString.
	/// </summary>
	protected string _preceding1;
	protected string _preceding2;
	
	#endregion
	
	
	
	
	
	////////////////////
	// Initialization //
	////////////////////
	
	#region Initialization
	
	private int _height;
	/// <summary>
	/// _height is the row height given to each control, and _interval is the gap added below the
	/// row in ResizeControls. Both are scaled by DpiService, from 21 and 5.
	/// </summary>
	private int _interval;
	
	/// <summary>
	/// Loads the button image by name through DpiService, then defers to the Image constructor.
	/// </summary>
	public DoubleNumberEdit( int id, string name, double value1, double value2, string button,  string numberformat, string stringformat )
		: this( id, name, value1, value2, DpiService.DpiScaledImage(button), numberformat, stringformat )
	{
	}



	public DoubleNumberEdit( int id, string name, double value1, double value2, System.Drawing.Image button, string numberformat, string stringformat )
		: base( id, name, button )
	{
		_focused1 = false;
		_focused2 = false;
		_height = DpiService.DpiScaledValue(21);
		_interval = DpiService.DpiScaledValue(5);

		// If any setup step throws, the partly built item is disposed before the original
		// exception is rethrown.
		try
		{
			_numberformat = numberformat;
			_stringformat = stringformat;
			
			_value1Field = new DoubleBufferedTextBox();
			_value1Field.Visible = true;
			_value1Field.TabStop = true;
			_value1Field.Font = new Font(_value1Field.Font, FontStyle.Regular);
			_value1Field.Text = value1.ToString( stringformat, CultureInfo.InvariantCulture );
			_value1Field.KeyUp += new KeyEventHandler(_ItemEventHandler.KeyUp_NumberEdit);
			_value1Field.GotFocus += new System.EventHandler(_ItemEventHandler.Enter_NumberEdit);
			_value1Field.LostFocus += new System.EventHandler(_ItemEventHandler.Leave_NumberEdit);
			// set_ItemDouble writes the text again in the same format and also fills _current1, so
			// the box must already exist.
			this.set_ItemDouble( 1, value1 );
			// The preceding string starts as the current value reparsed and reformatted, so at
			// first it equals get_ItemString(1).
			this.set_ItemPrecedingString( 1, this.get_ItemString(1) );
			
			_value2Field = new DoubleBufferedTextBox();
			_value2Field.Visible = true;
			_value2Field.TabStop = true;
			_value2Field.Font = new Font(_value2Field.Font, FontStyle.Regular);
			_value2Field.Text = value2.ToString( stringformat, CultureInfo.InvariantCulture );
			_value2Field.KeyUp += new KeyEventHandler(_ItemEventHandler.KeyUp_NumberEdit);
			_value2Field.GotFocus += new System.EventHandler(_ItemEventHandler.Enter_NumberEdit);
			_value2Field.LostFocus += new System.EventHandler(_ItemEventHandler.Leave_NumberEdit);
			this.set_ItemDouble( 2, value2 );
			this.set_ItemPrecedingString( 2, this.get_ItemString(2) );
			
			// Each control's Tag points back to this item, so code holding only a control can
			// reach its item.
			_nameField.Tag = this;
			_imageField.Tag = this;
			_value1Field.Tag = this;
			_value2Field.Tag = this;
			
			// The button is optional. When present, it gets the shared property-item key handlers
			// rather than the number-edit ones.
			if ( _buttonField != null )
			{
				_buttonField.Tag = this;
				_buttonField.KeyUp += new KeyEventHandler(_EventHandler.KeyUp_PropertyItem);
				_buttonField.KeyDown += new KeyEventHandler(_EventHandler.KeyDown_PropertyItem);
			}

			// Widths are left at 0 here, so only heights are fixed. The button keeps its own
			// _button_height.
			_nameField.Size = new Size(0, _height);
			_imageField.Size = new Size(0, _height);
			_value1Field.Size = new Size(0, _height);
			_value2Field.Size = new Size(0, _height);
			
			if ( _buttonField != null )
				_buttonField.Size = new Size(0, _button_height);
		}
		catch(Exception)
		{
			this.Dispose(true);
			throw;
		}
	}



	/// <summary>
	/// The cast selects the Image overload, since a bare null would match both the string and the
	/// Image constructor.
	/// </summary>
	public DoubleNumberEdit( int id, string name, double value1, double value2, string numberformat, string stringformat )
		: this( id, name, value1, value2, (System.Drawing.Image)null, numberformat, stringformat )
	{
	}


	#endregion
	
	
	
	
	
	////////////////
	// Properties //
	////////////////
	
	#region Properties

	public DoubleNumberEdit op_Assign( DoubleNumberEdit item )
	{
		// Copies item's state into this item, while this item keeps its own name, image and value
		// controls; only their text, size and Tag change.
		_numberformat = item._numberformat;
		_stringformat = item._stringformat;
		
		_focused1 = item._focused1;
		_focused2 = item._focused2;
		
		_current1 = item._current1;
		_current2 = item._current2;
		
		_value1Field.Text = item._value1Field.Text;
		_value2Field.Text = item._value2Field.Text;
		
		// The preceding values are not taken from item. They are rebuilt from the _current strings
		// just copied.
		this.set_ItemPrecedingString( 1, this.get_ItemString(1) );
		this.set_ItemPrecedingString( 2, this.get_ItemString(2) );
		
		_nameField.Tag = this;
		_imageField.Tag = this;
		_value1Field.Tag = this;
		_value2Field.Tag = this;
		
		// If item has a button and this item has none, this item takes item's button control
		// itself and retags it. If item has none, this item drops its own reference.
		if ( item._buttonField != null )
			if ( _buttonField == null )
			{
				_buttonField = item._buttonField;
				_buttonField.Tag = this;
				_buttonField.Size = item._buttonField.Size;
			}
			else
			{
				_buttonField.Tag = this;
				_buttonField.Size = item._buttonField.Size;
			}
		else
			_buttonField = null;
		
		_nameField.Size = item._nameField.Size;
		_imageField.Size = item._imageField.Size;
		_value1Field.Size = item._value1Field.Size;
		_value2Field.Size = item._value2Field.Size;
		
		return this;
	}


	#endregion
	
	
	
	
	
	//////////////
	// Override //
	//////////////
	
	#region Override

	public override PropertyItem RefreshInCategory( object @object )
	{
		// Returns null when the argument is not a Category, when the category's _ID equals
		// 268435460, when no entry has this _ID, or when that entry is of another type. Otherwise
		// the existing entry, with its own controls, is updated from this item and returned.
		Category category = @object as Category;
		
		if ( category != null && category._ID != 268435460 ) 
		{
			int index = category.SearchForItemIndex( _ID );
			if ( index < 0 ) return null;
			
			// Only an entry of this same type is refreshed.
			if ( this.GetType() != category._Items[index].GetType() ) return null;
			
			(category._Items[index] as DoubleNumberEdit).op_Assign(this);
			
			return category._Items[index];
		}
		
		return null;
	}
	

	
	public override void MergeControls( object category )
	{
		// Visibility is set first, then the controls join the list in the order name, image, value
		// 1, value 2, button.
		this.PlaceControls(category);
		
		Category cat = category as Category;
		
		if ( cat != null )
		{
			cat._ControlList.Add(_nameField);
			cat._ControlList.Add(_imageField);
			cat._ControlList.Add(_value1Field);
			cat._ControlList.Add(_value2Field);
			
			if ( _buttonField != null ) 
				cat._ControlList.Add(_buttonField);
		}
	}
	
	
	
	public override void PlaceControls( object category )
	{
		Category cat = category as Category;
		
		if ( cat != null )
		{
			// Each control is visible exactly when the category is not collapsed.
			_nameField.Visible = ! cat.IsCollapsed() ? true : false;
			_imageField.Visible = ! cat.IsCollapsed() ? true : false;
			_value1Field.Visible = ! cat.IsCollapsed() ? true : false;
			_value2Field.Visible = ! cat.IsCollapsed() ? true : false;
			
			if ( _buttonField != null ) 
				_buttonField.Visible = ! cat.IsCollapsed() ? true : false;
		}
 	}
	
	
	
	public override void ResizeControls( object pane )
	{
		PropertyPane propertyPane = pane as PropertyPane;
		
		// While this item's category is collapsed, nothing is placed and the pane does not grow.
		if ( propertyPane != null && ! (_Category as Category).IsCollapsed() )
		{
			_nameField.Location = new Point(0, propertyPane._Height);
			_imageField.Location = new Point(0, propertyPane._Height);
			_value1Field.Location = new Point(0, propertyPane._Height);
			_value2Field.Location = new Point(0, propertyPane._Height);
			
			if ( _buttonField != null ) 
				_buttonField.Location = new System.Drawing.Point(0, propertyPane._Height - (_button_height - _height) / 2);

			// The pane grows by the taller box plus _interval, e.g. 21 + 5 = 26.
			// base.ResizeControls then runs on the grown pane.
			int height = _value1Field.Size.Height >= _value2Field.Size.Height ? _value1Field.Size.Height : _value2Field.Size.Height;
			propertyPane.IncreasePaneHeight( _interval + height );
			
			base.ResizeControls( pane );
		}
	}

	#endregion

	
	
	
	////////////////
	// Interfaces //
	////////////////
	
	#region Interfaces

	public int get_ItemInteger( int index )
	{
		string tmp = null;
		
		switch( index )
		{
			case 1:
				tmp = _current1;
				break;
			
			case 2:
				tmp = _current2;
				break;
		}
		
		// An index other than 1 or 2, or a value never set, gives 0.
		if ( tmp == null ) return 0;
		
		double result = 0;
		// If parsing fails, the result is 0. A fraction such as "2.5" is cut to its whole part, 2.
		double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out result );
		
		// The cast truncates toward zero, so "-2.7" gives -2.
		return (int)result;
	}



	/// <summary>
	/// Writes both copies: _current1 in _numberformat and the box text in _stringformat. Any index
	/// other than 1 or 2 is ignored.
	/// </summary>
	public void set_ItemInteger( int index, int value )
	{
		switch( index )
		{
			case 1:
				_current1 = value.ToString(_numberformat, CultureInfo.InvariantCulture);
				_value1Field.Text = value.ToString(_stringformat, CultureInfo.InvariantCulture);
				break;
			
			case 2:
				_current2 = value.ToString(_numberformat, CultureInfo.InvariantCulture);
				_value2Field.Text = value.ToString(_stringformat, CultureInfo.InvariantCulture);
				break;
		}
	}



	public double get_ItemDouble( int index )
	{
		string tmp = null;
		
		switch( index )
		{
			case 1:
				tmp = _current1;
				break;
			
			case 2:
				tmp = _current2;
				break;
		}
		
		if ( tmp == null ) return 0;
		
		double result = 0;
		// NumberStyles.Any with the invariant culture reads "1,234.5" as 1234.5 and "(3)" as -3.
		// Unreadable text gives 0.
		double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out result );
		
		return result;
	}



	public void set_ItemDouble( int index, double value )
	{
		switch( index )
		{
			case 1:
				_current1 = value.ToString(_numberformat, CultureInfo.InvariantCulture);
				_value1Field.Text = value.ToString(_stringformat, CultureInfo.InvariantCulture);
				break;
			
			case 2:
				_current2 = value.ToString(_numberformat, CultureInfo.InvariantCulture);
				_value2Field.Text = value.ToString(_stringformat, CultureInfo.InvariantCulture);
				break;
		}
	}
	
	
	
	/// <summary>
	/// Returns the stored value normalised through _numberformat, or "" when it is unset or
	/// unparsable, or the index is not 1 or 2. With _numberformat "0.00", a stored "1,234.5"
	/// returns "1234.50".
	/// </summary>
	public string get_ItemString( int index )
	{
		string tmp = "";
		
		switch( index )
		{
			case 1:
				tmp = _current1;
				break;
			
			case 2:
				tmp = _current2;
				break;
		}
		
		double result = 0;
		if ( double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out result ) )
			return result.ToString(_numberformat, CultureInfo.InvariantCulture);
		else
			return "";
	}
	
	
	
	/// <summary>
	/// Stores the string as given, even if it is not a number. After set_ItemString(1, "abc"), the
	/// box shows "abc" while get_ItemDouble(1) returns 0 and get_ItemString(1) returns "".
	/// </summary>
	public void set_ItemString( int index, string @string )
	{
		switch( index )
		{
			case 1:
				_current1 = @string;
				
				double result1 = 0;
				if ( double.TryParse( @string, NumberStyles.Any, CultureInfo.InvariantCulture, out result1 ) )
					_value1Field.Text = result1.ToString(_stringformat, CultureInfo.InvariantCulture);
				else
					_value1Field.Text = @string;
				break;
			
			case 2:
				_current2 = @string;
				
				double result2 = 0;
				if ( double.TryParse( @string, NumberStyles.Any, CultureInfo.InvariantCulture, out result2 ) )
					_value2Field.Text = result2.ToString(_stringformat, CultureInfo.InvariantCulture);
				else
					_value2Field.Text = @string;
				break;
		}
	}
	
	
	
	/// <summary>
	/// Applies the same normalisation as get_ItemString, to the preceding string instead.
	/// </summary>
	public string get_ItemPrecedingString( int index )
	{
		string tmp = "";
		
		switch( index )
		{
			case 1:
				tmp = _preceding1;
				break;
			
			case 2:
				tmp = _preceding2;
				break;
		}
		
		double result = 0;
		if ( double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out result ) )
			return result.ToString(_numberformat, CultureInfo.InvariantCulture);
		else
			return "";
	}
	
	
	
	/// <summary>
	/// Stores the string unchanged. Indexes other than 1 or 2 are ignored.
	/// </summary>
	public void set_ItemPrecedingString( int index, string @string )
	{
		switch( index )
		{
			case 1:
				_preceding1 = @string;
				break;
			
			case 2:
				_preceding2 = @string;
				break;
		}
	}
	
	
	
	/// <summary>
	/// IndexerName exposes this indexer as ItemFocus instead of Item to reflection and other .NET
	/// languages. Reading an index other than 1 or 2 gives false, and writing one does nothing.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("ItemFocus")]
	public bool this[ int index ]
	{
		get
		{
			switch( index )
			{
				case 1:
					return _focused1;
				
				case 2:
					return _focused2;
				
				default: 
					return false;
			}
		}
		
		set
		{
			switch( index )
			{
				case 1:
					_focused1 = value;
					break;
				
				case 2:
					_focused2 = value;
					break;
			}
		}
	}
	
	
	
	public int GetNumberIndex( TextBox control )
	{
		// Comparing as object matches only the exact box instances. Any other control gives 0.
		if ( (object)control == (object)_value1Field ) return 1;
		if ( (object)control == (object)_value2Field ) return 2;
		
		return 0;
	}

	#endregion
}
