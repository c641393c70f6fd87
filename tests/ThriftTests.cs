/*
 * Checks the framed transport's wire layout and its size check. Also checks that generated EDAM
 * argument and result structs survive a write and a read through TBinaryProtocol over in-memory
 * streams.
 */
using System.IO;
using System.Linq;
using Evernote.EDAM.Error;
using Evernote.EDAM.NoteStore;
using Evernote.EDAM.Type;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

public class ThriftTests
{
    [Fact]
    public void FramedTransportPrefixesEachFrameWithItsBigEndianLength()
    {
        MemoryStream sent = new MemoryStream();
        TTransport framed = new TFramedTransport.Factory().GetTransport(new TStreamTransport(null, sent));
        byte[] body = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
        framed.Write(body, 0, 300);
        framed.Flush();
        framed.Write(body, 0, 2);
        framed.Flush();
        // 300 is 0x12C, so the four-byte big-endian prefix is 0, 0, 1, 0x2C, followed by the 300
        // body bytes.
        Assert.Equal(new byte[] { 0, 0, 1, 0x2C }, sent.ToArray().Take(4));
        Assert.Equal(body, sent.ToArray().Skip(4).Take(300));

        TTransport reader = new TFramedTransport(new TStreamTransport(new MemoryStream(sent.ToArray()), null));
        byte[] got = new byte[302];
        // A read that asks for 302 bytes gets 300, so one read stops at the end of the current
        // frame; ReadAll then takes the 2 bytes of the next frame.
        Assert.Equal(300, reader.Read(got, 0, 302));
        reader.ReadAll(got, 300, 2);
        Assert.Equal(body.Concat(body.Take(2)), got);
    }

    [Fact]
    public void FramedTransportRefusesANegativeFrameSize()
    {
        // The high bit in 0x80 makes the size read as a negative int, which must throw before any
        // byte is returned.
        TTransport reader = new TFramedTransport(new TStreamTransport(new MemoryStream(new byte[] { 0x80, 0, 0, 1, 9 }), null));
        Assert.Throws<TTransportException>(() => reader.Read(new byte[1], 0, 1));
    }

    /// <summary>
    /// Writes value to a buffer and reads those bytes into a fresh T, so only what the write put on
    /// the wire comes back.
    /// </summary>
    static T RoundTrip<T>(TBase value) where T : TBase, new()
    {
        MemoryStream stream = new MemoryStream();
        value.Write(new TBinaryProtocol(new TStreamTransport(null, stream)));
        T back = new T();
        back.Read(new TBinaryProtocol(new TStreamTransport(new MemoryStream(stream.ToArray()), null)));
        return back;
    }

    [Fact]
    public void ResourceArgumentsKeepTheirValuesAndIssetFlags()
    {
        NoteStore.updateResource_args update = new NoteStore.updateResource_args();
        update.AuthenticationToken = "token";
        update.Resource = new Resource();
        update.Resource.Data = new Data();
        update.Resource.Data.Body = new byte[] { 1, 2 };
        update = RoundTrip<NoteStore.updateResource_args>(update);
        Assert.Equal("token", update.AuthenticationToken);
        Assert.Equal(new byte[] { 1, 2 }, update.Resource.Data.Body);
        // Mime was never set, so it is neither written nor marked as set after the read.
        Assert.False(update.Resource.__isset.mime);

        NoteStore.getResourceByHash_args byHash = new NoteStore.getResourceByHash_args();
        byHash.ContentHash = new byte[] { 0xff, 0 };
        byHash.WithData = false;
        byHash = RoundTrip<NoteStore.getResourceByHash_args>(byHash);
        Assert.Equal(new byte[] { 0xff, 0 }, byHash.ContentHash);
        // WithData set to false still counts as set and travels, while the untouched
        // WithRecognition stays unset.
        Assert.True(byHash.__isset.withData);
        Assert.False(byHash.__isset.withRecognition);
    }

    [Fact]
    public void ResourceResultsWriteTheFirstOutcomeSetOnly()
    {
        NoteStore.updateResource_result update = new NoteStore.updateResource_result();
        update.Success = 0;
        update.UserException = new EDAMUserException();
        // With both Success and UserException set, only Success is written, and a Success of 0
        // still counts as set.
        update = RoundTrip<NoteStore.updateResource_result>(update);
        Assert.True(update.__isset.success);
        Assert.False(update.__isset.userException);

        NoteStore.getResourceData_result data = new NoteStore.getResourceData_result();
        data.UserException = new EDAMUserException();
        data.UserException.ErrorCode = EDAMErrorCode.PERMISSION_DENIED;
        Assert.Equal(EDAMErrorCode.PERMISSION_DENIED, RoundTrip<NoteStore.getResourceData_result>(data).UserException.ErrorCode);

        NoteStore.getResourceRecognition_result recognition = new NoteStore.getResourceRecognition_result();
        recognition.Success = new byte[] { 7 };
        Assert.Equal(new byte[] { 7 }, RoundTrip<NoteStore.getResourceRecognition_result>(recognition).Success);
    }
}
