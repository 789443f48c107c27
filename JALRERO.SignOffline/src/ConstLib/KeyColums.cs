namespace ConstLib.Keys
{
    /// <summary>
    /// Cột khóa của lưới: Key1 là cột đầu cố định (rộng 1 điểm), Key2 là cột ẩn (UIGrid.FixGridInTeamplate).
    /// </summary>
    public static class KeyColums
    {
        public const string Key1 = "ID";
        public const string Key2 = "GUID";
    }
}
