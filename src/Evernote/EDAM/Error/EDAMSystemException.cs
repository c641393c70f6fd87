/*
 * Defines a Thrift-serializable exception with no stored fields. Read walks the struct and skips
 * every field up to the stop marker. Write sends only the struct frame and the stop marker.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.Error {

  [Serializable]
  public class EDAMSystemException : Exception, TBase
  {
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true) {
        TField field = iprot.ReadFieldBegin();
        if (field.Type ==  Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Skipping consumes the field's value, so the next ReadFieldBegin starts at the following
        // field header.
        TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EDAMSystemException");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
