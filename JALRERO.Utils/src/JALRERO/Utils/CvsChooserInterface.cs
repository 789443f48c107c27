/*
 * Declares a delegate type that turns a string into an object.
 */
namespace JALRERO.Utils
{
    /// <summary>
    /// Any method taking one string and returning object matches it.
    /// </summary>
    public delegate object ParseValue(string value);

}
