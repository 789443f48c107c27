namespace JALRERO.SignOffline
{
    public enum SignMethod
    {
        Local,
        SignService        
    }

}
