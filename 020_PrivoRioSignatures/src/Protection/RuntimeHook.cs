namespace Protection
{
    internal partial class RuntimeHelper
    {
        private static void Oucem46yGlHNLf7YMfV(object instance)
        {
        }
    }
}
