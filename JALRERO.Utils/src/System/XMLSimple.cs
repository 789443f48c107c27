using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace System
{
    [Serializable]
    public class TeamplateExcel
    {
        /// <summary>
        /// Danh sách các thay đổi trong file excel mẫu
        /// </summary>
        private List<DictonaryWriteExcel> _DictonaryWriteExcel;
        [XmlArrayItem(ElementName="DanhSachTeamplte")]
        public List<DictonaryWriteExcel> DanhSachTeamplateExcel
        {
            get { return _DictonaryWriteExcel; }
            set { _DictonaryWriteExcel = value; }
        }

        private ImageExcel _chuky;
        /// <summary>
        /// Chữ Kỹ
        /// </summary>
        [XmlElement("ChuKy")]
        public ImageExcel ChuKy { get => _chuky; set => _chuky = value; }

        private ImageExcel _barcode;
        /// <summary>
        /// Barcode
        /// </summary>
        [XmlElement("Barcode")]
        public ImageExcel Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        public TeamplateExcel()
        {
            this.DanhSachTeamplateExcel = new List<DictonaryWriteExcel>();
        }
    }

    /// <summary>
    /// Lưu toàn bộ dữ liệu cần sử dụng cho file Excel Teamplate
    /// </summary>
    [Serializable]
    public class DictonaryWriteExcel
    {
        /// <summary>
        /// Tên thuộc tính
        /// </summary>
        private string _NameProperty;
        public string NameProperty
        {
            get { return _NameProperty; }
            set { _NameProperty = value; }
        }

        /// <summary>
        /// Vị trí của cell data sẽ được đổ vào
        /// </summary>
        private CellExcel _cellIndex;
        [XmlIgnore]
        public CellExcel CellIndex
        {
            get { return _cellIndex; }
            set { _cellIndex = value; }
        }

        /// <summary>Tên thuộc tính dưới tên mà các mẫu excel dùng (UcNhanSuNghi.ExcelTemplate).</summary>
        [XmlIgnore]
        public string Property
        {
            get { return NameProperty; }
            set { NameProperty = value; }
        }
        [XmlElement("CellIndex")]
        public int _CellIndex
        {
            get { return (int)CellIndex; }
            set { CellIndex = (CellExcel)value; }
        }

        private CellExcel _toCellIndex;
        [XmlIgnore]
        public CellExcel ToCellIndex
        {
            get { return _toCellIndex; }
            set { _toCellIndex = value; }
        }
        [XmlElement("ToCellIndex")]
        public int _ToCellIndex
        {
            get { return (int)ToCellIndex; }
            set { ToCellIndex = (CellExcel)value; }
        }

        private int _RowIndex;
        public int RowIndex
        {
            get
            {
                return _RowIndex;
            }
            set
            {
                _RowIndex = value;
            }
        }

        private int _ToRowIndex;
        public int ToRowIndex
        {
            get { return _ToRowIndex; }
            set { _ToRowIndex = value; }
        }

        /// <summary>
        /// Giá trị hiển thị
        /// </summary>
        private string _DisplayValue;
        public string DisplayValue
        {
            get
            {
                return _DisplayValue;
            }
            set
            {
                _DisplayValue = value;
            }
        }

        /// <summary>
        /// Giá trị của property
        /// </summary>
        private object _Value;
        public object Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        /// <summary>
        /// DisplayMemeber của giá trị hiển thị
        /// </summary>
        private string _DisplayMember;
        public string DisplayMember
        {
            get { return _DisplayMember; }
            set { _DisplayMember = value; }
        }

        /// <summary>
        /// Font chữ In Đậm
        /// </summary>
        private bool _Bold;
        public bool Bold
        {
            get
            {
                return _Bold;
            }
            set
            {
                _Bold = value;
            }
        }

        /// <summary>
        /// Font chữ nghiêng
        /// </summary>
        private bool _Italic;
        public bool Italic
        {
            get
            {
                return _Italic;
            }
            set
            {
                _Italic = value;
            }
        }

        /// <summary>
        /// Font chữ Gạch chân
        /// </summary>
        private bool _UnderLine;
        public bool UnderLine
        {
            get
            {
                return _UnderLine;
            }
            set
            {
                _UnderLine = value;
            }
        }

        /// <summary>
        /// Nếu thông số truyền vào là Upcase thì nó sẽ chuyển thành CHỮ IN THƯỜNG
        /// </summary>
        private bool _InHoaHet;
        public bool InHoaHet
        {
            get
            {
                return _InHoaHet;
            }
            set
            {
                _InHoaHet = value;
            }
        }

        /// <summary>
        /// Nếu cota vào là chữ in hoa hết ma cấu hình UpCase là true thi đổi thành Chữ In chỉ đầu chuỗi là hoa
        /// </summary>
        private bool _InHoaThuong;
        public bool InHoaThuong
        {
            get
            {
                return _InHoaThuong;
            }
            set
            {
                _InHoaThuong = value;
            }
        }

        /// <summary>
        /// Lấy nội dung của Text từ mẫu data
        /// </summary>
        private bool _LayTeamplate;
        public bool LayTeamplate
        {
            get { return _LayTeamplate; }
            set { _LayTeamplate = value; }
        }

        private bool _ToTCVN;
        public bool ToTCVN
        {
            get { return _ToTCVN; }
            set { _ToTCVN = value; }
        }

        /// <summary>
        /// AutoSize chiều rộng theo Text
        /// </summary>
        private bool _AutoSizeColumn;
        public bool AutoSizeColumn
        {
            get
            {
                return _AutoSizeColumn;
            }
            set
            {
                _AutoSizeColumn = value;
            }
        }

        private bool _WrapText;
        public bool WrapText
        {
            get { return _WrapText; }
            set { _WrapText = value; }
        }

        /// <summary>
        /// Style cho Cell nào đó
        /// </summary>
        private StyleExcel _style;
        [XmlIgnore]
        public StyleExcel Style
        {
            get { return _style; }
            set { _style = value; }
        }
        [XmlElement("Style")]
        public int _Style
        {
            get { return (int)Style; }
            set { Style = (StyleExcel)value; }
        }

        /// <summary>
        /// Value này ngầm định có gộp hay không gộp
        /// </summary>
        private bool _Merge;
        public bool Merge
        {
            get { return _Merge; }
            set { _Merge = value; }
        }

        /// <summary>
        /// Kiểu hệ thống
        /// </summary>
        private bool _SystemType;
        public bool SystemType
        {
            get { return _SystemType; }
            set { _SystemType = value; }
        }

        /// <summary>
        /// Màu nền của Cell (nếu có)
        /// </summary>
        private System.Drawing.Color _ColorCell;
        [XmlIgnore]
        public System.Drawing.Color ColorCell
        {
            get { return _ColorCell; }
            set { _ColorCell = value; }
        }

        /// <summary>
        /// Đường viền cho Cell
        /// </summary>
        private bool _Border;
        public bool Border
        {
            get { return _Border; }
            set { _Border = value; }
        }

        /// <summary>
        /// Hiển thị số thứ tự ngay cạnh Cell hiển thị
        /// </summary>
        private bool _STT;
        public bool STT
        {
            get { return _STT; }
            set { _STT = value; }
        }

        private int _HorizontalAlignment;
        public int HorizontalAlignment
        {
            get { return _HorizontalAlignment; }
            set { _HorizontalAlignment = value; }
        }

        public DictonaryWriteExcel()
        {
            this.UnderLine = false;
            this.Italic = false;
            this.InHoaHet = false;
            this.InHoaThuong = false;
            this.Bold = false;
            this.LayTeamplate = false;
            this.ToTCVN = false;
            this.AutoSizeColumn = false;
            this.WrapText = false;
            this.ToCellIndex = CellExcel.Empty;
            this.ColorCell = System.Drawing.Color.Empty;
            this.HorizontalAlignment = 1;
        }

        // The claim models (C70a-HD, M01B-HSB) fill the same mapping under these names.
        [XmlIgnore]
        public string Key { get { return NameProperty; } set { NameProperty = value; } }
        [XmlIgnore]
        public CellExcel Cell { get { return CellIndex; } set { CellIndex = value; } }
        [XmlIgnore]
        public CellExcel ToCell { get { return ToCellIndex; } set { ToCellIndex = value; } }
        [XmlIgnore]
        public int Row { get { return RowIndex; } set { RowIndex = value; } }
        /// <summary>Column of a list template, counted from A.</summary>
        [XmlIgnore]
        public int Index { get { return (int)CellIndex; } set { CellIndex = (CellExcel)value; } }

        // The D03-TS and D05-TS templates fill the same mapping under these names.
        [XmlIgnore]
        public string sColumns { get { return NameProperty; } set { NameProperty = value; } }
        [XmlIgnore]
        public string ColumnName { get { return NameProperty; } set { NameProperty = value; } }
        [XmlIgnore]
        public int ColumnIndex { get { return Index; } set { Index = value; } }
        [XmlIgnore]
        public CellExcel X { get { return CellIndex; } set { CellIndex = value; } }
        [XmlIgnore]
        public int Y { get { return RowIndex; } set { RowIndex = value; } }
        [XmlIgnore]
        public bool bFont { get { return Bold; } set { Bold = value; } }
        /// <summary>Heading line of a group (written in italics, as D02-TS writes its kind-6 lines).</summary>
        [XmlIgnore]
        public bool sInsert { get { return Italic; } set { Italic = value; } }
        /// <summary>The value is appended to the text the template cell holds.</summary>
        [XmlIgnore]
        public bool ContainFormat { get { return LayTeamplate; } set { LayTeamplate = value; } }
        /// <summary>Fixed text of a column.</summary>
        [XmlIgnore]
        public string Text { get { return Value as string; } set { Value = value; } }
        /// <summary>Column filled by hand from a list of the template (no property of the row).</summary>
        public string NameComboBox { get; set; }

        public void SetNameProperty(string value) { NameProperty = value; }
        public void SetCellExcel(CellExcel value) { CellIndex = value; }
        public void SetCellExcelEnd(CellExcel value) { ToCellIndex = value; }
        public void SetIndex(int value) { RowIndex = value; }
        public void SetIndexColumn(int value) { Index = value; }
        public void SetValueShow(object value) { Value = value; }
        public void SetIsBold(bool value) { Bold = value; }
        public void SetIsMerge(bool value) { Merge = value; }
        public void SetIsMell(bool value) { Merge = value; }
        public void SetIsWrapText(bool value) { WrapText = value; }
        public void SetAlignment(int value) { HorizontalAlignment = value; }
    }

    [Serializable]
    public class ImageExcel
    {
        private string _PathImage;
        public string PathImage
        {
            get
            {
                return _PathImage;
            }
            set
            {
                _PathImage = value;
            }
        }

        private bool _WriteFirt;
        public bool WriteFirt
        {
            get
            {
                return _WriteFirt;
            }
            set
            {
                _WriteFirt = value;
            }
        }

        private CellExcel _cellIndexStart;
        [XmlIgnore]
        public CellExcel CellIndexStart
        {
            get { return _cellIndexStart; }
            set { _cellIndexStart = value; }
        }
        [XmlElement("CellIndexStart")]
        public int _CellIndexStart
        {
            get { return (int)CellIndexStart; }
            set { CellIndexStart = (CellExcel)value; }
        }

        private int _RowIndexStart;
        public int RowIndexStart
        {
            get { return _RowIndexStart; }
            set { _RowIndexStart = value; }
        }

        private int _RowIndexEnd;
        public int RowIndexEnd
        {
            get { return _RowIndexEnd; }
            set { _RowIndexEnd = value; }
        }

        private CellExcel _cellIndexEnd;
        [XmlIgnore]
        public CellExcel CellIndexEnd
        {
            get { return _cellIndexEnd; }
            set { _cellIndexEnd = value; }
        }
        [XmlElement("CellIndexEnd")]
        public int _CellIndexEnd
        {
            get { return (int)CellIndexEnd; }
            set { CellIndexEnd = (CellExcel)value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public ImageExcel()
        {
            this.WriteFirt = true;
        }

        // The claim models (C70a-HD, M01B-HSB) place their images under these names.
        [XmlIgnore]
        public CellExcel Cell { get { return CellIndexStart; } set { CellIndexStart = value; } }
        [XmlIgnore]
        public CellExcel ToCell { get { return CellIndexEnd; } set { CellIndexEnd = value; } }
        [XmlIgnore]
        public int Row { get { return RowIndexStart; } set { RowIndexStart = value; } }
        [XmlIgnore]
        public string Path { get { return PathImage; } set { PathImage = value; } }
        /// <summary>Kind of image (LoaiImageExcel name).</summary>
        public string Type { get; set; }

        // The D03-TS template places its images under these names.
        [XmlIgnore]
        public CellExcel X { get { return CellIndexStart; } set { CellIndexStart = value; } }
        [XmlIgnore]
        public CellExcel Y { get { return CellIndexEnd; } set { CellIndexEnd = value; } }
        [XmlIgnore]
        public int InRow { get { return RowIndexStart; } set { RowIndexStart = value; } }
        [XmlIgnore]
        public string TypeImage { get { return Type; } set { Type = value; } }
        [XmlIgnore]
        public string Value { get { return PathImage; } set { PathImage = value; } }

        public void SetCellExcel(CellExcel value) { Cell = value; }
        public void SetCellExcelEnd(CellExcel value) { ToCell = value; }
        public void SetIndex(int value) { Row = value; }
        public void SetLoaiImageExcel(string value) { Type = value; }
        public void SetPathFileName(string value) { PathImage = value; }
    }

    public static class Utils
    {
        /// <summary>
        /// An extension method to determine if an IEnumerable is null or empty.
        /// </summary>
        /// <typeparam name="T">The type of items in the IEnumerable.</typeparam>
        /// <param name="list">this</param>
        /// <returns>true if IEnumerable is null or empty.</returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> list)
        {
            try
            {
                return !list.Any();
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
