/*
 * Builds property-pane rows out of WinForms controls. DoubleProperty lays out a name label, an
 * optional image label and two value controls side by side, and DoublePropertyWithButton adds a
 * small button in front of the value pair. Category groups items with their controls and a
 * collapsed flag. AddItem links each item to its category, and the resize methods later read that
 * link through _Category to skip work while the category is collapsed. DoubleProperty's resizing
 * splits the pane's client width into a name column and a value column, then sets only X
 * positions, widths and visibility. ButtonItem is a one-button row that is reused when an item of
 * the same type and ID is added again; the double-buffered text box and panel and
 * ButtonListItemInfo are small supporting types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalraTec
{
    /// <summary>
    /// A row with a name label, an image label and two value controls. The value controls start as
    /// null and are laid out only when both have been set.
    /// </summary>
    public class DoubleProperty : Control, PropertyItem
    { /// <summary>
        /// 컨트롤 인덱스 번호
        /// </summary>
        protected int _id;
        /// <summary>
        /// Identifier that Category uses to find items. It need not be unique: GetItemsCount(id)
        /// counts every match.
        /// </summary>
        public virtual int _ID
        { get { return _id; }
          set { _id = value; } }
        /// <summary>
        /// 오프셋 (계층 단계 * 마진)
        /// </summary>
        protected int _offset;
        /// <summary>
        /// The stored value is a nesting level, and the getter multiplies it by _margin. With a
        /// margin of 10, level 2 gives 20 pixels of indent.
        /// </summary>
        public virtual int _Offset
        { get { return _margin * _offset; }
          set { _offset = value; } }
        /// <summary>
        /// 카테고리 객체 포인터
        /// </summary>
        protected Object _category;
        /// <summary>
        /// Must hold a Category before ResizeControls runs, because the resize code casts it and
        /// calls IsCollapsed on it. Category.AddItem sets it.
        /// </summary>
        public virtual Object _Category
        { get { return _category; }
          set { _category = value; } }
        /// <summary>
        /// 충분히 널널한 마진
        /// </summary>
        protected Int32 _margin = DpiService.DpiScaledValue(10);
        /// <summary>
        /// 충분히 널널한 최소 폭
        /// </summary>
        protected Int32 _minwidth = DpiService.DpiScaledValue(180);
        /// <summary>
        /// 충분히 널널한 이미지 폭 (비율상 옆으로 붙인 텍스트가 이미지와 겹치지 않음)
        /// </summary>
        protected Int32 _imgwidth = DpiService.DpiScaledValue(25);
        /// <summary>
        /// 기본 폭 (이 값보다 작으면 수치 박스가 너무 작으므로 비율 변경)
        /// </summary>
        protected Int32 _defwidth = DpiService.DpiScaledValue(90);
        /// <summary>
        /// 비활성화
        /// </summary>
        protected Boolean _disabled = false;
        /// <summary>
        /// Stored only. Nothing in this class reads it during layout.
        /// </summary>
        public virtual Boolean _Disabled
        { get { return _disabled; }
          set { _disabled = value; } }
        /// <summary>
        /// 항목 컨트롤들
        /// </summary>
        protected Label _nameField;
        protected Label _imageField;
        /// <summary>
        /// The two value controls are laid out only as a pair. If either one is null, the value
        /// part of ResizeControls does nothing.
        /// </summary>
        protected Control _value1Field = null;
        protected Control _value2Field = null;
        /// <summary>
        /// 필요한 이름 칸 폭
        /// </summary>
        protected Int32 _nameFieldWidthRequired;
        /// <summary>
        /// The getter and setter use different fields. The getter reports the indent plus the
        /// measured width. The setter stores the requested width plus 4, raised to at least
        /// _defwidth, in the field ResizeControls uses. Before scaling, 50 becomes 90 and 120
        /// becomes 124.
        /// </summary>
        public virtual Int32 _NameFieldSize
        { get { return this._Offset + this._nameFieldWidthCalculated; }
          set { Int32 required = value + 4;
                Int32 minimum = _defwidth;
                Int32 result = required >= minimum ? required : minimum;
                this._nameFieldWidthRequired = result; } }
        /// <summary>
        /// 계산된 이름 칸 폭
        /// </summary>
        protected Int32 _nameFieldWidthCalculated;
        /// <summary>
        /// 마우스 대고 있을 때만 표시 창
        /// </summary>
        protected ToolTip _tooltipField = null;
        /// <summary>
        /// 원본 항목 이름 저장 필드
        /// </summary>
        protected string _nameFieldText = "";
        /// <summary>
        /// 능동형 생성자
        /// </summary>
        public DoubleProperty(Int32 id, String name)
        {
            // The flag becomes true only after every step in the try block has run. If an
            // exception escapes first, the finally block disposes the half-built control and the
            // exception still propagates.
            Boolean __fail = false;

            try
            {
                this._id = id;
                this._nameField = new Label();
                this._nameField.Visible = true;
                this._nameField.TabStop = false;
                this._nameField.TabIndex = 0;
                this._nameField.AutoSize = false;
                this._nameField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // The first line forces a regular style. The second rebuilds the font from its
                // name, size and style alone.
                this._nameField.Font = new System.Drawing.Font(this._nameField.Font, System.Drawing.FontStyle.Regular);
                this._nameField.Font = new System.Drawing.Font(this._nameField.Font.Name, this._nameField.Font.Size, this._nameField.Font.Style);
                if (name != null)
                {
                    // Adds a trailing colon when it is missing, so "Width" becomes "Width:". A
                    // name that already ends in ":" is kept as it is. An empty name stays empty
                    // because of the IsNullOrEmpty test.
                    _nameFieldText = (!name.EndsWith(":")) && (!String.IsNullOrEmpty(name)) ? name + ":" : name;
                    this._nameField.Text = _nameFieldText;
                }
                // Measures the label text once, at construction, so _nameFieldWidthCalculated does
                // not follow later text changes.
                System.Drawing.SizeF expectedSize;
                using (System.Drawing.Graphics g = this._nameField.CreateGraphics())
                    expectedSize = g.MeasureString(this._nameField.Text, this._nameField.Font);
                Single nameFieldWidthCalculated = expectedSize.Width + this._nameField.Margin.Left;
                // Adds the left and right margins to the measured width, truncates the result and
                // adds 1. For example, 57.6 plus margins of 3 and 3 gives 63.6, which becomes 63
                // and then 64.
                this._nameFieldWidthCalculated = (Int32)(this._nameField.Margin.Right + nameFieldWidthCalculated) + 1;
                // The label starts at zero size. ResizeControls gives it its real width later.
                this._nameField.Size = new System.Drawing.Size(0, 0);
                this._imageField = new Label();
                // The image label stays hidden until an image is attached and ResizeControls finds
                // room for it.
                this._imageField.Visible = false;
                this._imageField.TabStop = false;
                this._imageField.TabIndex = 0;
                this._imageField.AutoSize = false;
                this._imageField.Text = "";
                this._imageField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this._imageField.Image = null;
                this._imageField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                __fail = true;
            }
            finally
            {
                if (!__fail) this.Dispose(true);
            }
        }
        /// <summary>
        /// 동일 카테고리 재송출 요청 수신 시 응답 함수
        /// </summary>
        public virtual PropertyItem RefreshInCategory(Object category)
        {
            // Returns null by default, so Category.AddItem adds this instance as a new item.
            return null;
        }
        /// <summary>
        /// 카테고리에 제어 객체들을 결합
        /// </summary>
        public virtual void MergeControls(Object category)
        {
        }
        /// <summary>
        /// 카테고리 내에서 제어 객체들을 배치
        /// </summary>
        public virtual void PlaceControls(Object category)
        {
        }
        /// <summary>
        /// 줄바꿈 형식 처리 포함한 리사이징 - 디폴트
        /// </summary>
        public virtual void ResizeControls(Object pane)
        {
            // Does nothing unless the argument is a PropertyPane. It also returns early while the
            // owning category is collapsed, so hidden rows keep their old geometry.
            PropertyPane panePane = pane as PropertyPane;
            if (panePane != null)
            {
                if ((_Category as Category).IsCollapsed()) return; // 접혀있으면 리사이징 생략

                System.Drawing.Rectangle bounds = panePane.ClientRectangle;

                // 현재 속성 칸의 폭에 맞게 이름 필드와 값 필드를 조정한다
                Int32 rawNameFieldSize = bounds.Width - _margin * 2;
                Int32 rawFieldSize = rawNameFieldSize;
                Int32 fieldSize1, fieldSize2;

                // 이름 필드의 폭은 (필요한/기본 폭/값 칸이 지정한 최소 폭보다 작지 않게)
                Int32 nameFieldSize = _nameFieldWidthRequired;
                Int32 minFieldSize = _minwidth;

                // Picks one of three splits. If the required name width plus the minimum value
                // width fits, the name gets exactly what it needs; with 380 available and 90
                // required, the columns are 90 and 288. Next, if the default name width plus the
                // minimum fits, the value column keeps its minimum; with 300 available and 150
                // required, the columns are 120 and 178. Otherwise the width is split one third to
                // two thirds; with 240 available, the columns are 80 and 158.
                if (nameFieldSize + minFieldSize < rawFieldSize)
                    { fieldSize1 = nameFieldSize;
                      fieldSize2 = rawFieldSize - nameFieldSize - 2; }
                else
                if (_defwidth + minFieldSize < rawFieldSize)
                    { fieldSize1 = rawFieldSize - minFieldSize;
                      fieldSize2 = minFieldSize - 2; }
                else
                    { fieldSize1 = rawFieldSize / 3;
                      fieldSize2 = (rawFieldSize * 2) / 3 - 2; }

                if (this._nameField != null)
                {
                    Int32 add;
                    if (_imageField.Image != null) add = _imgwidth; else add = 0;
                    // The image width is added to the indent only when an image is attached, so
                    // the name text starts after the icon.
                    Int32 adjFieldSize = this._Offset + add;
                    // 이미지가 있는 필드는 이미지가 기본 아이콘 모양 폭일 때만 마진 유효
                    if (_nameField.Font.Underline) adjFieldSize = -_margin;
                    if (_tooltipField == null) _tooltipField = new ToolTip();
                    // Clears any earlier tooltip on every resize. A tooltip is set again below
                    // only if the text is shortened.
                    _tooltipField.SetToolTip(this._nameField, null);
                    // Hides the name when the indent and icon take at least half the name column.
                    // With 20 of indent and a 25-pixel icon (45) against an 80-pixel column, 45 is
                    // at least 40, so the name is hidden. The label still moves to where the name
                    // would start.
                    if ((adjFieldSize > 0) && (adjFieldSize >= fieldSize1 * 0.5))
                    { // 칸이 너무 작으면 이름 필드 표시 비활성화
                        this._nameField.Visible = false;
                        this._nameField.Size = new System.Drawing.Size(0, this._nameField.Size.Height);
                        this._nameField.Location = new System.Drawing.Point(_margin + adjFieldSize, this._nameField.Location.Y);
                    } else
                    { // 그 외에는 정상 출력
                        this._nameField.Visible = (true) && !(_Category as Category).IsCollapsed();
                        this._nameField.Size = new System.Drawing.Size(fieldSize1 - adjFieldSize, this._nameField.Size.Height); // 이런 특수한 경우 제외하고는 원본 폭을 유지하도록
                        this._nameField.Location = new System.Drawing.Point(_margin + adjFieldSize, this._nameField.Location.Y); 
                        // 이름 필드는 좌우 마진을 지킨 영역 안에 딱 들어가도록
                        String nowText;
                        // Fits the stored full name into the label's client width less its inner
                        // margins. The full text is always kept in _nameFieldText, so each resize
                        // starts again from the full name.
                        using (System.Drawing.Graphics g = this._nameField.CreateGraphics ())
                            nowText = PropertyPane.PerformString (_nameFieldText,
                                                                    this._nameField.ClientRectangle.Width - this._nameField.Margin.Left - this._nameField.Margin.Right,
                                                                    g, this._nameField.Font);
                        this._nameField.Text = nowText;
                        // When the fitted text differs from the full name, the tooltip shows the
                        // full name. TrimEnd removes every trailing colon from the tooltip text.
                        if (this._nameField.Text != _nameFieldText)
                        {
                            char[] trims = { ':' };
                            this._tooltipField.SetToolTip(this._nameField, _nameFieldText.TrimEnd(trims));
                        }
                    }
                    Int32 nameVisible = 
                          ((_imageField.Image != null) && (!_nameField.Font.Underline)) ? 1 : 0;
                    this._imageField.Visible = (nameVisible == 1) && !(_Category as Category).IsCollapsed();
                    // The image label covers the gap between the indent and the name. Its width is
                    // adjFieldSize - _Offset, which is _imgwidth, and it starts right after the
                    // indent. If the name is hidden, the full name moves to the image's tooltip.
                    if ((_imageField.Image != null) && (!_nameField.Font.Underline))
                    {   // 이름 필드를 배치/출력하면서 형성된 오프셋을 채우도록
                        this._imageField.Size = new System.Drawing.Size(adjFieldSize - _Offset, this._imageField.Size.Height);
                        this._imageField.Location = new System.Drawing.Point(_Offset + _margin, this._imageField.Location.Y);
                        if (!_nameField.Visible) {
                            char[] trims = { ':' };
                            this._tooltipField.SetToolTip(this._imageField, _nameFieldText.TrimEnd(trims));
                        }
                    }
                }

                if ((this._value1Field != null) && (this._value2Field != null))
                {
                    // Each value control gets half of the value column less one margin, and the
                    // gap between them is one margin. With the name column at 90, the value column
                    // at 288 and a margin of 10, both are 139 wide; the first starts at 102 and
                    // the second at 90 + 149 + 12 = 251.
                    if (fieldSize2 > _margin * 2)
                    {
                        this._value1Field.Visible = (true) && !(_Category as Category).IsCollapsed();
                        this._value1Field.Size = new System.Drawing.Size((fieldSize2 - _margin) / 2, _value1Field.Size.Height);
                        this._value1Field.Location = new System.Drawing.Point(fieldSize1 + _margin + 2, _value1Field.Location.Y); // 슬롯 치고는 후했으면
                        this._value2Field.Visible = (true) && !(_Category as Category).IsCollapsed();
                        this._value2Field.Size = new System.Drawing.Size((fieldSize2 - _margin) / 2, _value2Field.Size.Height);
                        this._value2Field.Location = new System.Drawing.Point(fieldSize1 + (_margin + fieldSize2) / 2 + _margin + 2, _value2Field.Location.Y); // 슬롯 치고는 후했으면
                    } else
                    {
                        this._value1Field.Visible = false;
                        this._value1Field.Size = new System.Drawing.Size(0, _value1Field.Size.Height);
                        this._value1Field.Location = new System.Drawing.Point(fieldSize1 + _margin + 2, _value1Field.Location.Y); // 슬롯 치고는 후했으면
                        this._value2Field.Visible = false;
                        this._value2Field.Size = new System.Drawing.Size(0, _value2Field.Size.Height);                        
                        this._value2Field.Location = new System.Drawing.Point(fieldSize1 + (_margin + fieldSize2) / 2 + _margin + 2, _value2Field.Location.Y); // 슬롯 치고는 후했으면
                    }
                }
            }
        }

        /// <summary>
        /// 이미지 첨부 함수
        /// </summary>
        public virtual void AttachImage(System.Drawing.Image image)
        {
            // Only stores the image. It shows on the next ResizeControls, which also indents the
            // name by _imgwidth.
            if (this._imageField != null) this._imageField.Image = image;
        }
    }

    /// <summary>
    /// Adds an optional button before the value pair. When no button image is given, it lays out
    /// like DoubleProperty.
    /// </summary>
    public class DoublePropertyWithButton : DoubleProperty
    { /// <summary>
        /// 버튼 객체
        /// </summary>
        protected ButtonNoWrap _buttonField;
        /// <summary>
        /// 버튼 크기
        /// </summary>
        protected Int32 _button_height = DpiService.DpiScaledValue(23);
        protected Int32 _button_width = DpiService.DpiScaledValue(25);
        protected Int32 _button_margin = DpiService.DpiScaledValue(7);
        /// <summary>
        /// 능동형 생성자
        /// </summary>
        public DoublePropertyWithButton(Int32 id, String name, String button) : this(id, name, DpiService.DpiScaledImage(button)) { }
        public DoublePropertyWithButton(Int32 id, String name, System.Drawing.Image button)
             : base(id, name)
        {
            Boolean __fail = false;

            try
            {
                // A null image leaves _buttonField null. ResizeControls then falls back to the
                // plain two-field layout.
                if (button != null)
                {
                    this._buttonField = new ButtonNoWrap();
                    this._buttonField.Visible = true;
                    this._buttonField.TabStop = true;
                    ((ButtonBase)this._buttonField).AutoSize = false;
                    this._buttonField.Margin = new Padding(0);
                    this._buttonField.Image = button;
                    this._buttonField.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    // The Tag points back at this row, so the shared click handler can find the
                    // item the button belongs to.
                    this._buttonField.Tag = this;
                    this._buttonField.Click += new System.EventHandler(_ItemEventHandler.Click_PropertyButton);
                }
                __fail = true;
            }
            finally
            {
                if (!__fail) this.Dispose(true);
            }
        }
        /// <summary>
        /// 줄바꿈 형식 처리 포함한 리사이징 - 버튼 출력 시
        /// </summary>
        public override void ResizeControls(object pane)
        {
            PropertyPane panePane = pane as PropertyPane;
            if (panePane != null)
            {
                if ((_Category as Category).IsCollapsed()) return; // 접혀있으면 리사이징 생략

                System.Drawing.Rectangle bounds = panePane.ClientRectangle;

                Int32 rawNameFieldSize = bounds.Width - _margin * 2;
                Int32 rawFieldSize = rawNameFieldSize;
                Int32 fieldSize1, fieldSize2;

                // 이름 필드의 폭은 (필요한/기본 폭/값 칸이 지정한 최소 폭보다 작지 않게)
                Int32 nameFieldSize = _nameFieldWidthRequired;
                Int32 minFieldSize = _minwidth;

                if (nameFieldSize + minFieldSize < rawFieldSize)
                    { fieldSize1 = nameFieldSize;
                      fieldSize2 = rawFieldSize - nameFieldSize - 2; }
                else
                if (_defwidth + minFieldSize < rawFieldSize)
                    { fieldSize1 = rawFieldSize - minFieldSize;
                      fieldSize2 = minFieldSize - 2; }
                else
                    { fieldSize1 = rawFieldSize / 3;
                      fieldSize2 = (rawFieldSize * 2) / 3 - 2; }

                if (this._nameField != null)
                {
                    Int32 add;
                    if (_imageField.Image != null) add = _imgwidth; else add = 0;
                    Int32 adjFieldSize = this._Offset + add;
                    // 이미지가 있는 필드는 이미지가 기본 아이콘 모양 폭일 때만 마진 유효
                    if (_nameField.Font.Underline) adjFieldSize = -_margin;
                    if (_tooltipField == null) _tooltipField = new ToolTip();
                    _tooltipField.SetToolTip(this._nameField, null);
                    if ((adjFieldSize > 0) && (adjFieldSize >= fieldSize1 * 0.5))
                    { // 칸이 너무 작으면 이름 필드 표시 비활성화
                        this._nameField.Visible = false;
                        this._nameField.Size = new System.Drawing.Size(0, this._nameField.Size.Height);
                        this._nameField.Location = new System.Drawing.Point(_margin + adjFieldSize, this._nameField.Location.Y);
                    }
                    else
                    { // 그 외에는 정상 출력
                        this._nameField.Visible = (true) && !(_Category as Category).IsCollapsed();
                        this._nameField.Size = new System.Drawing.Size(fieldSize1 - adjFieldSize, this._nameField.Size.Height); // 이런 특수한 경우 제외하고는 원본 폭을 유지하도록
                        this._nameField.Location = new System.Drawing.Point(_margin + adjFieldSize, this._nameField.Location.Y);
                        // 이름 필드는 좌우 마진을 지킨 영역 안에 딱 들어가도록
                        String nowText;
                        using (System.Drawing.Graphics g = this._nameField.CreateGraphics ())
                            nowText = PropertyPane.PerformString (_nameFieldText,
                                                                    this._nameField.ClientRectangle.Width - this._nameField.Margin.Left - this._nameField.Margin.Right,
                                                                    g, this._nameField.Font);
                        this._nameField.Text = nowText;
                        if (this._nameField.Text != _nameFieldText)
                        {
                            char[] trims = { ':' };
                            this._tooltipField.SetToolTip(this._nameField, _nameFieldText.TrimEnd(trims));
                        }
                    }
                    Int32 nameVisible =
                          ((_imageField.Image != null) && (!_nameField.Font.Underline)) ? 1 : 0;
                    this._imageField.Visible = (nameVisible == 1) && !(_Category as Category).IsCollapsed();
                    if ((_imageField.Image != null) && (!_nameField.Font.Underline))
                    {   // 이름 필드를 배치/출력하면서 형성된 오프셋을 채우도록
                        this._imageField.Size = new System.Drawing.Size(adjFieldSize - _Offset, this._imageField.Size.Height);
                        this._imageField.Location = new System.Drawing.Point(_Offset + _margin, this._imageField.Location.Y);
                        if (!_nameField.Visible) {
                            char[] trims = { ':' };
                            this._tooltipField.SetToolTip(this._imageField, _nameFieldText.TrimEnd(trims));
                        }
                    }
                }

                if (this._buttonField != null && this._value1Field != null && this._value2Field != null)
                {
                    // The button is never wider than the value column, and it is not hidden when
                    // the column is too narrow for the values.
                    this._buttonField.Size = new System.Drawing.Size(Math.Min (this._button_width, fieldSize2), this._buttonField.Size.Height);
                    this._buttonField.Location = new System.Drawing.Point(fieldSize1 + _margin + 2, _buttonField.Location.Y);
                    // The values show only when the column is wider than two margins plus the
                    // button margin, 2 and the button height. Before scaling that is 20 + 7 + 2 +
                    // 23 = 52.
                    if (fieldSize2 > _margin * 2 + _button_margin + 2 + _button_height)
                    {   
                        this._value1Field.Visible = (true) && !(_Category as Category).IsCollapsed();
                        // The space left after the button, the button margin and one margin is
                        // split in half. With the value column at 288, each value is (288 - 25 - 7
                        // - 10) / 2 = 123 wide. With the name column at 90, the first value starts
                        // at 90 + 42 + 2 = 134, the second at 90 + 133 + 44 = 267, and there is a
                        // 10-pixel gap between them.
                        this._value1Field.Size = new System.Drawing.Size((fieldSize2 - _button_width - _button_margin - _margin) / 2, _value1Field.Size.Height);
                        this._value1Field.Location = new System.Drawing.Point(fieldSize1 + (_button_margin + _button_width + _margin) + 2, _value1Field.Location.Y); // 슬롯 치고는 후했으면
                        this._value2Field.Visible = (true) && !(_Category as Category).IsCollapsed();
                        this._value2Field.Size = new System.Drawing.Size((fieldSize2 - _button_width - _button_margin - _margin) / 2, _value2Field.Size.Height);
                        this._value2Field.Location = new System.Drawing.Point(fieldSize1 + (_margin - _button_margin - _button_width + fieldSize2) / 2 + _button_margin + _button_width + _margin + 2, _value2Field.Location.Y); // 슬롯 치고는 후했으면
                    } else
                    {
                        this._value1Field.Visible = false;
                        this._value1Field.Size = new System.Drawing.Size(0, _value1Field.Size.Height);
                        this._value1Field.Location = new System.Drawing.Point(fieldSize1 + (_button_margin + _button_width + _margin) + 2, _value1Field.Location.Y); // 슬롯 치고는 후했으면
                        this._value2Field.Visible = false;
                        this._value2Field.Size = new System.Drawing.Size(0, _value2Field.Size.Height);
                        this._value2Field.Location = new System.Drawing.Point(fieldSize1 + (_button_margin + _button_width + _margin) + 2, _value2Field.Location.Y); // 슬롯 치고는 후했으면
                    }
                } else
                if ((this._value1Field != null) && (this._value2Field != null))
                {
                    if (fieldSize2 > _margin * 2)
                    {
                        this._value1Field.Visible = (true) && !(_Category as Category).IsCollapsed();
                        this._value1Field.Size = new System.Drawing.Size((fieldSize2 - _margin) / 2, _value1Field.Size.Height);
                        this._value1Field.Location = new System.Drawing.Point(fieldSize1 + _margin + 2, _value1Field.Location.Y); // 슬롯 치고는 후했으면
                        this._value2Field.Visible = (true) && !(_Category as Category).IsCollapsed();
                        this._value2Field.Size = new System.Drawing.Size((fieldSize2 - _margin) / 2, _value2Field.Size.Height);
                        this._value2Field.Location = new System.Drawing.Point(fieldSize1 + (_margin + fieldSize2) / 2 + _margin + 2, _value2Field.Location.Y); // 슬롯 치고는 후했으면
                    }
                    else
                    {
                        this._value1Field.Visible = false;
                        this._value1Field.Size = new System.Drawing.Size(0, _value1Field.Size.Height);
                        this._value1Field.Location = new System.Drawing.Point(fieldSize1 + _margin + 2, _value1Field.Location.Y); // 슬롯 치고는 후했으면
                        this._value2Field.Visible = false;
                        this._value2Field.Size = new System.Drawing.Size(0, _value2Field.Size.Height);
                        this._value2Field.Location = new System.Drawing.Point(fieldSize1 + (_margin + fieldSize2) / 2 + _margin + 2, _value2Field.Location.Y); // 슬롯 치고는 후했으면
                    }
                }
            }
        }
    }


    /// <summary>
    /// Setting DoubleBuffered paints the control through an off-screen buffer, which reduces
    /// flicker when it is redrawn. Disposal on a failed constructor follows the same flag pattern
    /// as the property classes.
    /// </summary>
    public class DoubleBufferedTextBox : TextBox
    {   // 더블 버퍼링되는 텍스트 편집 박스
        public DoubleBufferedTextBox()
        {
            Boolean __fail = false;

            try
            {
                this.DoubleBuffered = true;
                __fail = true;
            }
            finally
            {
                if (!__fail) this.Dispose(true);
            }
        }
    }

    /// <summary>
    /// The same double-buffering and disposal pattern, applied to a Panel.
    /// </summary>
    public class DoubleBufferedPanel : Panel
    {   // 더블 버퍼링되는 패널
        public DoubleBufferedPanel()
        {
            Boolean __fail = false;

            try
            {
                this.DoubleBuffered = true;
                __fail = true;
            }
            finally
            {
                if (!__fail) this.Dispose(true);
            }
        }
    }

    /// <summary>
    /// 카테고리 틀 정의
    /// </summary>
    public class Category
    { 
        // 속성 항목들의 그릇 개념
        protected Int32 _id;
        /// <summary>
        /// Assigned in the constructor and not used elsewhere in this class.
        /// </summary>
        public Int32 _ID
        { get { return _id; }
          set { _id = value; } }
        /// <summary>
        /// 세로 길이
        /// </summary>
        protected Int32 _height;
        public Int32 _Height
        { get { return _height; }
          set { _height = value; } }
        /// <summary>
        /// 카테고리가 위치한 페인 포인터
        /// </summary>
        protected System.Windows.Forms.Panel _pane;
        /// <summary>
        /// The panel passed at construction. This class stores it but never adds controls to it.
        /// </summary>
        public System.Windows.Forms.Panel _Pane
        { get { return _pane; }
          set { _pane = value; } }
        /// <summary>
        /// 제어 객체 목록
        /// </summary>
        protected System.Collections.Generic.List<Control> _ctrls;
        /// <summary>
        /// The controls that items append through MergeControls. The list is returned directly, so
        /// callers can change it.
        /// </summary>
        public System.Collections.Generic.List<Control> _ControlList
        { get { return _ctrls; } }
        /// <summary>
        /// 항목들을 담는 배열
        /// </summary>
        protected System.Collections.Generic.List<PropertyItem> _items;
        public System.Collections.Generic.List<PropertyItem> _Items
        { get { return _items; } }
        /// <summary>
        /// 접혀있는 상태
        /// </summary>
        private Boolean _collapsed = false;
        /// <summary>
        /// 생성자
        /// </summary>
        public Category(System.Windows.Forms.Panel pane, Int32 id, String name)
        {
            this._id = id;
            this._pane = pane;
            this._ctrls = new System.Collections.Generic.List<Control>();
            this._items = new System.Collections.Generic.List<PropertyItem>();
            this._collapsed = false;
        }
        /// <summary>
        /// 유효 항목 개수 반환
        /// </summary>
        public Int32 GetItemsCount(Int32 id)
        {
            // Counts every item with the given ID, duplicates included. An empty list returns 0.
            if (_items == null) return 0;
            Int32 nitems = 0, i = 0;
            if (i < _items.Count) do
            { if (this._items[i]._ID == id) nitems++;
              i++; } while (i < _items.Count);
            return nitems;
        }
        /// <summary>
        /// 항목 개수 반환
        /// </summary>
        public Int32 GetItemsCount()
        {
            if (_items == null) return 0;
            return _items.Count;
        }
        /// <summary>
        /// 항목 추가
        /// </summary>
        public PropertyItem AddItem(PropertyItem item)
        {
            // The item is first offered the chance to return an existing entry. If it returns one,
            // the new item is disposed, when it is IDisposable, and the existing entry is merged
            // again and appended to _items again. Otherwise the new item is merged, linked and
            // appended.
            PropertyItem exist = item.RefreshInCategory(this);
            if (exist != null)
            { IDisposable disposable = item as IDisposable;
              if (disposable != null) disposable.Dispose();
              exist.MergeControls(this);
              // Linking the category here lets ResizeControls use _Category to check the collapsed
              // state.
              exist._Category = this;

              this._items.Add(exist);
              return exist; }
            else
            { item.MergeControls(this);
              item._Category = this;
              this._items.Add(item);
              return item; }
        }
        /// <summary>
        /// 식별자로 페인 항목 인덱스 찾기 기능
        /// </summary>
        public Int32 SearchForItemIndex(Int32 id)
        {
            // Returns the first index whose ID matches, or -1 for no match or an empty list. The
            // guarded do-while works like an ordinary for loop.
            Int32 i = 0;
            if (i < this._items.Count)
            { do { if (this._items[i]._ID == id) return (i);
                   i++; } while (i < this._items.Count); }
            return (-1);
        }
        /// <summary>
        /// 포인터로 페인 항목 인덱스 찾기 기능
        /// </summary>
        public Int32 SearchForItemIndex(PropertyItem item)
        {
            // Compares by reference. A null item returns -1 straight away.
            if (item == null) return -1;
            Int32 i = 0;
            if (i < this._items.Count)
            { do { if (this._items[i] == item) return (i);
                   i++; } while (i < this._items.Count); }
            return (-1);
        }
        /// <summary>
        /// 식별자로 속성 항목 찾기 기능
        /// </summary>
        public PropertyItem FindItem(Int32 id)
        {
            // Returns the first item with a matching ID, or null.
            Int32 i = 0;
            if (i < this._items.Count)
            { do { if (this._items[i]._ID == id) return (this._items[i]);
                    i++; } while (i < this._items.Count); }
            return (null);
        }
        /// <summary>
        /// 전체 항목 삭제
        /// </summary>
        public void RemoveAllItems()
        {
            // Clears both lists but does not dispose the items or their controls.
            this._items.Clear(); this._ctrls.Clear();
        }
        /// <summary>
        /// 미사용 항목 삭제
        /// </summary>
        public void RemoveAllUnusedItems(Int32 nitems, Int32 nctrls)
        {
            // Removes the earliest-added entries from the front of each list. The two counts are
            // independent. List.RemoveRange throws when a count is negative or larger than its
            // list.
            this._ctrls.RemoveRange(0, nctrls);
            this._items.RemoveRange(0, nitems);
            return;
        }
        /// <summary>
        /// 접힌 상태 확인
        /// </summary>
        public Boolean IsCollapsed()
        {
            return this._collapsed;
        }
        /// <summary>
        /// 펼쳐짐-접힘 상태 변경
        /// </summary>
        public void InvertCollapsed()
        {
            // Only flips the flag. Controls change visibility the next time PlaceControls or the
            // resize methods run.
            this._collapsed = this._collapsed ? false : true;
        }
    }


    /// <summary>
    /// A row with one button as its value. Reusing an existing entry goes through RefreshInCategory
    /// and op_Assign.
    /// </summary>
    public class ButtonItem : SingleProperty
    {   
        private Int32 _height = DpiService.DpiScaledValue(23);
        /// <summary>
        /// The vertical gap added below each button row.
        /// </summary>
        private Int32 _interval = DpiService.DpiScaledValue(2);
        // 능동 생성자
        public ButtonItem(Int32 id, String name, String value) : base(id, name)
        {
            Boolean __fail = false;

            try
            {
                ButtonNoWrap valueField = new ButtonNoWrap();
                valueField.Visible = true;
                valueField.TabStop = true;
                ((ButtonBase)valueField).AutoSize = false;
                valueField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // The button text is underlined and centred.
                valueField.Font = new System.Drawing.Font(valueField.Font, System.Drawing.FontStyle.Underline);
                ((ButtonBase)valueField).Text = value;
                valueField.Click += new System.EventHandler(_ItemEventHandler.Click_ButtonItem);
                this._valueField = valueField;
                // Both controls carry this item in Tag, so the shared click and key handlers can
                // find it.
                this._nameField.Tag = this;
                this._valueField.Tag = this;
                this._valueField.KeyUp += new KeyEventHandler(_EventHandler.KeyUp_PropertyItem);
                this._valueField.KeyDown += new KeyEventHandler(_EventHandler.KeyDown_PropertyItem);
                // Only the height is set here. Widths come from the resize pass.
                this._nameField.Size = new System.Drawing.Size(0, this._height);
                this._valueField.Size = new System.Drawing.Size(0, this._height);
                __fail = true;
            }
            finally
            {
                if (!__fail) this.Dispose(true);
            }
        }
        //대입 연산자
        public new ButtonItem op_Assign(ButtonItem item)
        {
            this._valueField.Text = item._valueField.Text;
            this._nameField.Tag = this;
            this._valueField.Tag = this;
            this._nameField.Size = item._nameField.Size;
            this._valueField.Size = item._valueField.Size;
            return this;
        }
        public override PropertyItem RefreshInCategory(Object @object)
        {
            // Looks up the first entry with the same ID. Only an entry of exactly the same runtime
            // type is updated and returned. A different type, or no match, returns null, so
            // AddItem adds this instance as a new entry.
            Category category = @object as Category;
            if (category != null)
            { Int32 index = category.SearchForItemIndex(this._ID);
                if (index >= 0)
                { if (this.GetType() == category._Items[index].GetType())
                    { (category._Items[index] as ButtonItem).op_Assign(this);
                      return category._Items[index]; } } }
            return null;
        }
        /// <summary>
        /// 카테고리에 제어 객체들을 결합
        /// </summary>
        public override void MergeControls(Object category)
        {
            // Updates visibility first, then appends both controls to the category's control list.
            // Every call appends them again.
            this.PlaceControls(category);
            Category panel = category as Category;
            if (panel != null)
            { panel._ControlList.Add(this._nameField); panel._ControlList.Add(this._valueField); }
        }
        /// <summary>
        /// 카테고리 내에서 제어 객체들을 배치
        /// </summary>
        public override void PlaceControls(Object category)
        {
            Category panel = category as Category;
            if (panel != null)
            {   this._nameField.Visible = (true) && !panel.IsCollapsed();
                this._valueField.Visible = (true) && !panel.IsCollapsed();
            }
        }
        /// <summary>
        /// 디폴트 기능 포함한 리사이징
        /// </summary>
        public override void ResizeControls(Object pane)
        {
            PropertyPane panel = pane as PropertyPane;
            if (panel != null)
            {   if ((_Category as Category).IsCollapsed()) return; // 접혀있으면 리사이징 생략

                // Reads the pane's current _Height as this row's Y before calling
                // IncreasePaneHeight with the row height. Before scaling, that is 23 + 2 = 25. The
                // button sits one pixel higher than the name label. The base resize then handles
                // the horizontal layout.
                this._nameField.Location = new System.Drawing.Point (0, panel._Height);
                this._valueField.Location = new System.Drawing.Point (0, panel._Height - 1);
                panel.IncreasePaneHeight(this._valueField.Size.Height + this._interval);

                base.ResizeControls(pane);
            }
        }
    }

    /// <summary>
    /// 버튼 항목 틀 정의
    /// </summary>
    public class ButtonListItemInfo
    { public Int32 ID;
      public System.Drawing.Image Info = null;
      public ButtonListItemInfo(Int32 id, String source)
        { this.ID = id;
          // A null resource name leaves Info null and skips loading.
          if (source != null) this.Info = DpiService.DpiScaledImage(source); }
      public ButtonListItemInfo(Int32 id, System.Drawing.Image source)
        { this.ID = id;
          // The image overload always passes the source through DpiScaledImage, whatever its
          // value.
          this.Info = DpiService.DpiScaledImage(source); }
    }

}
