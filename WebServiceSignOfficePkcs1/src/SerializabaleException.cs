/*
 * Exception type whose constructors each pass straight to System.Exception, adding no members of
 * its own.
 */
using System;
using System.Runtime.Serialization;

public class SerializabaleException : System.Exception
{
    public SerializabaleException()
        : base()
    {
    }

    public SerializabaleException(string message)
        : base(message)
    {
    }

    public SerializabaleException(string message, System.Exception inner)
        : base(message, inner)
    {
    }

    /// <summary>
    /// Lets the base rebuild the exception from serialized data.
    /// </summary>
    protected SerializabaleException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }
}
