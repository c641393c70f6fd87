/*
 * Encodes and decodes Thrift values as raw bytes on a transport. A message starts with a versioned
 * i32 header, then the name, then the sequence id. Each struct field is a type byte and an i16 id
 * followed by the value, and a single Stop byte ends the struct, so the struct and field begin/end
 * hooks write nothing. Integers go through WriteBigEndian and ReadBigEndian, and binaries carry an
 * i32 length prefix.
 */
using System;
using Thrift.Transport;

namespace Thrift.Protocol
{
    /// <summary>
    /// The binary protocol with strict message headers: i32 0x80010000 | type, name, sequence id.
    /// Numbers are big-endian.
    /// </summary>
    public class TBinaryProtocol : TProtocol
    {
        protected const uint VERSION_MASK = 0xffff0000;
        protected const uint VERSION_1 = 0x80010000;

        public TBinaryProtocol(TTransport trans)
            : base(trans)
        {
        }

        public override void WriteMessageBegin(TMessage message)
        {
            // Call (1) becomes 0x80010001, which is negative as an int. ReadMessageBegin recovers
            // the type from the low byte.
            WriteI32((int)(VERSION_1 | (uint)message.Type));
            WriteString(message.Name);
            WriteI32(message.SeqID);
        }

        public override void WriteMessageEnd()
        {
        }

        public override void WriteStructBegin(TStruct struc)
        {
        }

        public override void WriteStructEnd()
        {
        }

        public override void WriteFieldBegin(TField field)
        {
            // Field names are not sent; only the type byte and the id reach the stream. This is
            // why ReadFieldBegin returns an empty name.
            WriteByte((byte)field.Type);
            WriteI16(field.ID);
        }

        public override void WriteFieldEnd()
        {
        }

        public override void WriteFieldStop()
        {
            WriteByte((byte)TType.Stop);
        }

        public override void WriteListBegin(TList list)
        {
            WriteByte((byte)list.ElementType);
            WriteI32(list.Count);
        }

        public override void WriteListEnd()
        {
        }

        public override void WriteBool(bool b)
        {
            WriteByte(b ? (byte)1 : (byte)0);
        }

        private void WriteByte(byte b)
        {
            trans.Write(new byte[] { b }, 0, 1);
        }

        public override void WriteI16(short i16)
        {
            WriteBigEndian(i16, 2);
        }

        public override void WriteI32(int i32)
        {
            WriteBigEndian(i32, 4);
        }

        public override void WriteI64(long i64)
        {
            WriteBigEndian(i64, 8);
        }

        private void WriteBigEndian(long value, int size)
        {
            byte[] buf = new byte[size];
            for (int i = 0; i < size; i++)
            {
                // Writes the most significant byte first. WriteI16(0x0102) fills buf with 0x01
                // then 0x02, and WriteI32(-1) gives four 0xff bytes.
                buf[i] = (byte)(0xff & (value >> (8 * (size - 1 - i))));
            }
            trans.Write(buf, 0, size);
        }

        public override void WriteBinary(byte[] b)
        {
            WriteI32(b.Length);
            trans.Write(b, 0, b.Length);
        }

        public override TMessage ReadMessageBegin()
        {
            int size = ReadI32();
            // A header whose top 16 bits are not 0x8001 is rejected before any name is read.
            if (((uint)size & VERSION_MASK) != VERSION_1)
            {
                throw new TTransportException("Bad version in message header: " + size);
            }
            // Arguments are evaluated left to right, so the name is read before the sequence id,
            // in the order WriteMessageBegin wrote them.
            return new TMessage(ReadString(), (TMessageType)(size & 0xff), ReadI32());
        }

        public override void ReadMessageEnd()
        {
        }

        public override TStruct ReadStructBegin()
        {
            return new TStruct();
        }

        public override void ReadStructEnd()
        {
        }

        public override TField ReadFieldBegin()
        {
            TType type = (TType)ReadByte();
            // No id follows a Stop byte. The id is therefore read only for other types, and Stop
            // reports id 0.
            return new TField("", type, type == TType.Stop ? (short)0 : ReadI16());
        }

        public override void ReadFieldEnd()
        {
        }

        public override TMap ReadMapBegin()
        {
            // Key type, value type and count are read in that order, because arguments are
            // evaluated left to right.
            return new TMap((TType)ReadByte(), (TType)ReadByte(), ReadI32());
        }

        public override void ReadMapEnd()
        {
        }

        public override TList ReadListBegin()
        {
            return new TList((TType)ReadByte(), ReadI32());
        }

        public override void ReadListEnd()
        {
        }

        public override TSet ReadSetBegin()
        {
            return new TSet((TType)ReadByte(), ReadI32());
        }

        public override void ReadSetEnd()
        {
        }

        public override bool ReadBool()
        {
            return ReadByte() == 1;
        }

        public override sbyte ReadByte()
        {
            // Casting to sbyte maps byte values above 127 to negatives, so 0xff becomes -1.
            // ReadI16 and ReadI32 narrow the same way: 0xfffe read as I16 gives -2.
            return (sbyte)ReadBigEndian(1);
        }

        public override short ReadI16()
        {
            return (short)ReadBigEndian(2);
        }

        public override int ReadI32()
        {
            return (int)ReadBigEndian(4);
        }

        public override long ReadI64()
        {
            return ReadBigEndian(8);
        }

        private long ReadBigEndian(int size)
        {
            byte[] buf = new byte[size];
            trans.ReadAll(buf, 0, size);
            long value = 0;
            foreach (byte b in buf)
            {
                // Shifts each byte in below the earlier ones. For 8 bytes the first byte lands in
                // the sign bit, so ReadI64 needs no cast.
                value = (value << 8) | b;
            }
            return value;
        }

        public override double ReadDouble()
        {
            // Reinterprets the 64 raw bits as an IEEE double instead of converting the integer
            // value.
            return BitConverter.Int64BitsToDouble(ReadI64());
        }

        public override byte[] ReadBinary()
        {
            int size = ReadI32();
            byte[] buf = new byte[size];
            trans.ReadAll(buf, 0, size);
            return buf;
        }
    }
}
