namespace JALRERO.Service595.Model.KetXuatWinform
{
    /// <summary>
    /// Resources of the Hà Nội dossier export. No .resx ships: the plan name sent with a Hà Nội transaction shows as "[name]".
    /// </summary>
    internal static class D02TS_34Resource
    {
        internal static string HaNoi => "[HaNoi]";
    }
}
