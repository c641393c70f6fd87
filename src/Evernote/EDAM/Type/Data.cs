/*
 * Defines a Thrift struct carrying optional binary content: a body hash (ID 1), a 32-bit size (ID
 * 2) and the body bytes (ID 3). Each setter and read raises its own __isset flag. Write sends
 * flagged fields in ascending ID order, and skips null byte arrays.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.Type {

  [Serializable]
  public class Data : TBase
  {
    private byte[] bodyHash;
    private int size;
    private byte[] body;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool bodyHash;
      public bool size;
      public bool body;
    }

    public byte[] BodyHash
    {
      get
      {
        return bodyHash;
      }
      set
      {
        __isset.bodyHash = true;
        this.bodyHash = value;
      }
    }

    /// <summary>
    /// Size is stored independently of Body. Assigning Body does not update it, so the two must be
    /// kept consistent by the caller.
    /// </summary>
    public int Size
    {
      get
      {
        return size;
      }
      set
      {
        __isset.size = true;
        this.size = value;
      }
    }

    public byte[] Body
    {
      get
      {
        return body;
      }
      set
      {
        __isset.body = true;
        this.body = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true) {
        TField field = iprot.ReadFieldBegin();
        if (field.Type ==  Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Binary values share the String wire type in Thrift, so the type check is String
            // while ReadBinary returns raw bytes.
            if (field.Type == Thrift.Protocol.TType.String) {
              bodyHash = iprot.ReadBinary();
              __isset.bodyHash = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              size = iprot.ReadI32();
              __isset.size = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              // The body is read into a byte array in full, so its length matches whatever the
              // sender wrote.
              body = iprot.ReadBinary();
              __isset.body = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Data");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Byte arrays need both a non-null value and the flag. Assigning BodyHash = null raises the
      // flag but emits nothing.
      if (bodyHash != null && __isset.bodyHash) {
        field.Name = "bodyHash";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(bodyHash);
        oprot.WriteFieldEnd();
      }
      // Size has no null check, so an assigned 0 is written while an unassigned one is omitted.
      if (__isset.size) {
        field.Name = "size";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(size);
        oprot.WriteFieldEnd();
      }
      if (body != null && __isset.body) {
        field.Name = "body";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(body);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
