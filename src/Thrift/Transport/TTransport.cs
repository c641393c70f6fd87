/*
 * Base for byte transports: subclasses supply the open state, Read and Write. ReadAll builds
 * exact-length reads on top of Read, which may return fewer bytes than asked for.
 */
namespace Thrift.Transport
{
    public abstract class TTransport
    {
        public abstract bool IsOpen { get; }

        public abstract void Open();

        public abstract void Close();

        public abstract int Read(byte[] buf, int off, int len);

        /// <summary>
        /// Reads until len bytes have come; a transport that has no more throws.
        /// </summary>
        public int ReadAll(byte[] buf, int off, int len)
        {
            int got = 0;
            // Example: for len 10, reads of 4 and then 6 bring got to 4 and then 10, and 10 is
            // returned; a len of 0 returns 0 without reading.
            while (got < len)
            {
                int ret = Read(buf, off + got, len - got);
                if (ret <= 0)
                {
                    throw new TTransportException("Cannot read, remote side has closed");
                }
                got += ret;
            }
            return got;
        }

        public abstract void Write(byte[] buf, int off, int len);

        public virtual void Flush()
        {
        }
    }
}
