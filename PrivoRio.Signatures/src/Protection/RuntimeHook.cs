namespace Protection
{
    internal partial class RuntimeHelper
    {
        private static void OnConstruct(object instance)
        {
        }
    }
}
