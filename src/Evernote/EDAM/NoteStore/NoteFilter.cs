/*
 * Defines a Thrift struct with three optional fields: a words string (ID 3), a notebook GUID
 * string (ID 4) and an inactive flag (ID 7). Each setter and each successful read raises the
 * field's __isset flag. Write uses those flags, plus a null check for strings, to decide which
 * fields to emit, so only assigned values reach the wire.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.NoteStore {

  [Serializable]
  public class NoteFilter : TBase
  {
    private string words;
    private string notebookGuid;
    private bool inactive;

    /// <summary>
    /// Read and the setters update these flags, and Write checks them, so the flags, not the field
    /// values, decide what is serialized.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool words;
      public bool notebookGuid;
      public bool inactive;
    }

    public string Words
    {
      get
      {
        return words;
      }
      set
      {
        __isset.words = true;
        this.words = value;
      }
    }

    public string NotebookGuid
    {
      get
      {
        return notebookGuid;
      }
      set
      {
        __isset.notebookGuid = true;
        this.notebookGuid = value;
      }
    }

    public bool Inactive
    {
      get
      {
        return inactive;
      }
      set
      {
        __isset.inactive = true;
        this.inactive = value;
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
        // Field IDs, not names, identify values on the wire, so 3, 4 and 7 must match what the
        // peer uses.
        switch (field.ID)
        {
          case 3:
            // A matching ID with an unexpected wire type is skipped, so the field stays unset and
            // later fields still parse.
            if (field.Type == Thrift.Protocol.TType.String) {
              words = iprot.ReadString();
              __isset.words = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              notebookGuid = iprot.ReadString();
              __isset.notebookGuid = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              inactive = iprot.ReadBool();
              __isset.inactive = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so newer peers can send extra fields without breaking this
          // reader.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("NoteFilter");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field; each block overwrites its name, type and ID
      // before writing.
      TField field = new TField();
      // Strings need both a non-null value and the flag. Assigning Words = null raises the flag
      // but writes nothing.
      if (words != null && __isset.words) {
        field.Name = "words";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(words);
        oprot.WriteFieldEnd();
      }
      if (notebookGuid != null && __isset.notebookGuid) {
        field.Name = "notebookGuid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(notebookGuid);
        oprot.WriteFieldEnd();
      }
      // The bool has no null case, so an explicitly assigned false is still sent. An unassigned
      // one is omitted.
      if (__isset.inactive) {
        field.Name = "inactive";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(inactive);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
