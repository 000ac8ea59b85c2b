/*
 * Shows one read-only number in a property category as a bordered label with an optional button.
 * The label text, formatted with _stringformat in the invariant culture, is the only copy of the
 * value, and ItemInteger, ItemDouble and ItemString all parse it back. The constructor builds and
 * tags the controls. MergeControls hands them to a Category, ResizeControls places them in a
 * PropertyPane, and RefreshInCategory copies a fresh item into the matching existing entry through
 * op_Assign.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using CalraTec;


public class NumberView : SinglePropertyWithButton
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
	
	public NumberView( int id, string name, double value, string button, string numberformat, string stringformat )
		: this( id, name, value, DpiService.DpiScaledImage(button), numberformat, stringformat )
	{
	}
	
	
	
	public NumberView( int id, string name, double value, Image button, string numberformat, string stringformat )
		: base( id, name, button )
	{
		_height = DpiService.DpiScaledValue(21);
		// The gap added below the row, scaled from 4.
		_interval = DpiService.DpiScaledValue(4);

		// If any setup step throws, the item is disposed and the exception rethrown.
		try
		{
			_numberformat = numberformat;
			_stringformat = stringformat;
			
			Label valueLabel = new Label();
			valueLabel.Visible = true;
			valueLabel.TabStop = false;
			valueLabel.TabIndex = 0;
			// AutoSize off keeps the size set below, and AutoEllipsis marks text that does not
			// fit.
			valueLabel.AutoSize = false;
			valueLabel.AutoEllipsis = true;
			valueLabel.BorderStyle = BorderStyle.FixedSingle;
			valueLabel.TextAlign = ContentAlignment.MiddleLeft;
			valueLabel.Font = new Font(valueLabel.Font, FontStyle.Regular);
			valueLabel.Text = value.ToString( stringformat, CultureInfo.InvariantCulture );
			_valueField = valueLabel;
			// Rewrites the label text in the same format, so it must follow the assignment to
			// _valueField.
			this.ItemDouble = value;
			
			_nameField.Tag = this;
			_imageField.Tag = this;
			_valueField.Tag = this;
			
			// The button gets the shared property-item key handlers; the label gets none.
			if ( _buttonField != null )
			{
				_buttonField.Tag = this;
				_buttonField.KeyUp += new KeyEventHandler(_EventHandler.KeyUp_PropertyItem);
				_buttonField.KeyDown += new KeyEventHandler(_EventHandler.KeyDown_PropertyItem);
			}

			_nameField.Size = new Size(0, _height);
			_imageField.Size = new Size(0, _height);
			_valueField.Size = new Size(0, _height);
			
			if ( _buttonField != null ) 
				_buttonField.Size = new Size(0, _button_height);
		}
		catch(Exception)
		{
			this.Dispose(true);
			throw;
		}
	}



	public NumberView( int id, string name, double value, string numberformat, string stringformat )
		: this( id, name, value, (Image)null, numberformat, stringformat )
	{
	}
	
	#endregion
	
	
	
	
	
	////////////////
	// Properties //
	////////////////
	
	#region Properties

	public NumberView op_Assign( NumberView item )
	{
		_numberformat = item._numberformat;
		_stringformat = item._stringformat;
		
		// Only the text is copied, and the value travels with it.
		_valueField.Text = item._valueField.Text;
		
		_nameField.Tag = this;
		_imageField.Tag = this;
		_valueField.Tag = this;
		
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
		_valueField.Size = item._valueField.Size;
		
		return this;
	}

	#endregion
	
	
	
	
	
	//////////////
	// Override //
	//////////////

	#region Override
			
	public override PropertyItem RefreshInCategory( object @object )
	{
		Category category = @object as Category;
		
		// Returns null for a non-Category argument, a category whose _ID is 268435460, a missing
		// _ID, or a different entry type. Otherwise it updates and returns the existing entry.
		if ( category != null && category._ID != 268435460 )
		{
			int index = category.SearchForItemIndex( _ID );
			if ( index < 0 ) return null;
			
			if ( this.GetType() != category._Items[index].GetType() ) return null;
			
			(category._Items[index] as NumberView).op_Assign(this);
			
			return category._Items[index];
		}
		
		return null;
	}

	
	
	public override void MergeControls( object category )
	{
		// Visibility is set before the controls are added in the order name, image, value, button.
		this.PlaceControls(category);
		
		Category cat = category as Category;
		
		if ( category != null )
		{
			cat._ControlList.Add(_nameField);
			cat._ControlList.Add(_imageField);
			cat._ControlList.Add(_valueField);
			
			if ( _buttonField != null ) 
				cat._ControlList.Add(_buttonField);
		}
	}
	
	
	
	public override void PlaceControls( object category )
	{
		Category cat = category as Category;
		
		if ( category != null )
		{
			_nameField.Visible = ! cat.IsCollapsed() ? true : false;
			_imageField.Visible = ! cat.IsCollapsed() ? true : false;
			_valueField.Visible = ! cat.IsCollapsed() ? true : false;
			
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
			_valueField.Location = new Point(0, propertyPane._Height);
			
			if ( _buttonField != null ) 
				_buttonField.Location = new Point(0, propertyPane._Height - (_button_height - _height) / 2);
			
			// The pane grows by the label height plus _interval, e.g. 21 + 4 = 25.
			propertyPane.IncreasePaneHeight( _interval + _valueField.Size.Height );
			
			base.ResizeControls( pane );
		}
	}

	#endregion
	
	
	
	
	////////////////
	// Interfaces //
	////////////////
	
	#region Interfaces
					
	public int ItemInteger
	{
		get
		{
			double result = 0;
			// Text that does not parse gives 0. The cast truncates toward zero, so "7.9" gives 7
			// and "-7.9" gives -7.
			double.TryParse( _valueField.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out result );
			
			return (int)result;
		}
		
		set
		{
			// Only the label changes. An int is formatted with _stringformat just as a double is.
			_valueField.Text = value.ToString(_stringformat, CultureInfo.InvariantCulture);
		}
	}



	public double ItemDouble
	{
		get
		{
			double result = 0;
			// Precision is limited to what _stringformat displayed.
			double.TryParse( _valueField.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out result );
			
			return result;
		}
		
		set
		{
			_valueField.Text = value.ToString(_stringformat, CultureInfo.InvariantCulture);
		}
	}
	
	
	
	public string ItemString
	{
		get
		{
			double result = 0;
			// Returns the label's number reformatted with _numberformat, or "" when the text does
			// not parse.
			if ( double.TryParse( _valueField.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out result ) )
				return result.ToString(_numberformat, CultureInfo.InvariantCulture);
			else
				return "";
		}
		
		set
		{
			// A parsable value is shown reformatted with _stringformat. Any other string is shown
			// as given, after which ItemDouble reads 0 and ItemString reads "".
			double result = 0;
			if ( double.TryParse( value, NumberStyles.Any, CultureInfo.InvariantCulture, out result ) )
				_valueField.Text = result.ToString(_stringformat, CultureInfo.InvariantCulture);
			else
				_valueField.Text = value;
		}
	}

	#endregion
}
