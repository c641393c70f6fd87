/*
 * Defines a Thrift struct that wraps an optional list of Note values under field ID 3. Read builds
 * the list by creating a Note per element and letting it read itself from the same protocol. Write
 * sends a list header of struct type with the element count, then each Note's own Write. An
 * unassigned or null list is left out.
 */
using System;
using System.Collections.Generic;
using Thrift.Protocol;

namespace Evernote.EDAM.NoteStore {

  [Serializable]
  public class NoteList : TBase
  {
    private List<Evernote.EDAM.Type.Note> notes;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool notes;
    }

    public List<Evernote.EDAM.Type.Note> Notes
    {
      get
      {
        return notes;
      }
      set
      {
        __isset.notes = true;
        this.notes = value;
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list is created on each read, replacing any earlier list rather than
                // appending to it.
                notes = new List<Evernote.EDAM.Type.Note>();
                TList _list = iprot.ReadListBegin();
                // The element count comes from the list header. For a header with count 2, exactly
                // two Note structs are read before ReadListEnd.
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  Evernote.EDAM.Type.Note _elem = new Evernote.EDAM.Type.Note();
                  // Each nested Read consumes its Note up to that Note's stop marker, so the loop
                  // resumes at the next element.
                  _elem.Read(iprot);
                  notes.Add(_elem);
                }
                iprot.ReadListEnd();
              }
              __isset.notes = true;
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
      TStruct struc = new TStruct("NoteList");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null list is skipped even when flagged, because its count could not be written.
      if (notes != null && __isset.notes) {
        field.Name = "notes";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and notes.Count. A reader relies on that
          // count, so the list must not change during the loop.
          oprot.WriteListBegin(new TList(Thrift.Protocol.TType.Struct, notes.Count));
          foreach (Evernote.EDAM.Type.Note _iter in notes)
          {
            _iter.Write(oprot);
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
