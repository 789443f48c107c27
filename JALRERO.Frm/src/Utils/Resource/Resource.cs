namespace JALRERO.Frm.Utils.Resource
{
    /// <summary>
    /// Function codes of FMainNew.ChonChucNang that other parts open by name.
    /// </summary>
    public static class Resource
    {
        /// <summary>Personnel list, opened after the 959 employees are converted to 595 (FMainNew.fLoading_IsCompleted).</summary>
        public const string FIndexNhanKhau = "UcNhanSu595";
    }
}
