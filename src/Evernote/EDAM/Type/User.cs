/*
 * Models a user struct with two optional members: a shard id string under field id 14 and a nested
 * Accounting struct under id 16. Read walks the field headers until the stop marker, fills the
 * members whose id and wire type match, and skips everything else. Write sends each member only
 * when its presence flag is set and it is non-null, then the stop marker. The nested Accounting is
 * read and written by handing the same protocol to its own Read and Write.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.Type {

  [Serializable]
  public class User : TBase
  {
    private string shardId;
    private Evernote.EDAM.Type.Accounting accounting;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool shardId;
      public bool accounting;
    }

    public string ShardId
    {
      get
      {
        return shardId;
      }
      set
      {
        __isset.shardId = true;
        this.shardId = value;
      }
    }

    public Evernote.EDAM.Type.Accounting Accounting
    {
      get
      {
        return accounting;
      }
      set
      {
        __isset.accounting = true;
        this.accounting = value;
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
          case 14:
            if (field.Type == Thrift.Protocol.TType.String) {
              shardId = iprot.ReadString();
              __isset.shardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new Accounting is built for each id-16 field, so a repeated field replaces the
              // earlier one rather than merging into it.
              accounting = new Evernote.EDAM.Type.Accounting();
              accounting.Read(iprot);
              __isset.accounting = true;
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
      TStruct struc = new TStruct("User");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Ids 14 and 16 are written in that order. Read matches by id, so the order on the wire does
      // not change what Read produces.
      if (shardId != null && __isset.shardId) {
        field.Name = "shardId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(shardId);
        oprot.WriteFieldEnd();
      }
      if (accounting != null && __isset.accounting) {
        field.Name = "accounting";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        accounting.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
