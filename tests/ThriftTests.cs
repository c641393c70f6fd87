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
        Assert.Equal(new byte[] { 0, 0, 1, 0x2C }, sent.ToArray().Take(4));
        Assert.Equal(body, sent.ToArray().Skip(4).Take(300));

        TTransport reader = new TFramedTransport(new TStreamTransport(new MemoryStream(sent.ToArray()), null));
        byte[] got = new byte[302];
        Assert.Equal(300, reader.Read(got, 0, 302));
        reader.ReadAll(got, 300, 2);
        Assert.Equal(body.Concat(body.Take(2)), got);
    }

    [Fact]
    public void FramedTransportRefusesANegativeFrameSize()
    {
        TTransport reader = new TFramedTransport(new TStreamTransport(new MemoryStream(new byte[] { 0x80, 0, 0, 1, 9 }), null));
        Assert.Throws<TTransportException>(() => reader.Read(new byte[1], 0, 1));
    }

    static T RoundTrip<T>(TBase value) where T : TBase, new()
    {
        MemoryStream stream = new MemoryStream();
        value.Write(new TBinaryProtocol(new TStreamTransport(null, stream)));
        T back = new T();
        back.Read(new TBinaryProtocol(new TStreamTransport(new MemoryStream(stream.ToArray()), null)));
        return back;
    }

    [Fact]
    public void ResourceMessagesKeepTheirValuesAndIssetFlags()
    {
        Resource resource = new Resource();
        resource.Mime = "image/png";
        resource.Data = new Data();
        resource.Data.Body = new byte[] { 1, 2, 3 };
        NoteStore.updateResource_args update = new NoteStore.updateResource_args();
        update.AuthenticationToken = "token";
        update.Resource = resource;
        update = RoundTrip<NoteStore.updateResource_args>(update);
        Assert.Equal("token", update.AuthenticationToken);
        Assert.Equal("image/png", update.Resource.Mime);
        Assert.Equal(new byte[] { 1, 2, 3 }, update.Resource.Data.Body);
        Assert.False(update.Resource.Data.__isset.size);

        NoteStore.getResourceByHash_args byHash = new NoteStore.getResourceByHash_args();
        byHash.NoteGuid = "note";
        byHash.ContentHash = new byte[] { 0xff, 0 };
        byHash.WithData = false;
        byHash.WithRecognition = true;
        byHash = RoundTrip<NoteStore.getResourceByHash_args>(byHash);
        Assert.Equal(new byte[] { 0xff, 0 }, byHash.ContentHash);
        Assert.True(byHash.__isset.withData);
        Assert.False(byHash.WithData);
        Assert.True(byHash.WithRecognition);
        Assert.False(byHash.__isset.withAlternateData);
        Assert.False(byHash.__isset.authenticationToken);

        NoteStore.getResourceData_args data = new NoteStore.getResourceData_args();
        data.Guid = "res";
        Assert.Equal("res", RoundTrip<NoteStore.getResourceData_args>(data).Guid);
        NoteStore.getResourceRecognition_args recognitionArgs = new NoteStore.getResourceRecognition_args();
        recognitionArgs.AuthenticationToken = "token";
        Assert.Equal("token", RoundTrip<NoteStore.getResourceRecognition_args>(recognitionArgs).AuthenticationToken);
    }

    [Fact]
    public void ResourceResultsWriteTheFirstOutcomeSetOnly()
    {
        NoteStore.updateResource_result update = new NoteStore.updateResource_result();
        update.Success = 0;
        update.UserException = new EDAMUserException();
        update = RoundTrip<NoteStore.updateResource_result>(update);
        Assert.True(update.__isset.success);
        Assert.False(update.__isset.userException);

        EDAMUserException error = new EDAMUserException();
        error.ErrorCode = EDAMErrorCode.PERMISSION_DENIED;
        NoteStore.getResourceData_result data = new NoteStore.getResourceData_result();
        data.UserException = error;
        Assert.Equal(EDAMErrorCode.PERMISSION_DENIED, RoundTrip<NoteStore.getResourceData_result>(data).UserException.ErrorCode);

        NoteStore.getResourceByHash_result byHash = new NoteStore.getResourceByHash_result();
        byHash.NotFoundException = new EDAMNotFoundException();
        Assert.True(RoundTrip<NoteStore.getResourceByHash_result>(byHash).__isset.notFoundException);

        NoteStore.getResourceRecognition_result recognition = new NoteStore.getResourceRecognition_result();
        recognition.Success = new byte[] { 7 };
        recognition = RoundTrip<NoteStore.getResourceRecognition_result>(recognition);
        Assert.Equal(new byte[] { 7 }, recognition.Success);
        Assert.False(recognition.__isset.systemException);
    }
}
