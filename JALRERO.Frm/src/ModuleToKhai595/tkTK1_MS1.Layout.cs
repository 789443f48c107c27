namespace JALRERO.Frm.ModuleToKhai595
{
    /// <summary>What the Hà Nội MS1 form (procedure MS1_HN) uses and no piece holds: the member names of the province list.</summary>
    public partial class tkTK1_MS1
    {
        /// <summary>Value and text members of the province entries (dmTinh) in the grid's value lists.</summary>
        private static class TinhBaseEntry
        {
            public static class MAP_NAME
            {
                public const string Ma = "ma";
                public const string Ten = "ten";
            }
        }
    }
}
