/*
 * Raised for a short read or a non-200 HTTP reply.
 */
using System;

namespace Thrift.Transport
{
    public class TTransportException : Exception
    {
        public TTransportException(string message)
            : base(message)
        {
        }
    }
}
