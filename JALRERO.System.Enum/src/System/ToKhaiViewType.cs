/*
 * A two-state view choice declared in the System namespace; FULL (0) is the default.
 */
namespace System
{
    public enum ToKhaiViewType
    {
        FULL,
        LESS
    }
}
