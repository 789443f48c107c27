namespace JALRERO.Service595.Model
{
    /// <summary>Messages of the XML check (BaseModel.ValidateXML).</summary>
    public static class ResError
    {
        public const string XmlAndXsdFileNotExits = "Không tìm thấy file XML và file XSD để kiểm tra.";
        public const string XsdFileNotExits = "Không tìm thấy file XSD để kiểm tra.";
        public const string ErrorWhenCheck = "Có lỗi khi kiểm tra dữ liệu: ";
    }

    /// <summary>Row index given to an error that belongs to the whole form, not to one row.</summary>
    public static class ConstCommonIndexKey
    {
        public const string IndexKeyOnTable = "";
    }

    /// <summary>Suffix of the XSD message table translateResource_{VN_RES}.json beside the program.</summary>
    public static class ConstantPath
    {
        public const string VN_RES = "vi";
    }
}
