/*
 * Defines a Thrift struct with one optional 64-bit upload limit at field ID 1. Reading it, or
 * assigning UploadLimit, raises the __isset flag. Write emits the field only under that flag,
 * followed by the stop marker.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.Type {

  [Serializable]
  public class Accounting : TBase
  {
    private long uploadLimit;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool uploadLimit;
    }

    public long UploadLimit
    {
      get
      {
        return uploadLimit;
      }
      set
      {
        __isset.uploadLimit = true;
        this.uploadLimit = value;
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
          // The value is stored only when field 1 arrives as I64. A different wire type is skipped
          // so the rest of the struct still reads.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I64) {
              uploadLimit = iprot.ReadI64();
              __isset.uploadLimit = true;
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
      TStruct struc = new TStruct("Accounting");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Written only when flagged. An unread or unassigned limit therefore stays absent from the
      // output instead of appearing as zero.
      if (__isset.uploadLimit) {
        field.Name = "uploadLimit";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(uploadLimit);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
