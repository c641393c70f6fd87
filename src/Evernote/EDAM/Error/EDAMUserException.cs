/*
 * Defines a Thrift exception that carries one optional error code. The ErrorCode setter and Read
 * both raise the matching __isset flag, and Write consults that flag to decide whether field 1
 * goes on the wire.
 */
using System;
using Thrift.Protocol;

namespace Evernote.EDAM.Error {

  [Serializable]
  public class EDAMUserException : Exception, TBase
  {
    private Evernote.EDAM.Error.EDAMErrorCode errorCode;

    /// <summary>
    /// Records which fields were assigned, either through the setter or by Read. Write sends only
    /// flagged fields.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool errorCode;
    }

    public Evernote.EDAM.Error.EDAMErrorCode ErrorCode
    {
      get
      {
        return errorCode;
      }
      set
      {
        __isset.errorCode = true;
        this.errorCode = value;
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
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Casting an int to an enum does not check it against defined members, so an unknown
              // code is kept as its raw number.
              errorCode = (Evernote.EDAM.Error.EDAMErrorCode)iprot.ReadI32();
              __isset.errorCode = true;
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
      TStruct struc = new TStruct("EDAMUserException");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An unset code is omitted, so the default zero is never sent unless it was assigned
      // explicitly.
      if (__isset.errorCode) {
        field.Name = "errorCode";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)errorCode);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

}
