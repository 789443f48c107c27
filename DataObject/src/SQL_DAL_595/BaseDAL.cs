namespace BaseDAL
{
    /// <summary>
    /// Settings shared by the data-access models (SMSRegisterModel reads and writes its dates in this culture).
    /// </summary>
    public static class DAL
    {
        public const string CULTURE_EN = "en-US";
    }
}
