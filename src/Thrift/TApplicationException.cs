/*
 * Builds an exception from the error struct a Thrift service sends back, keeping its message and
 * error type and reading past any other field.
 */
using System;
using Thrift.Protocol;

namespace Thrift
{
    /// <summary>
    /// A failure that the service reports in an Exception message, or that a client meets when a
    /// reply holds no result it knows.
    /// </summary>
    public class TApplicationException : Exception
    {
        protected ExceptionType type;

        public TApplicationException(ExceptionType type, string message)
            : base(message)
        {
            this.type = type;
        }

        public static TApplicationException Read(TProtocol iprot)
        {
            string message = null;
            ExceptionType type = ExceptionType.Unknown;

            iprot.ReadStructBegin();
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                // A field counts only when both its ID and its wire type match, so an ID with the
                // wrong type is skipped rather than misread; if a field is missing, message stays
                // null and type stays Unknown.
                if (field.ID == 1 && field.Type == TType.String)
                {
                    message = iprot.ReadString();
                }
                else if (field.ID == 2 && field.Type == TType.I32)
                {
                    type = (ExceptionType)iprot.ReadI32();
                }
                else
                {
                    TProtocolUtil.Skip(iprot, field.Type);
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            return new TApplicationException(type, message);
        }

        /// <summary>
        /// The I32 is cast straight to this enum, so each member's position is its wire value, from
        /// Unknown at 0 to MissingResult at 5; a larger value gives an unnamed member.
        /// </summary>
        public enum ExceptionType
        {
            Unknown,
            UnknownMethod,
            InvalidMessageType,
            WrongMethodName,
            BadSequenceID,
            MissingResult
        }
    }
}
