/*
 * Implements a synchronous client for three remote user-store operations over Thrift:
 * checkVersion, getUser and authenticate. Each public method fills a *_args struct through its
 * setters and hands it, with an empty *_result struct, to Call. Call writes one Call message,
 * flushes it and reads the reply into the result. The method then returns the success value,
 * throws the declared user exception, or throws a MissingResult TApplicationException when neither
 * is present. The args and result classes share one pattern: private members, presence flags set
 * by setters and Read, and Write emitting only flagged members.
 */
using System;
using Thrift;
using Thrift.Protocol;

namespace Evernote.EDAM.UserStore {

  /// <summary>
  /// Groups Client and the per-operation argument and result structs. It has no fields or methods
  /// of its own.
  /// </summary>
  public class UserStore {

  public class Client
  {
    /// <summary>
    /// Both fields refer to the one protocol given to the constructor. A Client therefore handles
    /// one call at a time: Call writes a request and then reads its reply from the same protocol.
    /// </summary>
    protected TProtocol iprot_;
    protected TProtocol oprot_;

    public Client(TProtocol prot)
    {
      iprot_ = prot;
      oprot_ = prot;
    }

    /// <summary>
    /// Returns the server's boolean answer. The result keeps a presence flag, so a reply carrying
    /// false still returns false. A reply with no success field at all, for example an empty
    /// struct, ends in MissingResult.
    /// </summary>
    public bool checkVersion(string clientName, short edamVersionMajor, short edamVersionMinor)
    {
      checkVersion_args args = new checkVersion_args();
      args.ClientName = clientName;
      args.EdamVersionMajor = edamVersionMajor;
      args.EdamVersionMinor = edamVersionMinor;
      checkVersion_result result = new checkVersion_result();
      Call("checkVersion", args, result);
      if (result.__isset.success) {
        return result.Success;
      }
      // Reached when the result came back without its success flag set. This includes a reply
      // whose field 0 had a wire type other than Bool and was skipped.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "checkVersion failed: unknown result");
    }

    /// <summary>
    /// Checks success before userException, so if a reply carried both, the user is returned and
    /// the exception is ignored. A reply with neither, or whose fields had unexpected wire types
    /// and were skipped, raises MissingResult.
    /// </summary>
    public Evernote.EDAM.Type.User getUser(string authenticationToken)
    {
      getUser_args args = new getUser_args();
      args.AuthenticationToken = authenticationToken;
      getUser_result result = new getUser_result();
      Call("getUser", args, result);
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.userException) {
        // The exception object was built by getUser_result.Read from the reply, so it is thrown as
        // received, not wrapped.
        throw result.UserException;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getUser failed: unknown result");
    }

    /// <summary>
    /// Assigns all four strings. Any passed as null are still flagged by the setters, but
    /// authenticate_args.Write leaves them out, so the server receives them as absent. The result
    /// is resolved in the same order as getUser: success, then the user exception, then
    /// MissingResult.
    /// </summary>
    public AuthenticationResult authenticate(string username, string password, string consumerKey, string consumerSecret)
    {
      authenticate_args args = new authenticate_args();
      args.Username = username;
      args.Password = password;
      args.ConsumerKey = consumerKey;
      args.ConsumerSecret = consumerSecret;
      authenticate_result result = new authenticate_result();
      Call("authenticate", args, result);
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.userException) {
        throw result.UserException;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "authenticate failed: unknown result");
    }

    /// <summary>
    /// Sends one Call message and reads the reply into result; an Exception reply is thrown.
    /// </summary>
    private void Call(string name, TBase args, TBase result)
    {
      // The sequence id is always 0 here. Flush follows the message so the request is pushed to
      // the transport before the reply is read.
      oprot_.WriteMessageBegin(new TMessage(name, TMessageType.Call, 0));
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();

      // Only the message type is examined. Any message whose type is not Exception is parsed as
      // this call's result struct.
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        // The exception body is read and ReadMessageEnd is called before throwing. This leaves the
        // protocol positioned after the whole message, so the Client can make its next call.
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      // result.Read fills only the fields it finds. The calling method then checks __isset to
      // choose between the value, the user exception and MissingResult.
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }
  }


  /// <summary>
  /// Request body for checkVersion: the client name as string field 1, and the major and minor
  /// versions as i16 fields 2 and 3.
  /// </summary>
  [Serializable]
  public class checkVersion_args : TBase
  {
    private string clientName;
    private short edamVersionMajor;
    private short edamVersionMinor;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool clientName;
      public bool edamVersionMajor;
      public bool edamVersionMinor;
    }

    public string ClientName
    {
      get
      {
        return clientName;
      }
      set
      {
        __isset.clientName = true;
        this.clientName = value;
      }
    }

    public short EdamVersionMajor
    {
      get
      {
        return edamVersionMajor;
      }
      set
      {
        __isset.edamVersionMajor = true;
        this.edamVersionMajor = value;
      }
    }

