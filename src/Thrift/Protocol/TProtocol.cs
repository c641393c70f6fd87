/*
 * Defines the abstract reader and writer that the structs and the client talk to, over a transport
 * held in a protected field. Concrete protocols supply every primitive and header operation.
 * Strings are handled here once, as UTF-8 over WriteBinary and ReadBinary, so every subclass
 * encodes them the same way.
 */
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    /// <summary>
    /// Writes only what the generated classes write; reads whatever TProtocolUtil.Skip may meet.
    /// </summary>
    public abstract class TProtocol
    {
        /// <summary>
        /// Set once by the constructor. Subclasses write and read bytes through it, and Client.Call
        /// reaches it through Transport to flush.
        /// </summary>
        protected TTransport trans;

        protected TProtocol(TTransport trans)
        {
            this.trans = trans;
        }

        public TTransport Transport
        {
            get { return trans; }
        }

        public abstract void WriteMessageBegin(TMessage message);
        public abstract void WriteMessageEnd();
        public abstract void WriteStructBegin(TStruct struc);
        public abstract void WriteStructEnd();
        public abstract void WriteFieldBegin(TField field);
        public abstract void WriteFieldEnd();
        public abstract void WriteFieldStop();
        public abstract void WriteListBegin(TList list);
        public abstract void WriteListEnd();
        public abstract void WriteBool(bool b);
        public abstract void WriteI16(short i16);
        public abstract void WriteI32(int i32);
        public abstract void WriteI64(long i64);
        public abstract void WriteBinary(byte[] b);

        public void WriteString(string s)
        {
            // Converts the string to UTF-8 bytes, so the length prefix written by WriteBinary
            // counts bytes, not characters; "é" is sent with length 2. GetBytes throws
            // ArgumentNullException on null, and the Write methods here test for null before
            // calling.
            WriteBinary(Encoding.UTF8.GetBytes(s));
        }

        public abstract TMessage ReadMessageBegin();
        public abstract void ReadMessageEnd();
        public abstract TStruct ReadStructBegin();
        public abstract void ReadStructEnd();
        public abstract TField ReadFieldBegin();
        public abstract void ReadFieldEnd();
        public abstract TMap ReadMapBegin();
        public abstract void ReadMapEnd();
        public abstract TList ReadListBegin();
        public abstract void ReadListEnd();
        public abstract TSet ReadSetBegin();
        public abstract void ReadSetEnd();
        public abstract bool ReadBool();
        public abstract sbyte ReadByte();
        public abstract short ReadI16();
        public abstract int ReadI32();
        public abstract long ReadI64();
        public abstract double ReadDouble();
        public abstract byte[] ReadBinary();

        public string ReadString()
        {
            // Decodes whatever bytes ReadBinary returns. Encoding.UTF8 replaces invalid sequences
            // instead of throwing, so malformed text comes back altered rather than as an error.
            return Encoding.UTF8.GetString(ReadBinary());
        }
    }
}
