namespace LORSANIA.Data.SessionManagement
{
    /// <summary>
    /// Marks a window or control that hosts screens working through the data services.
    /// </summary>
    public interface IFxContainer
    {
    }
}
