namespace JALRERO.Core
{
    /// <summary>
    /// Trạng thái của dòng dữ liệu (amnd_state) thế hệ cũ.
    /// </summary>
    public static class AmdStates
    {
        public const string Active = "A";
        public const string InActive = "I";
    }
}
