/*
 * Client-side plumbing for a remote note store over Thrift. The Client class turns each operation
 * into a pair of *_args and *_result structs and runs them through one private Call method. Call
 * writes the args inside a Call message, flushes, and then reads either a TApplicationException,
 * which it throws, or the result struct. Every struct keeps its fields beside an Isset struct of
 * flags; property setters and Read turn those flags on, and Write checks them to decide what goes
 * on the wire. Args structs write every field that is set. Result structs write only the first set
 * field, in the order success, userException, systemException, notFoundException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Protocol;

namespace Evernote.EDAM.NoteStore {

  public partial class NoteStore {

  /// <summary>
  /// Blocking client: each public method sends one request and waits for its reply on the same
  /// protocol before returning. The stream carries one exchange at a time, so a single instance can
  /// only serve one call at a time.
  /// </summary>
  public class Client
  {
    /// <summary>
    /// Protocol used to read replies. The constructor gives it the same object as oprot_, so
    /// requests and replies share one transport.
    /// </summary>
    protected TProtocol iprot_;
    protected TProtocol oprot_;

    /// <summary>
    /// Stores the one protocol in both directions; Call writes requests to oprot_ and reads replies
    /// from iprot_.
    /// </summary>
    public Client(TProtocol prot)
    {
      iprot_ = prot;
      oprot_ = prot;
    }

    /// <summary>
    /// Fills listNotebooks_args with only the token and sends it through Call. It returns the
    /// decoded notebook list if the reply carried field 0, throws the server's user exception if
    /// the reply carried field 1, and otherwise throws MissingResult.
    /// </summary>
    public List<Evernote.EDAM.Type.Notebook> listNotebooks(string authenticationToken)
    {
      listNotebooks_args args = new listNotebooks_args();
      args.AuthenticationToken = authenticationToken;
      listNotebooks_result result = new listNotebooks_result();
      Call("listNotebooks", args, result);
      // Success is checked before the exception, so a reply carrying both fields returns the list
      // and drops the exception. A list read with a count of zero is still marked set, so an empty
      // list is returned rather than treated as missing.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.userException) {
        throw result.UserException;
      }
      // Reached when the reply struct held neither field 0 nor field 1 of the expected type. This
      // includes replies whose only fields had other IDs, because listNotebooks_result.Read skips
      // those.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "listNotebooks failed: unknown result");
    }

    /// <summary>
    /// Sends the token and the notebook as fields 1 and 2. Setting the Notebook property marks it
    /// set even when null, but createNotebook_args.Write still leaves a null notebook off the wire.
    /// </summary>
    public Evernote.EDAM.Type.Notebook createNotebook(string authenticationToken, Evernote.EDAM.Type.Notebook notebook)
    {
      createNotebook_args args = new createNotebook_args();
      args.AuthenticationToken = authenticationToken;
      args.Notebook = notebook;
      createNotebook_result result = new createNotebook_result();
      // The generated method name doubles as the Thrift message name, so this string must match
      // the server's method name exactly.
      Call("createNotebook", args, result);
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.userException) {
        throw result.UserException;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "createNotebook failed: unknown result");
    }

    /// <summary>
    /// Every argument is assigned through its setter, so offset and maxNotes are always sent, even
    /// as 0. For example, offset 0 with maxNotes 50 writes both I32 fields rather than omitting
    /// them. A null filter is left out of the request.
    /// </summary>
    public NoteList findNotes(string authenticationToken, NoteFilter filter, int offset, int maxNotes)
    {
      findNotes_args args = new findNotes_args();
      args.AuthenticationToken = authenticationToken;
      args.Filter = filter;
      args.Offset = offset;
      args.MaxNotes = maxNotes;
      findNotes_result result = new findNotes_result();
      // On success the NoteList struct is decoded by findNotes_result.Read into a fresh NoteList
      // instance.
      Call("findNotes", args, result);
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.userException) {
        throw result.UserException;
      }
      // Any reply without a success or user-exception field ends here with a MissingResult
      // TApplicationException naming the operation.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "findNotes failed: unknown result");
    }

    /// <summary>
    /// Same flow as createNotebook, with a Note as field 2. It returns the Note decoded from the
    /// reply, not the object passed in.
    /// </summary>
    public Evernote.EDAM.Type.Note createNote(string authenticationToken, Evernote.EDAM.Type.Note note)
    {
      createNote_args args = new createNote_args();
      args.AuthenticationToken = authenticationToken;
      args.Note = note;
      createNote_result result = new createNote_result();
      Call("createNote", args, result);
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.userException) {
        throw result.UserException;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "createNote failed: unknown result");
    }

    /// <summary>
    /// Sends the note to be updated and returns the server's decoded copy. A user exception in the
    /// reply is rethrown as is.
    /// </summary>
    public Evernote.EDAM.Type.Note updateNote(string authenticationToken, Evernote.EDAM.Type.Note note)
    {
      updateNote_args args = new updateNote_args();
      args.AuthenticationToken = authenticationToken;
      args.Note = note;
      updateNote_result result = new updateNote_result();
      Call("updateNote", args, result);
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.userException) {
        throw result.UserException;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "updateNote failed: unknown result");
    }

    /// <summary>
    /// Sends only the token. It returns the SyncState decoded from field 0 of the reply, throws the
    /// reply's user exception, or throws MissingResult.
    /// </summary>
    public SyncState getSyncState(string authenticationToken)
    {
      getSyncState_args args = new getSyncState_args();
      args.AuthenticationToken = authenticationToken;
      getSyncState_result result = new getSyncState_result();
      Call("getSyncState", args, result);
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.userException) {
        throw result.UserException;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getSyncState failed: unknown result");
    }

    /// <summary>
    /// Sends one Call message and reads the reply into result; an Exception reply is thrown.
    /// </summary>
    private void Call(string name, TBase args, TBase result)
    {
      // Starts a Call-type message with sequence ID 0 for every request. Only the message type of
      // the reply is checked below, not its name or sequence ID.
      oprot_.WriteMessageBegin(new TMessage(name, TMessageType.Call, 0));
      // The args struct writes its own field list and stop marker between the message begin and
      // end.
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Pushes the buffered request to the transport before reading. With a buffered transport,
      // skipping this could leave the request unsent while the read below waits for a reply.
      oprot_.Transport.Flush();

      // Reads the reply header from the same stream the request was written to.
      TMessage msg = iprot_.ReadMessageBegin();
      // An Exception-type reply carries a TApplicationException body instead of the result struct,
      // so the result is not read in this case.
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        // Consumes the message end before throwing, so the stream is positioned at the next
        // message if the client is used again.
        iprot_.ReadMessageEnd();
        throw x;
      }
      // Decodes the reply body into the caller's fresh result object, setting the Isset flags the
      // public methods then test.
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }
  }


  public partial class updateResource_args : TBase
  {
    /// <summary>
    /// Token and resource sent as fields 1 and 2; the Isset struct below tracks whether each has
    /// been assigned.
    /// </summary>
    private string authenticationToken;
    private Evernote.EDAM.Type.Resource resource;

    /// <summary>
    /// Per-field "has been assigned" flags. As a struct field it starts all false and is kept by
    /// value inside this object.
    /// </summary>
    public Isset __isset;

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        // The flag is set before storing, and it stays true even when null is assigned. Write then
        // still omits the null value because it checks both.
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
    }

    public Evernote.EDAM.Type.Resource Resource
    {
      get
      {
        return resource;
      }
      set
      {
        __isset.resource = true;
        this.resource = value;
      }
    }

    /// <summary>
    /// Reads fields until the Stop marker, matching each one by numeric ID rather than by name. An
    /// unknown ID or an unexpected wire type is skipped, so extra or mistyped fields never abort
    /// decoding.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true) {
        TField field = iprot.ReadFieldBegin();
        // The Stop field ends the struct. Without this break the loop would try to read past the
        // struct's end.
        if (field.Type ==  Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Field 1 is accepted only as a string; any other wire type falls to the Skip below
            // and leaves the token and its flag untouched.
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Field 2 must be a nested struct. A new Resource instance is created and decodes
            // itself from the same protocol.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              resource = new Evernote.EDAM.Type.Resource();
              resource.Read(iprot);
              __isset.resource = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 and 2 are skipped whole, including nested content, so newer senders with
          // extra fields stay readable.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Each field read ends with ReadFieldEnd, matching the ReadFieldBegin at the top of the
        // loop.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only fields that are both set and non-null, in ID order, then the stop marker. A
    /// fresh instance with nothing assigned writes an empty struct.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("updateResource_args");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; Name, Type and ID are overwritten before each
      // WriteFieldBegin.
      TField field = new TField();
      // Both conditions are required: an unassigned token is left out, and so is one explicitly
      // set to null.
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      if (resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        resource.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the Read loop on the other side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }


    /// <summary>
    /// Builds a debug string of both fields. A null token appends nothing after the label, while a
    /// null resource prints "&lt;null&gt;".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("updateResource_args(");
      __sb.Append("authenticationToken: ");
      __sb.Append(this.authenticationToken);
      __sb.Append(",resource: ");
      __sb.Append(this.resource== null ? "<null>" : this.resource.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Marked serializable so the flags are kept when the enclosing object is serialized.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
      public bool resource;
    }

  }


  /// <summary>
  /// Reply holder for an update-resource call: an int success in field 0 plus three exception types
  /// in fields 1 to 3.
  /// </summary>
  [Serializable]
  public class updateResource_result : TBase
  {
    /// <summary>
    /// Stored as a plain int, so "not set" is known only from __isset.success, never from the value
    /// itself.
    /// </summary>
    private int success;
    private Evernote.EDAM.Error.EDAMUserException userException;
    private Evernote.EDAM.Error.EDAMSystemException systemException;
    private Evernote.EDAM.Error.EDAMNotFoundException notFoundException;

    /// <summary>
    /// Flags filled by Read or by the setters; Write uses them to pick the single field to send.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
      public bool systemException;
      public bool notFoundException;
    }

    /// <summary>
    /// The getter returns 0 when no success has been read or assigned, so callers must check
    /// __isset.success to tell an unset value from a real 0.
    /// </summary>
    public int Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    public Evernote.EDAM.Error.EDAMSystemException SystemException
    {
      get
      {
        return systemException;
      }
      set
      {
        __isset.systemException = true;
        this.systemException = value;
      }
    }

    public Evernote.EDAM.Error.EDAMNotFoundException NotFoundException
    {
      get
      {
        return notFoundException;
      }
      set
      {
        __isset.notFoundException = true;
        this.notFoundException = value;
      }
    }


    public updateResource_result() {
    }


    /// <summary>
    /// Same stop-terminated loop as the args structs. Each ID from 0 to 3 is accepted only with its
    /// expected wire type, and every other field is skipped.
    /// </summary>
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
          // Field 0 must arrive as I32; a different wire type is skipped and success stays unset.
          case 0:
            if (field.Type == Thrift.Protocol.TType.I32) {
              success = iprot.ReadI32();
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Each exception field decodes into a fresh instance, so repeated fields with the same
          // ID leave only the last one read.
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              systemException = new Evernote.EDAM.Error.EDAMSystemException();
              systemException.Read(iprot);
              __isset.systemException = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              notFoundException = new Evernote.EDAM.Error.EDAMNotFoundException();
              notFoundException.Read(iprot);
              __isset.notFoundException = true;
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

    /// <summary>
    /// Writes at most one field: the else-if chain picks the first set flag in the order success,
    /// user, system, not-found. If success and an exception are both set, only success is sent.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("updateResource_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      // Because success is an int, it needs no null check: once its flag is set it is always
      // written, even when 0.
      if (this.__isset.success) {
        field.Name = "success";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 0;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(success);
        oprot.WriteFieldEnd();
      }
      else if (this.__isset.userException) {
        // A set flag with a null exception writes nothing, and the chain does not fall through to
        // later exceptions, leaving only the stop marker.
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      else if (this.__isset.systemException) {
        if (systemException != null) {
          field.Name = "systemException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          systemException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      else if (this.__isset.notFoundException) {
        if (notFoundException != null) {
          field.Name = "notFoundException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          notFoundException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      // Closes the struct whether or not a field was written, so an empty reply still decodes
      // cleanly.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every slot regardless of the flags. An unset success shows as 0, and null exceptions
    /// show as "&lt;null&gt;".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("updateResource_result(");
      __sb.Append("success: ");
      __sb.Append(success);
      __sb.Append(",userException: ");
      __sb.Append(this.userException== null ? "<null>" : this.userException.ToString());
      __sb.Append(",systemException: ");
      __sb.Append(this.systemException== null ? "<null>" : this.systemException.ToString());
      __sb.Append(",notFoundException: ");
      __sb.Append(this.notFoundException== null ? "<null>" : this.notFoundException.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Request fields for fetching resource data: a token and a guid, both strings, as fields 1 and
  /// 2.
  /// </summary>
  [Serializable]
  public class getResourceData_args : TBase
  {
    private string authenticationToken;
    private string guid;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
      public bool guid;
    }

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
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


    /// <summary>
    /// Leaves both fields null and both flags false; nothing is written until a property is
    /// assigned.
    /// </summary>
    public getResourceData_args() {
    }


    /// <summary>
    /// Decodes fields 1 and 2 as strings, skipping any other ID or type until the stop marker.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The guid is accepted only as a string type; a mistyped field is skipped and the guid
            // flag stays false.
            if (field.Type == Thrift.Protocol.TType.String) {
              guid = iprot.ReadString();
              __isset.guid = true;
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

    /// <summary>
    /// Sends each of the two strings only when it is set and non-null, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getResourceData_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      if (guid != null && __isset.guid) {
        field.Name = "guid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(guid);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both strings are appended directly, so a null one leaves an empty spot after its label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("getResourceData_args(");
      __sb.Append("authenticationToken: ");
      __sb.Append(this.authenticationToken);
      __sb.Append(",guid: ");
      __sb.Append(this.guid);
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Reply for a resource-data request: raw bytes on success, or one of three exceptions.
  /// </summary>
  [Serializable]
  public class getResourceData_result : TBase
  {
    /// <summary>
    /// Kept as a byte array reference; the setter stores the caller's array object, not a copy.
    /// </summary>
    private byte[] success;
    private Evernote.EDAM.Error.EDAMUserException userException;
    private Evernote.EDAM.Error.EDAMSystemException systemException;
    private Evernote.EDAM.Error.EDAMNotFoundException notFoundException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
      public bool systemException;
      public bool notFoundException;
    }

    public byte[] Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    public Evernote.EDAM.Error.EDAMSystemException SystemException
    {
      get
      {
        return systemException;
      }
      set
      {
        __isset.systemException = true;
        this.systemException = value;
      }
    }

    public Evernote.EDAM.Error.EDAMNotFoundException NotFoundException
    {
      get
      {
        return notFoundException;
      }
      set
      {
        __isset.notFoundException = true;
        this.notFoundException = value;
      }
    }


    public getResourceData_result() {
    }


    /// <summary>
    /// Reads field 0 as binary and fields 1 to 3 as exception structs; all other fields are
    /// skipped.
    /// </summary>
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
          case 0:
            // Thrift binary travels under the String wire type, so the type check is String while
            // the value is read with ReadBinary.
            if (field.Type == Thrift.Protocol.TType.String) {
              success = iprot.ReadBinary();
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              systemException = new Evernote.EDAM.Error.EDAMSystemException();
              systemException.Read(iprot);
              __isset.systemException = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              notFoundException = new Evernote.EDAM.Error.EDAMNotFoundException();
              notFoundException.Read(iprot);
              __isset.notFoundException = true;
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

    /// <summary>
    /// Same single-field priority as the other results, but success also needs a non-null array to
    /// be written.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getResourceData_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.success) {
        // A success flag with a null array writes no field at all, and the exceptions are not
        // considered, since the else-if already took the success branch.
        if (success != null) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          // Written with WriteBinary under the String wire type, mirroring how Read accepts it.
          oprot.WriteBinary(success);
          oprot.WriteFieldEnd();
        }
      }
      else if (this.__isset.userException) {
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      else if (this.__isset.systemException) {
        if (systemException != null) {
          field.Name = "systemException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          systemException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      else if (this.__isset.notFoundException) {
        if (notFoundException != null) {
          field.Name = "notFoundException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          notFoundException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("getResourceData_result(");
      __sb.Append("success: ");
      // StringBuilder.Append with a byte array uses its ToString, which gives the type name
      // (System.Byte[]) rather than the bytes. A null array appends nothing.
      __sb.Append(success);
      __sb.Append(",userException: ");
      __sb.Append(this.userException== null ? "<null>" : this.userException.ToString());
      __sb.Append(",systemException: ");
      __sb.Append(this.systemException== null ? "<null>" : this.systemException.ToString());
      __sb.Append(",notFoundException: ");
      __sb.Append(this.notFoundException== null ? "<null>" : this.notFoundException.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Request for looking up a resource by note guid and content hash, plus three bool options in
  /// fields 4 to 6 that are sent only when set.
  /// </summary>
  [Serializable]
  public class getResourceByHash_args : TBase
  {
    private string authenticationToken;
    private string noteGuid;
    /// <summary>
    /// Hash bytes sent as binary in field 3; the reference is stored as given.
    /// </summary>
    private byte[] contentHash;
    /// <summary>
    /// The bools default to false, and unset is distinguished from false only by their Isset flags.
    /// </summary>
    private bool withData;
    private bool withRecognition;
    private bool withAlternateData;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
      public bool noteGuid;
      public bool contentHash;
      public bool withData;
      public bool withRecognition;
      public bool withAlternateData;
    }

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
    }

    public string NoteGuid
    {
      get
      {
        return noteGuid;
      }
      set
      {
        __isset.noteGuid = true;
        this.noteGuid = value;
      }
    }

    public byte[] ContentHash
    {
      get
      {
        return contentHash;
      }
      set
      {
        __isset.contentHash = true;
        this.contentHash = value;
      }
    }

    public bool WithData
    {
      get
      {
        return withData;
      }
      set
      {
        __isset.withData = true;
        this.withData = value;
      }
    }

    public bool WithRecognition
    {
      get
      {
        return withRecognition;
      }
      set
      {
        __isset.withRecognition = true;
        this.withRecognition = value;
      }
    }

    public bool WithAlternateData
    {
      get
      {
        return withAlternateData;
      }
      set
      {
        __isset.withAlternateData = true;
        this.withAlternateData = value;
      }
    }


    public getResourceByHash_args() {
    }


    /// <summary>
    /// Decodes six fields by ID: three string-typed (one of them binary) and three bools. Type
    /// mismatches and unknown IDs are skipped.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              noteGuid = iprot.ReadString();
              __isset.noteGuid = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // The hash uses the String wire type but is read as binary, so its bytes are not
            // decoded as text.
            if (field.Type == Thrift.Protocol.TType.String) {
              contentHash = iprot.ReadBinary();
              __isset.contentHash = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Bool fields are accepted only with the Bool wire type; a mismatch leaves the default
            // false with the flag unset.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              withData = iprot.ReadBool();
              __isset.withData = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              withRecognition = iprot.ReadBool();
              __isset.withRecognition = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              withAlternateData = iprot.ReadBool();
              __isset.withAlternateData = true;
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

    /// <summary>
    /// Writes the three reference fields when set and non-null, then each bool whose flag is set,
    /// all in ID order, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getResourceByHash_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      if (noteGuid != null && __isset.noteGuid) {
        field.Name = "noteGuid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(noteGuid);
        oprot.WriteFieldEnd();
      }
      // The content hash is written as binary under the String type, matching case 3 in Read.
      if (contentHash != null && __isset.contentHash) {
        field.Name = "contentHash";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(contentHash);
        oprot.WriteFieldEnd();
      }
      // A bool has no null state, so only the flag decides. For example, setting WithData = false
      // still sends field 4 as false, while never setting it omits field 4.
      if (__isset.withData) {
        field.Name = "withData";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(withData);
        oprot.WriteFieldEnd();
      }
      if (__isset.withRecognition) {
        field.Name = "withRecognition";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(withRecognition);
        oprot.WriteFieldEnd();
      }
      if (__isset.withAlternateData) {
        field.Name = "withAlternateData";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(withAlternateData);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("getResourceByHash_args(");
      __sb.Append("authenticationToken: ");
      __sb.Append(this.authenticationToken);
      __sb.Append(",noteGuid: ");
      __sb.Append(this.noteGuid);
      __sb.Append(",contentHash: ");
      // The byte array prints as its type name, or as nothing when null, not as hash bytes.
      __sb.Append(this.contentHash);
      __sb.Append(",withData: ");
      __sb.Append(this.withData);
      __sb.Append(",withRecognition: ");
      __sb.Append(this.withRecognition);
      __sb.Append(",withAlternateData: ");
      __sb.Append(this.withAlternateData);
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Reply for a hash lookup: a Resource struct on success, or one of three exceptions.
  /// </summary>
  [Serializable]
  public class getResourceByHash_result : TBase
  {
    private Evernote.EDAM.Type.Resource success;
    private Evernote.EDAM.Error.EDAMUserException userException;
    private Evernote.EDAM.Error.EDAMSystemException systemException;
    private Evernote.EDAM.Error.EDAMNotFoundException notFoundException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
      public bool systemException;
      public bool notFoundException;
    }

    public Evernote.EDAM.Type.Resource Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    public Evernote.EDAM.Error.EDAMSystemException SystemException
    {
      get
      {
        return systemException;
      }
      set
      {
        __isset.systemException = true;
        this.systemException = value;
      }
    }

    public Evernote.EDAM.Error.EDAMNotFoundException NotFoundException
    {
      get
      {
        return notFoundException;
      }
      set
      {
        __isset.notFoundException = true;
        this.notFoundException = value;
      }
    }


    public getResourceByHash_result() {
    }


    /// <summary>
    /// Reads a Resource struct from field 0 and exceptions from fields 1 to 3, skipping anything
    /// else.
    /// </summary>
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
          // Success must be a nested struct; a fresh Resource decodes itself from the stream.
          case 0:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              success = new Evernote.EDAM.Type.Resource();
              success.Read(iprot);
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              systemException = new Evernote.EDAM.Error.EDAMSystemException();
              systemException.Read(iprot);
              __isset.systemException = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              notFoundException = new Evernote.EDAM.Error.EDAMNotFoundException();
              notFoundException.Read(iprot);
              __isset.notFoundException = true;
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

    /// <summary>
    /// Sends only the first set field in priority order, skipping it if null, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getResourceByHash_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      // A success flag with a null Resource produces an empty reply rather than falling back to
      // any exception that was also set.
      if (this.__isset.success) {
        if (success != null) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          success.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      else if (this.__isset.userException) {
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      else if (this.__isset.systemException) {
        if (systemException != null) {
          field.Name = "systemException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          systemException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      else if (this.__isset.notFoundException) {
        if (notFoundException != null) {
          field.Name = "notFoundException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          notFoundException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Formats all four slots, using "&lt;null&gt;" for each missing object and the object's own
    /// ToString otherwise.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("getResourceByHash_result(");
      __sb.Append("success: ");
      __sb.Append(this.success== null ? "<null>" : this.success.ToString());
      __sb.Append(",userException: ");
      __sb.Append(this.userException== null ? "<null>" : this.userException.ToString());
      __sb.Append(",systemException: ");
      __sb.Append(this.systemException== null ? "<null>" : this.systemException.ToString());
      __sb.Append(",notFoundException: ");
      __sb.Append(this.notFoundException== null ? "<null>" : this.notFoundException.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Request for a resource's recognition data: a token and a guid, both strings, as fields 1 and
  /// 2.
  /// </summary>
  [Serializable]
  public class getResourceRecognition_args : TBase
  {
    private string authenticationToken;
    private string guid;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
      public bool guid;
    }

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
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


    /// <summary>
    /// Leaves both strings null and their flags false.
    /// </summary>
    public getResourceRecognition_args() {
    }


    /// <summary>
    /// Accepts only string-typed fields 1 and 2; any other field is skipped until the stop marker.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              guid = iprot.ReadString();
              __isset.guid = true;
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

    /// <summary>
    /// Writes each string only when set and non-null, so a fresh instance yields an empty struct.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getResourceRecognition_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      if (guid != null && __isset.guid) {
        field.Name = "guid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(guid);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows both strings directly; a null one appears as nothing after its label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("getResourceRecognition_args(");
      __sb.Append("authenticationToken: ");
      __sb.Append(this.authenticationToken);
      __sb.Append(",guid: ");
      __sb.Append(this.guid);
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [Serializable]
  public partial class getResourceRecognition_result : TBase
  {
    /// <summary>
    /// Raw recognition bytes returned on success, read with ReadBinary from field 0.
    /// </summary>
    private byte[] success;
    private Evernote.EDAM.Error.EDAMUserException userException;
    private Evernote.EDAM.Error.EDAMSystemException systemException;
    private Evernote.EDAM.Error.EDAMNotFoundException notFoundException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
      public bool systemException;
      public bool notFoundException;
    }

    public byte[] Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    public Evernote.EDAM.Error.EDAMSystemException SystemException
    {
      get
      {
        return systemException;
      }
      set
      {
        __isset.systemException = true;
        this.systemException = value;
      }
    }

    public Evernote.EDAM.Error.EDAMNotFoundException NotFoundException
    {
      get
      {
        return notFoundException;
      }
      set
      {
        __isset.notFoundException = true;
        this.notFoundException = value;
      }
    }


    /// <summary>
    /// All four slots start null with their flags false.
    /// </summary>
    public getResourceRecognition_result() {
    }


    /// <summary>
    /// Same decoding as getResourceData_result: binary success in field 0 and exceptions in fields
    /// 1 to 3.
    /// </summary>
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
          case 0:
            // The binary payload arrives under the String wire type; any other type is skipped and
            // success stays unset.
            if (field.Type == Thrift.Protocol.TType.String) {
              success = iprot.ReadBinary();
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              systemException = new Evernote.EDAM.Error.EDAMSystemException();
              systemException.Read(iprot);
              __isset.systemException = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              notFoundException = new Evernote.EDAM.Error.EDAMNotFoundException();
              notFoundException.Read(iprot);
              __isset.notFoundException = true;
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

    /// <summary>
    /// Writes the first set field in the order success, user, system, not-found, omitting it if
    /// null, then always the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getResourceRecognition_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.success) {
        if (success != null) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(success);
          oprot.WriteFieldEnd();
        }
      }
      else if (this.__isset.userException) {
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      else if (this.__isset.systemException) {
        if (systemException != null) {
          field.Name = "systemException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          systemException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      else if (this.__isset.notFoundException) {
        if (notFoundException != null) {
          field.Name = "notFoundException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          notFoundException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Request for the notebook list; the token in field 1 is its only argument.
  /// </summary>
  [Serializable]
  public class listNotebooks_args : TBase
  {
    private string authenticationToken;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
    }

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
    }

    /// <summary>
    /// Reads only field 1, as a string. Everything else up to the stop marker is skipped.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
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

    /// <summary>
    /// Writes the token if it is set and non-null, then the stop marker, so an unassigned token
    /// produces an empty struct.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("listNotebooks_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Reply for listNotebooks: a list of notebooks in field 0 or a user exception in field 1. No
  /// other exception type has a slot, so other exceptions are skipped on read.
  /// </summary>
  [Serializable]
  public class listNotebooks_result : TBase
  {
    /// <summary>
    /// The decoded list is owned by this result; listNotebooks hands the same List object to its
    /// caller.
    /// </summary>
    private List<Evernote.EDAM.Type.Notebook> success;
    private Evernote.EDAM.Error.EDAMUserException userException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
    }

    public List<Evernote.EDAM.Type.Notebook> Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    /// <summary>
    /// Decodes field 0 as a list of Notebook structs and field 1 as a user exception; other fields
    /// are skipped.
    /// </summary>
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
          case 0:
            // Field 0 must be a list; any other wire type is skipped and leaves success unset,
            // which makes listNotebooks throw MissingResult.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so a repeated field 0 keeps only the last
                // list read.
                success = new List<Evernote.EDAM.Type.Notebook>();
                // The list header gives the element count. The elements are read as structs
                // without checking the element type in the header.
                TList _list = iprot.ReadListBegin();
                // Reads exactly Count elements, each into its own new Notebook. A count of 0 gives
                // an empty but set list.
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  Evernote.EDAM.Type.Notebook _elem = new Evernote.EDAM.Type.Notebook();
                  _elem.Read(iprot);
                  success.Add(_elem);
                }
                // Consumes the list end so the following ReadFieldEnd lines up with the field
                // boundary.
                iprot.ReadListEnd();
              }
              // The flag is set only after every element has been read, so a failure partway
              // through throws before success counts as set.
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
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

    /// <summary>
    /// Writes the list when its flag is set and it is non-null; otherwise it writes the user
    /// exception if that is set; then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("listNotebooks_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.success) {
        if (success != null) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          {
            // The header declares Struct elements and the list's Count at the moment of writing,
            // so the list must not change while it is being written.
            oprot.WriteListBegin(new TList(Thrift.Protocol.TType.Struct, success.Count));
            foreach (Evernote.EDAM.Type.Notebook _iter in success)
            {
              // Each notebook writes itself in list order; the same order is rebuilt on read.
              _iter.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
      }
      else if (this.__isset.userException) {
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Request to create a notebook: the token as field 1 and the Notebook struct as field 2.
  /// </summary>
  [Serializable]
  public class createNotebook_args : TBase
  {
    private string authenticationToken;
    private Evernote.EDAM.Type.Notebook notebook;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
      public bool notebook;
    }

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
    }

    public Evernote.EDAM.Type.Notebook Notebook
    {
      get
      {
        return notebook;
      }
      set
      {
        __isset.notebook = true;
        this.notebook = value;
      }
    }

    /// <summary>
    /// Reads a string token and a nested Notebook, creating a fresh Notebook for field 2 and
    /// skipping anything else.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              notebook = new Evernote.EDAM.Type.Notebook();
              notebook.Read(iprot);
              __isset.notebook = true;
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

    /// <summary>
    /// Sends each field only when set and non-null, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("createNotebook_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      if (notebook != null && __isset.notebook) {
        field.Name = "notebook";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        notebook.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Reply for createNotebook: the created Notebook in field 0 or a user exception in field 1.
  /// </summary>
  [Serializable]
  public class createNotebook_result : TBase
  {
    private Evernote.EDAM.Type.Notebook success;
    private Evernote.EDAM.Error.EDAMUserException userException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
    }

    public Evernote.EDAM.Type.Notebook Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    /// <summary>
    /// Decodes field 0 into a new Notebook and field 1 into a new user exception; mismatched types
    /// and other IDs are skipped.
    /// </summary>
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
          case 0:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              success = new Evernote.EDAM.Type.Notebook();
              success.Read(iprot);
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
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

    /// <summary>
    /// Writes success if it is set and non-null, else the user exception if it is set and non-null,
    /// then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("createNotebook_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.success) {
        if (success != null) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          success.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      else if (this.__isset.userException) {
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Request for a filtered, paged note search: token, NoteFilter, start offset and maximum count,
  /// as fields 1 to 4.
  /// </summary>
  [Serializable]
  public class findNotes_args : TBase
  {
    private string authenticationToken;
    private Evernote.EDAM.NoteStore.NoteFilter filter;
    /// <summary>
    /// Plain ints whose "sent or not" state lives only in the Isset flags, so 0 is a real value
    /// once set.
    /// </summary>
    private int offset;
    private int maxNotes;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
      public bool filter;
      public bool offset;
      public bool maxNotes;
    }

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
    }

    public Evernote.EDAM.NoteStore.NoteFilter Filter
    {
      get
      {
        return filter;
      }
      set
      {
        __isset.filter = true;
        this.filter = value;
      }
    }

    public int Offset
    {
      get
      {
        return offset;
      }
      set
      {
        __isset.offset = true;
        this.offset = value;
      }
    }

    public int MaxNotes
    {
      get
      {
        return maxNotes;
      }
      set
      {
        __isset.maxNotes = true;
        this.maxNotes = value;
      }
    }

    /// <summary>
    /// Decodes token and filter by type as string and struct, and offset and maxNotes as I32,
    /// skipping everything else.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              filter = new Evernote.EDAM.NoteStore.NoteFilter();
              filter.Read(iprot);
              __isset.filter = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Offset and maxNotes require the I32 wire type; another type is skipped and the field
            // keeps its default 0 with its flag false.
            if (field.Type == Thrift.Protocol.TType.I32) {
              offset = iprot.ReadI32();
              __isset.offset = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              maxNotes = iprot.ReadI32();
              __isset.maxNotes = true;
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

    /// <summary>
    /// Writes the reference fields when set and non-null and the ints whenever their flags are set,
    /// in ID order, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("findNotes_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      if (filter != null && __isset.filter) {
        field.Name = "filter";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        filter.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // No null check applies to an int. For example, findNotes always sets both ints, so a call
      // with offset 0 and maxNotes 0 still writes fields 3 and 4 as 0.
      if (__isset.offset) {
        field.Name = "offset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(offset);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxNotes) {
        field.Name = "maxNotes";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(maxNotes);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Reply for findNotes: a NoteList in field 0 or a user exception in field 1.
  /// </summary>
  [Serializable]
  public class findNotes_result : TBase
  {
    private Evernote.EDAM.NoteStore.NoteList success;
    private Evernote.EDAM.Error.EDAMUserException userException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
    }

    public Evernote.EDAM.NoteStore.NoteList Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    /// <summary>
    /// Decodes field 0 into a new NoteList and field 1 into a new user exception, skipping other
    /// fields until the stop marker.
    /// </summary>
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
          case 0:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              success = new Evernote.EDAM.NoteStore.NoteList();
              success.Read(iprot);
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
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

    /// <summary>
    /// Sends at most one of the two fields, preferring success, and skips either one when it is
    /// null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("findNotes_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.success) {
        if (success != null) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          success.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      else if (this.__isset.userException) {
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Request to create a note: the token and a Note struct as fields 1 and 2.
  /// </summary>
  [Serializable]
  public class createNote_args : TBase
  {
    private string authenticationToken;
    private Evernote.EDAM.Type.Note note;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
      public bool note;
    }

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
    }

    public Evernote.EDAM.Type.Note Note
    {
      get
      {
        return note;
      }
      set
      {
        __isset.note = true;
        this.note = value;
      }
    }

    /// <summary>
    /// Reads the token as a string and the note as a fresh nested Note; other IDs or types are
    /// skipped.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              note = new Evernote.EDAM.Type.Note();
              note.Read(iprot);
              __isset.note = true;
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

    /// <summary>
    /// Omits any field that is unset or null, then writes the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("createNote_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      if (note != null && __isset.note) {
        field.Name = "note";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        note.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Reply for createNote: the created Note in field 0 or a user exception in field 1.
  /// </summary>
  [Serializable]
  public class createNote_result : TBase
  {
    private Evernote.EDAM.Type.Note success;
    private Evernote.EDAM.Error.EDAMUserException userException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
    }

    public Evernote.EDAM.Type.Note Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    /// <summary>
    /// Fills success or userException from fields 0 and 1, each into a fresh instance, and sets the
    /// matching flag.
    /// </summary>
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
          case 0:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              success = new Evernote.EDAM.Type.Note();
              success.Read(iprot);
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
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

    /// <summary>
    /// Writes the note if it is set and non-null, else the user exception if it is set and
    /// non-null, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("createNote_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.success) {
        if (success != null) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          success.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      else if (this.__isset.userException) {
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Request to update a note. Same layout as createNote_args, but under its own struct name.
  /// </summary>
  [Serializable]
  public class updateNote_args : TBase
  {
    private string authenticationToken;
    private Evernote.EDAM.Type.Note note;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
      public bool note;
    }

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
    }

    public Evernote.EDAM.Type.Note Note
    {
      get
      {
        return note;
      }
      set
      {
        __isset.note = true;
        this.note = value;
      }
    }

    /// <summary>
    /// Decodes a string token and a nested Note by ID and skips everything else until the stop
    /// marker.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              note = new Evernote.EDAM.Type.Note();
              note.Read(iprot);
              __isset.note = true;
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

    /// <summary>
    /// Sends the token and note only when each is set and non-null, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("updateNote_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      if (note != null && __isset.note) {
        field.Name = "note";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        note.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Reply for updateNote: the updated Note in field 0 or a user exception in field 1.
  /// </summary>
  [Serializable]
  public class updateNote_result : TBase
  {
    private Evernote.EDAM.Type.Note success;
    private Evernote.EDAM.Error.EDAMUserException userException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
    }

    public Evernote.EDAM.Type.Note Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    /// <summary>
    /// Reads the two possible fields into fresh objects and sets their flags; other fields are
    /// skipped.
    /// </summary>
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
          case 0:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              success = new Evernote.EDAM.Type.Note();
              success.Read(iprot);
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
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

    /// <summary>
    /// Emits success in preference to the exception, leaving out either one when its value is null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("updateNote_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.success) {
        if (success != null) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          success.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      else if (this.__isset.userException) {
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Request for the account's sync state; the token in field 1 is the only argument.
  /// </summary>
  [Serializable]
  public class getSyncState_args : TBase
  {
    private string authenticationToken;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool authenticationToken;
    }

    public string AuthenticationToken
    {
      get
      {
        return authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this.authenticationToken = value;
      }
    }

    /// <summary>
    /// Accepts only a string-typed field 1 and skips all others.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              authenticationToken = iprot.ReadString();
              __isset.authenticationToken = true;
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

    /// <summary>
    /// Writes the token if it is set and non-null, then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getSyncState_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (authenticationToken != null && __isset.authenticationToken) {
        field.Name = "authenticationToken";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(authenticationToken);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Reply for getSyncState: a SyncState in field 0 or a user exception in field 1.
  /// </summary>
  [Serializable]
  public class getSyncState_result : TBase
  {
    private Evernote.EDAM.NoteStore.SyncState success;
    private Evernote.EDAM.Error.EDAMUserException userException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
    }

    public Evernote.EDAM.NoteStore.SyncState Success
    {
      get
      {
        return success;
      }
      set
      {
        __isset.success = true;
        this.success = value;
      }
    }

    public Evernote.EDAM.Error.EDAMUserException UserException
    {
      get
      {
        return userException;
      }
      set
      {
        __isset.userException = true;
        this.userException = value;
      }
    }

    /// <summary>
    /// Decodes field 0 into a new SyncState and field 1 into a new user exception, skipping other
    /// IDs and types.
    /// </summary>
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
          case 0:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              success = new Evernote.EDAM.NoteStore.SyncState();
              success.Read(iprot);
              __isset.success = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              userException = new Evernote.EDAM.Error.EDAMUserException();
              userException.Read(iprot);
              __isset.userException = true;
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

    /// <summary>
    /// Writes the SyncState if it is set and non-null, else the user exception under the same rule,
    /// then the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getSyncState_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.success) {
        if (success != null) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          success.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      else if (this.__isset.userException) {
        if (userException != null) {
          field.Name = "userException";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          userException.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } 
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }

  }

}
