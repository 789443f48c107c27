namespace JALRERO.Data.Validate
{
    /// <summary>
    /// Một giá trị cần kiểm tra (chuỗi đã nhập) và kiểu kiểm tra của nó (ValidateHighlight -> ValidateData).
    /// </summary>
    public class InputParam
    {
        public string Input { get; set; }

        public InputType InputType { get; set; }
    }
}
