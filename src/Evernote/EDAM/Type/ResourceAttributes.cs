/*
 * Holds one optional string, the file name, as a Thrift struct under field id 10. The property
 * setter and Read both set __isset.fileName. Write sends the field only when that flag is set and
 * the value is non-null, so a fresh instance writes an empty struct.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.Type {

  [Serializable]
  public class ResourceAttributes : TBase
  {
    private string fileName;

    /// <summary>
    /// All flags start false. Assigning null through FileName still sets the flag, but Write then
    /// leaves the field out.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool fileName;
    }

    public string FileName
    {
      get
      {
        return fileName;
      }
      set
      {
        __isset.fileName = true;
        this.fileName = value;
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
          case 10:
            // A field with id 10 but any other wire type is skipped, and fileName keeps whatever
            // it held before.
            if (field.Type == Thrift.Protocol.TType.String) {
              fileName = iprot.ReadString();
              __isset.fileName = true;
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
      TStruct struc = new TStruct("ResourceAttributes");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (fileName != null && __isset.fileName) {
        field.Name = "fileName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(fileName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
