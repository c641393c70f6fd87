/*
 * Wraps one stream for reading and another for writing, and passes reads, writes and Flush
 * straight to them; the service stub and the tests use it over MemoryStreams.
 */
using System.IO;

namespace Thrift.Transport
{
    public class TStreamTransport : TTransport
    {
        protected Stream inputStream;
        protected Stream outputStream;

        public TStreamTransport(Stream inputStream, Stream outputStream)
        {
            this.inputStream = inputStream;
            this.outputStream = outputStream;
        }

        public override bool IsOpen
        {
            get { return true; }
        }

        public override void Open()
        {
        }

        /// <summary>
        /// Read, Write and Flush each use only their own stream, so one side may be null, as in the
        /// tests, as long as Close is not called.
        /// </summary>
        public override void Close()
        {
            inputStream.Close();
            outputStream.Close();
        }

        public override int Read(byte[] buf, int off, int len)
        {
            return inputStream.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len)
        {
            outputStream.Write(buf, off, len);
        }

        public override void Flush()
        {
            outputStream.Flush();
        }
    }
}
