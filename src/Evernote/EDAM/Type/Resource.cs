/*
 * Defines a Thrift struct for a resource with three optional fields: a nested Data struct (ID 3),
 * a MIME string (ID 4) and a nested ResourceAttributes struct (ID 11). Read creates each nested
 * object and hands it the same protocol, so its fields are consumed in place. Write delegates to
 * the nested objects' own Write between field headers, and skips any that are null or unflagged.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.Type {

  [Serializable]
  public class Resource : TBase
  {
    private Evernote.EDAM.Type.Data data;
    private string mime;
    private Evernote.EDAM.Type.ResourceAttributes attributes;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool data;
      public bool mime;
      public bool attributes;
    }

    /// <summary>
    /// Replacing Data swaps the whole object; changing members of the returned Data affects this
    /// resource directly because the reference is shared.
    /// </summary>
    public Evernote.EDAM.Type.Data Data
    {
      get
      {
        return data;
      }
      set
      {
        __isset.data = true;
        this.data = value;
      }
    }

    public string Mime
    {
      get
      {
        return mime;
      }
      set
      {
        __isset.mime = true;
        this.mime = value;
      }
    }

    public Evernote.EDAM.Type.ResourceAttributes Attributes
    {
      get
      {
        return attributes;
      }
      set
      {
        __isset.attributes = true;
        this.attributes = value;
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
          case 3:
            // Field 3 must arrive as a Struct. A new Data reads up to its own stop marker, after
            // which this loop reads the next field of the Resource.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              data = new Evernote.EDAM.Type.Data();
              data.Read(iprot);
              __isset.data = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              mime = iprot.ReadString();
              __isset.mime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            // Same pattern as field 3: a fresh ResourceAttributes consumes its nested struct
            // before control returns here.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              attributes = new Evernote.EDAM.Type.ResourceAttributes();
              attributes.Read(iprot);
              __isset.attributes = true;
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
      TStruct struc = new TStruct("Resource");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Nested structs are written between this resource's field header and field end, so each
      // inner Write must finish with its own stop marker.
      if (data != null && __isset.data) {
        field.Name = "data";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        data.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The MIME string is written only when non-null and flagged, so an attachment with Mime
      // unassigned carries no type field.
      if (mime != null && __isset.mime) {
        field.Name = "mime";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(mime);
        oprot.WriteFieldEnd();
      }
      if (attributes != null && __isset.attributes) {
        field.Name = "attributes";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        attributes.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
