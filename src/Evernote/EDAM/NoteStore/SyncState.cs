/*
 * Defines a Thrift struct holding one optional 64-bit uploaded value at field ID 4. The setter and
 * Read raise its __isset flag. Write sends the field only when the flag is set, then the stop
 * marker.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.NoteStore {

  [Serializable]
  public class SyncState : TBase
  {
    private long uploaded;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool uploaded;
    }

    public long Uploaded
    {
      get
      {
        return uploaded;
      }
      set
      {
        __isset.uploaded = true;
        this.uploaded = value;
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
          // Only ID 4 with wire type I64 is accepted. Any other ID, or a mismatched type, is
          // skipped and leaves uploaded unset.
          case 4:
            if (field.Type == Thrift.Protocol.TType.I64) {
              uploaded = iprot.ReadI64();
              __isset.uploaded = true;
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
      TStruct struc = new TStruct("SyncState");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A long has no null state, so the flag alone decides. An unassigned zero is omitted, while
      // an assigned zero is sent.
      if (__isset.uploaded) {
        field.Name = "uploaded";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(uploaded);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
