/*
 * Subclasses WebClient without adding behavior; its constructor only calls the base constructor.
 */
using System.Net;

namespace System
{
    public class MyWebClient : WebClient
    {
        public MyWebClient()
            : base()
        { }
    }
}
