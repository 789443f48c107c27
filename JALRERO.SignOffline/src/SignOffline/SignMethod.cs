/*
 * Two signing modes, with implicit values: SignLocal is 0 and SignService is 1.
 */
namespace JALRERO.SignOffline
{
    public enum SignMethod
    {
        SignLocal,
        SignService        
    }

}