    public short EdamVersionMinor
    {
      get
      {
        return edamVersionMinor;
      }
      set
      {
        __isset.edamVersionMinor = true;
        this.edamVersionMinor = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order, and unknown ids are skipped. A body with extra fields
    /// therefore still parses, and the known members are filled.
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
              clientName = iprot.ReadString();
              __isset.clientName = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The version is accepted only as I16. Field 2 sent with any other type is skipped,
            // and its flag stays false.
            if (field.Type == Thrift.Protocol.TType.I16) {
              edamVersionMajor = iprot.ReadI16();
              __isset.edamVersionMajor = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I16) {
              edamVersionMinor = iprot.ReadI16();
              __isset.edamVersionMinor = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for skipped and read fields alike, so each ReadFieldBegin is paired with a
        // ReadFieldEnd. In TBinaryProtocol the end call does nothing.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Builds one field header and reuses it for every member. TField is a struct, so each
    /// WriteFieldBegin receives a copy of its current Name, Type and ID.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("checkVersion_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Strings need both checks because a setter may store null. The two short fields below are
      // value types and need only their flags, so an assigned version of 0 is still written.
      if (clientName != null && __isset.clientName) {
        field.Name = "clientName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(clientName);
        oprot.WriteFieldEnd();
      }
      if (__isset.edamVersionMajor) {
        field.Name = "edamVersionMajor";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(edamVersionMajor);
        oprot.WriteFieldEnd();
      }
      if (__isset.edamVersionMinor) {
        field.Name = "edamVersionMinor";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(edamVersionMinor);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Reply body for checkVersion. The return value travels as field id 0, the id every result class
  /// here uses for success.
  /// </summary>
  [Serializable]
  public class checkVersion_result : TBase
  {
    /// <summary>
    /// A plain bool cannot tell absent from false, so Client.checkVersion tests __isset.success
    /// instead of this value.
    /// </summary>
    private bool success;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
    }

    public bool Success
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
            // TBinaryProtocol reads a bool as one byte, and only a byte equal to 1 gives true.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              success = iprot.ReadBool();
              __isset.success = true;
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
      TStruct struc = new TStruct("checkVersion_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.success) {
        field.Name = "success";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 0;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(success);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Request body for getUser: the authentication token as string field 1.
  /// </summary>
  [Serializable]
  public class getUser_args : TBase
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getUser_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A token that was never set, or was set to null, yields a body holding only the stop
      // marker.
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
  /// Reply body for getUser: a User on success (id 0) or an EDAMUserException (id 1), each a nested
  /// struct.
  /// </summary>
  [Serializable]
  public class getUser_result : TBase
  {
    private Evernote.EDAM.Type.User success;
    private Evernote.EDAM.Error.EDAMUserException userException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
    }

    public Evernote.EDAM.Type.User Success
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
              // User.Read consumes fields up to and including its own stop byte, so this loop
              // resumes at the next outer field header.
              success = new Evernote.EDAM.Type.User();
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("getUser_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      // The if/else writes at most one member and prefers success. When success is flagged but
      // null, nothing is written and the userException branch is not tried, which leaves an empty
      // result.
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
  /// Request body for authenticate: username, password, consumer key and consumer secret as string
  /// fields 1 to 4.
  /// </summary>
  [Serializable]
  public class authenticate_args : TBase
  {
    private string username;
    private string password;
    private string consumerKey;
    private string consumerSecret;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool username;
      public bool password;
      public bool consumerKey;
      public bool consumerSecret;
    }

    public string Username
    {
      get
      {
        return username;
      }
      set
      {
        __isset.username = true;
        this.username = value;
      }
    }

    public string Password
    {
      get
      {
        return password;
      }
      set
      {
        __isset.password = true;
        this.password = value;
      }
    }

    public string ConsumerKey
    {
      get
      {
        return consumerKey;
      }
      set
      {
        __isset.consumerKey = true;
        this.consumerKey = value;
      }
    }

    public string ConsumerSecret
    {
      get
      {
        return consumerSecret;
      }
      set
      {
        __isset.consumerSecret = true;
        this.consumerSecret = value;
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
            if (field.Type == Thrift.Protocol.TType.String) {
              username = iprot.ReadString();
              __isset.username = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              password = iprot.ReadString();
              __isset.password = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              consumerKey = iprot.ReadString();
              __isset.consumerKey = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              consumerSecret = iprot.ReadString();
              __isset.consumerSecret = true;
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
      TStruct struc = new TStruct("authenticate_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Each string is sent only if it is set and non-null. For example, with only username and
      // password assigned, the body is fields 1 and 2 followed by the stop marker.
      if (username != null && __isset.username) {
        field.Name = "username";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(username);
        oprot.WriteFieldEnd();
      }
      if (password != null && __isset.password) {
        field.Name = "password";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(password);
        oprot.WriteFieldEnd();
      }
      if (consumerKey != null && __isset.consumerKey) {
        field.Name = "consumerKey";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(consumerKey);
        oprot.WriteFieldEnd();
      }
      if (consumerSecret != null && __isset.consumerSecret) {
        field.Name = "consumerSecret";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(consumerSecret);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

  }


  /// <summary>
  /// Reply body for authenticate: an AuthenticationResult (id 0) or an EDAMUserException (id 1).
  /// </summary>
  [Serializable]
  public class authenticate_result : TBase
  {
    private Evernote.EDAM.UserStore.AuthenticationResult success;
    private Evernote.EDAM.Error.EDAMUserException userException;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool userException;
    }

    public Evernote.EDAM.UserStore.AuthenticationResult Success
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
              // AuthenticationResult.Read discards every field it meets, so a successful reply
              // yields an object with no data. __isset.success is still set, and authenticate
              // returns that object.
              success = new Evernote.EDAM.UserStore.AuthenticationResult();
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("authenticate_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      // Follows the same one-of rule as getUser_result.Write: success is preferred, and a flagged
      // null success writes nothing.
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
