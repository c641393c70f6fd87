/*
 * Defines a Thrift struct for a note with nine optional fields: string GUID, title and content
 * (IDs 1–3), 64-bit created and updated values (6, 7), an active flag (9), a notebook GUID (11), a
 * list of Resource structs (13) and a list of tag-name strings (15). Setters and Read raise
 * per-field __isset flags. Write emits flagged fields in ascending ID order, leaving out nulls,
 * and each Resource serializes itself inside the list.
 */
using System;
using System.Collections.Generic;
using Thrift.Protocol;

namespace Evernote.EDAM.Type {

  [Serializable]
  public class Note : TBase
  {
    private string guid;
    private string title;
    private string content;
    private long created;
    private long updated;
    private bool active;
    private string notebookGuid;
    private List<Evernote.EDAM.Type.Resource> resources;
    private List<string> tagNames;

    /// <summary>
    /// Every property setter and every accepted field in Read sets the matching flag. Write checks
    /// these flags, so clearing one suppresses that field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool guid;
      public bool title;
      public bool content;
      public bool created;
      public bool updated;
      public bool active;
      public bool notebookGuid;
      public bool resources;
      public bool tagNames;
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

    public string Title
    {
      get
      {
        return title;
      }
      set
      {
        __isset.title = true;
        this.title = value;
      }
    }

    public string Content
    {
      get
      {
        return content;
      }
      set
      {
        __isset.content = true;
        this.content = value;
      }
    }

    public long Created
    {
      get
      {
        return created;
      }
      set
      {
        __isset.created = true;
        this.created = value;
      }
    }

    public long Updated
    {
      get
      {
        return updated;
      }
      set
      {
        __isset.updated = true;
        this.updated = value;
      }
    }

    public bool Active
    {
      get
      {
        return active;
      }
      set
      {
        __isset.active = true;
        this.active = value;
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

    public List<Evernote.EDAM.Type.Resource> Resources
    {
      get
      {
        return resources;
      }
      set
      {
        __isset.resources = true;
        this.resources = value;
      }
    }

    public List<string> TagNames
    {
      get
      {
        return tagNames;
      }
      set
      {
        __isset.tagNames = true;
        this.tagNames = value;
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
        // IDs are not contiguous (1, 2, 3, 6, 7, 9, 11, 13, 15). Any other ID, such as 4, falls to
        // the default branch and is skipped.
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
              title = iprot.ReadString();
              __isset.title = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              content = iprot.ReadString();
              __isset.content = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Created and updated must arrive as I64. A value sent with another type is skipped
            // and leaves the field unset.
            if (field.Type == Thrift.Protocol.TType.I64) {
              created = iprot.ReadI64();
              __isset.created = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I64) {
              updated = iprot.ReadI64();
              __isset.updated = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            // Active is accepted only as a Bool. Its flag distinguishes an absent value from a
            // received false.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              active = iprot.ReadBool();
              __isset.active = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              notebookGuid = iprot.ReadString();
              __isset.notebookGuid = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one. Each Resource is created empty and reads
                // its own nested struct, including any nested Data, before the next element
                // starts.
                resources = new List<Evernote.EDAM.Type.Resource>();
                TList _list = iprot.ReadListBegin();
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  Evernote.EDAM.Type.Resource _elem = new Evernote.EDAM.Type.Resource();
                  _elem.Read(iprot);
                  resources.Add(_elem);
                }
                iprot.ReadListEnd();
              }
              __isset.resources = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Tag names are read as plain strings, one per header count. A header of count 2
                // yields two ReadString calls.
                tagNames = new List<string>();
                TList _list = iprot.ReadListBegin();
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  string _elem = iprot.ReadString();
                  tagNames.Add(_elem);
                }
                iprot.ReadListEnd();
              }
              __isset.tagNames = true;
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
      TStruct struc = new TStruct("Note");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Reference-typed fields require non-null plus the flag; value-typed fields (created,
      // updated, active) need only the flag.
      if (guid != null && __isset.guid) {
        field.Name = "guid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(guid);
        oprot.WriteFieldEnd();
      }
      if (title != null && __isset.title) {
        field.Name = "title";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(title);
        oprot.WriteFieldEnd();
      }
      if (content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(content);
        oprot.WriteFieldEnd();
      }
      // An unassigned created time is omitted instead of being sent as zero.
      if (__isset.created) {
        field.Name = "created";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(created);
        oprot.WriteFieldEnd();
      }
      if (__isset.updated) {
        field.Name = "updated";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(updated);
        oprot.WriteFieldEnd();
      }
      if (__isset.active) {
        field.Name = "active";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(active);
        oprot.WriteFieldEnd();
      }
      if (notebookGuid != null && __isset.notebookGuid) {
        field.Name = "notebookGuid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(notebookGuid);
        oprot.WriteFieldEnd();
      }
      // The list header declares element type Struct and resources.Count, then each Resource
      // writes its own fields and stop marker.
      if (resources != null && __isset.resources) {
        field.Name = "resources";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(Thrift.Protocol.TType.Struct, resources.Count));
          foreach (Evernote.EDAM.Type.Resource _iter in resources)
          {
            _iter.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Example: Title "Hello" and TagNames ["example", "library"] produce field 2 as a string,
      // then field 15 with a String list header of count 2 followed by both strings, then the stop
      // marker.
      if (tagNames != null && __isset.tagNames) {
        field.Name = "tagNames";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(Thrift.Protocol.TType.String, tagNames.Count));
          foreach (string _iter in tagNames)
          {
            oprot.WriteString(_iter);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
