namespace JALRERO.Service595
{
    /// <summary>
    /// Validate thông tin hồ sơ giám định bảo hiểm y tế theo xsd.
    /// </summary>
    public class ValidateInfoXSD
    {
        public ValidateInfoXSD()
        { }
        public string Type { get; set; }
        public string ValidateName { get; set; }
        public string Value { get; set; }

    }
}
