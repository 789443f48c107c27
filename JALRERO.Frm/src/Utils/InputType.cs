namespace JALRERO.Data.Validate
{
    /// <summary>
    /// Kiểu dữ liệu nhập của một ô, dùng khi kiểm tra dữ liệu trên form (ValidateHighlight).
    /// </summary>
    public enum InputType
    {
        ALL,
        Alphabet,
        CBBGrid,
        Date,
        Email,
        Empty,
        FullName,
        HoTen,
        InputType_Int_NOTEmpty,
        InputType_Varchar_NOTEmpty,
        IS_REQUIRED,
        January_To_Current_Date_Month,
        KeyInListIndex0,
        M,
        Mandatory,
        MobilePhone,
        Nomal_Not_Space,
        NotEmpty,
        NotInList,
        NotNull,
        NotNullDate,
        NotNullKeyInListIndex,
        NullOrEmpty,
        Numeric,
        OptionalInput,
        Password_b12,
        PhoneNumber,
        Required,
        RequiredInput,
        SOSTOKGIAMDINH,
        SoDienThoai,
        String,
        Text,
        TextBox,
        TXT_UGILLAPKE,
        text
    }
}
