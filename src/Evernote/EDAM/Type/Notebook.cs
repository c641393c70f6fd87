/*
 * Defines a Thrift struct for a notebook with optional string GUID (ID 1), string name (ID 2) and
 * a default-notebook flag (ID 6). Setters and Read raise the matching __isset flags. Write emits
 * only flagged fields, with strings also needing a non-null value, in ascending ID order.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.Type {

  [Serializable]
  public class Notebook : TBase
  {
    private string guid;
    private string name;
    private bool defaultNotebook;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool guid;
      public bool name;
      public bool defaultNotebook;
    }

    public string Guid
    {
      get
      {
        return guid;
      }
      set
      {
        __isset.guid = true;
        this.guid = value;
      }
    }

    public string Name
    {
      get
      {
        return name;
      }
      set
      {
        __isset.name = true;
        this.name = value;
      }
    }

    /// <summary>
    /// The flag for this bool separates "not sent" from "sent as false"; reading the property alone
    /// cannot tell them apart.
    /// </summary>
    public bool DefaultNotebook
    {
      get
      {
        return defaultNotebook;
      }
      set
      {
        __isset.defaultNotebook = true;
        this.defaultNotebook = value;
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
        // Fields 1, 2 and 6 are kept only with their expected wire types. Everything else is
        // skipped so parsing continues past it.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              guid = iprot.ReadString();
              __isset.guid = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              name = iprot.ReadString();
              __isset.name = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // A Bool field 6 is stored, and its flag is raised even when the value is false.
              defaultNotebook = iprot.ReadBool();
              __isset.defaultNotebook = true;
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
      TStruct struc = new TStruct("Notebook");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Both the guid and name blocks require a non-null value as well as the flag. An assigned
      // null is silently left out.
      if (guid != null && __isset.guid) {
        field.Name = "guid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(guid);
        oprot.WriteFieldEnd();
      }
      if (name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(name);
        oprot.WriteFieldEnd();
      }
      // An unset flag omits the field entirely, so a reader's defaultNotebook stays at its own
      // default rather than receiving false.
      if (__isset.defaultNotebook) {
        field.Name = "defaultNotebook";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(defaultNotebook);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
