/*
 * Shows two read-only numbers in a property category as bordered labels, with an optional button.
 * Unlike the editable variant it keeps no separate value string: every getter parses the label
 * text back, so values are only as precise as _stringformat renders them. The constructor builds
 * and tags the labels. MergeControls adds the controls to a Category, ResizeControls stacks them
 * into a PropertyPane, and RefreshInCategory copies a fresh item into the matching existing entry
 * through op_Assign.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using CalraTec;


public class DoubleNumberView : DoublePropertyWithButton
{
	////////////////////
	// Implementation //
	////////////////////
	
	#region Implementation
	
	protected string _numberformat;
	protected string _stringformat;
	
	#endregion
	
	
	
	
	
	////////////////////
	// Initialization //
	////////////////////
	
	#region Initialization
	
	private int _height;
	private int _interval;
	
	public DoubleNumberView( int id, string name, double value1, double value2, string button,  string numberformat, string stringformat )
		: this( id, name, value1, value2, DpiService.DpiScaledImage(button), numberformat, stringformat )
	{
	}
	
	
	
	public DoubleNumberView( int id, string name, double value1, double value2, Image button, string numberformat, string stringformat )
		: base( id, name, button )
	{
		_height = DpiService.DpiScaledValue(21);
		// Scaled from 4, a tighter row gap than the editable variant's 5.
		_interval = DpiService.DpiScaledValue(4);

		// If any setup step throws, the item is disposed before the exception is rethrown.
		try
		{
			_numberformat = numberformat;
			_stringformat = stringformat;
			
			Label value1Label = new Label();
			value1Label.Visible = true;
			value1Label.TabStop = false;
			value1Label.TabIndex = 0;
			// AutoSize is off so that the size set below holds. AutoEllipsis marks text that does
			// not fit, and TabStop false keeps the label out of the tab order.
			value1Label.AutoSize = false;
			value1Label.AutoEllipsis = true;
			value1Label.BorderStyle = BorderStyle.FixedSingle;
			value1Label.TextAlign = ContentAlignment.MiddleLeft;
			value1Label.Font = new Font(value1Label.Font, FontStyle.Regular);
			value1Label.Text = value1.ToString( stringformat, CultureInfo.InvariantCulture );
			_value1Field = value1Label;
			// set_ItemDouble rewrites the same text, so the label must be assigned to _value1Field
			// first.
			this.set_ItemDouble( 1, value1 );
			
			Label value2Label = new Label();
			value2Label.Visible = true;
			value2Label.TabStop = false;
			value2Label.TabIndex = 0;
			value2Label.AutoSize = false;
			value2Label.AutoEllipsis = true;
			value2Label.BorderStyle = BorderStyle.FixedSingle;
			value2Label.TextAlign = ContentAlignment.MiddleLeft;
			value2Label.Font = new Font(value2Label.Font, FontStyle.Regular);
			value2Label.Text = value2.ToString( stringformat, CultureInfo.InvariantCulture );
			_value2Field = value2Label;
			this.set_ItemDouble( 2, value2 );
			
			_nameField.Tag = this;
			_imageField.Tag = this;
			_value1Field.Tag = this;
			_value2Field.Tag = this;
			
			// Unlike in the editable variant, the button only gets tagged here and no key
			// handlers.
			if ( _buttonField != null )
			{
				_buttonField.Tag = this;
			}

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
	/// The cast selects the Image overload; a bare null would match both the string and the Image
	/// constructor.
	/// </summary>
	public DoubleNumberView( int id, string name, double value1, double value2, string numberformat, string stringformat )
		: this( id, name, value1, value2, (Image)null, numberformat, stringformat )
	{
	}
	
	#endregion
	
	
	
	
	
	////////////////
	// Properties //
	////////////////
	
	#region Properties

	public DoubleNumberView op_Assign( DoubleNumberView item )
	{
		_numberformat = item._numberformat;
		_stringformat = item._stringformat;
		
		// Only the label text is copied. Later getters on this item parse that copied text.
		_value1Field.Text = item._value1Field.Text;
		_value2Field.Text = item._value2Field.Text;
		
		_nameField.Tag = this;
		_imageField.Tag = this;
		_value1Field.Tag = this;
		_value2Field.Tag = this;
		
		// If this item has no button, it takes item's button control itself. If item has none,
		// this item drops its own.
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
		// Returns null for a non-Category argument, a category whose _ID is 268435460, no entry
		// with this _ID, or an entry of another type. Otherwise it updates that entry from this
		// item and returns it.
		Category category = @object as Category;
		
		if ( category != null && category._ID != 268435460 ) 
		{
			int index = category.SearchForItemIndex( _ID );
			if ( index < 0 ) return null;
			
			if ( this.GetType() != category._Items[index].GetType() ) return null;
			
			(category._Items[index] as DoubleNumberView).op_Assign(this);
			
			return category._Items[index];
		}
		
		return null;
	}
	

	
	public override void MergeControls( object category )
	{
		// Visibility is set before the controls are listed, in the order name, image, value 1,
		// value 2, button.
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
		
		// Nothing moves and the pane does not grow while the category is collapsed.
		if ( propertyPane != null && ! (_Category as Category).IsCollapsed() )
		{
			_nameField.Location = new Point(0, propertyPane._Height);
			_imageField.Location = new Point(0, propertyPane._Height);
			_value1Field.Location = new Point(0, propertyPane._Height);
			_value2Field.Location = new Point(0, propertyPane._Height);
			
			if ( _buttonField != null ) 
				_buttonField.Location = new System.Drawing.Point(0, propertyPane._Height - (_button_height - _height) / 2);
			
			// The row takes the taller label plus _interval, e.g. 21 + 4 = 25. The base step runs
			// after this growth.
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
				// Parses the label text. With _stringformat "F2" and 2.567 set earlier, the label
				// reads "2.57" and this returns 2.
				tmp = _value1Field.Text;
				break;
			
			case 2:
				tmp = _value2Field.Text;
				break;
		}
		
		if ( tmp == null ) return 0;
		
		double result = 0;
		double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out result );
		
		return (int)result;
	}



	public void set_ItemInteger( int index, int value )
	{
		switch( index )
		{
			case 1:
				_value1Field.Text = value.ToString(_stringformat, CultureInfo.InvariantCulture);
				break;
			
			case 2:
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
				tmp = _value1Field.Text;
				break;
			
			case 2:
				tmp = _value2Field.Text;
				break;
		}
		
		if ( tmp == null ) return 0;
		
		double result = 0;
		// Precision is whatever _stringformat kept: with "F2", a value of 1.23456 reads back as
		// 1.23. Unreadable text gives 0.
		double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out result );
		
		return result;
	}



	/// <summary>
	/// An index other than 1 or 2 is ignored.
	/// </summary>
	public void set_ItemDouble( int index, double value )
	{
		switch( index )
		{
			case 1:
				_value1Field.Text = value.ToString(_stringformat, CultureInfo.InvariantCulture);
				break;
			
			case 2:
				_value2Field.Text = value.ToString(_stringformat, CultureInfo.InvariantCulture);
				break;
		}
	}
	
	
	
	/// <summary>
	/// Exposed as ItemString. The getter returns the label's number reformatted with _numberformat,
	/// or "" if the text does not parse or the index is not 1 or 2.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("ItemString")]
	public string this[ int index ]
	{
		get
		{
			string tmp = "";
			
			switch( index )
			{
				case 1:
					tmp = _value1Field.Text;
					break;
				
				case 2:
					tmp = _value2Field.Text;
					break;
			}
			
			double result = 0;
			if ( double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out result ) )
				return result.ToString(_numberformat, CultureInfo.InvariantCulture);
			else
				return "";
		}
		
		set
		{
			// A parsable value is shown reformatted with _stringformat, and anything else is shown
			// verbatim. The label text is the only copy kept.
			double result = 0;
			
			switch( index )
			{
				case 1:
					if ( double.TryParse( value, NumberStyles.Any, CultureInfo.InvariantCulture, out result ) )
						_value1Field.Text = result.ToString(_stringformat, CultureInfo.InvariantCulture);
					else
						_value1Field.Text = value;
					break;
				
				case 2:
					if ( double.TryParse( value, NumberStyles.Any, CultureInfo.InvariantCulture, out result ) )
						_value2Field.Text = result.ToString(_stringformat, CultureInfo.InvariantCulture);
					else
						_value2Field.Text = value;
					break;
			}
		}
	}
	
	#endregion
}
