using System;
using System.IO;


namespace Thrift.Transport
{
	/// <summary>
	/// Factory class for creating TTransport instances.
	/// Subclass this factory to build and initialize TTransport instances
	/// with a known subclass.
	/// </summary>
	public class TTransportFactory
	{
		/// <summary>
		/// Return a wrapped instance of the base TTransport.
		/// </summary>
		/// <param name="trans">Transport to be wrapped.</param>
		/// <returns>Wrapped instance of the base TTransport.</returns>
		public virtual TTransport GetTransport(TTransport trans)
		{
			return trans;
		}
	}

    /// <summary>
    /// TFramedTransport - TTransport wrapper that implements a framed
    /// client protocol wrapped around an underlying network transport.
    /// </summary>
    public class TFramedTransport : TTransport
    {
        /// <summary>
        /// Open, Close and IsOpen pass straight through to this wrapped transport. Only reads and
        /// writes are framed.
        /// </summary>
        protected TTransport transport = null;

        /// <summary>
        /// Buffer for output.
        /// </summary>
        protected MemoryStream writeBuffer = new MemoryStream(1024);

        /// <summary>
        /// Buffer for input.
        /// </summary>
        protected MemoryStream readBuffer = null;

        /// <summary>
        /// Factory for creating instances of TFramedTransport using a custom
        /// subclass of TTransport as the underlying transport mechanism.
        /// </summary>
        public class Factory : TTransportFactory
        {
            /// <summary>
            /// Wrap the base transport in a TFramedTransport.
            /// </summary>
            /// <param name="trans">Transport to be wrapped.</param>
            /// <returns>Wrapped instance of the base TTransport.</returns>
            public override TTransport GetTransport(TTransport trans)
            {
                return new TFramedTransport(trans);
            }
        }

        /// <summary>
        /// Create an instance of the TFramedTransport that wraps the underlying
        /// transport specified.
        /// </summary>
        /// <param name="transport">Underlying transport to be wrapped.</param>
        public TFramedTransport(TTransport transport)
        {
            this.transport = transport;
        }

        public override void Open()
        {
            transport.Open();
        }

        public override bool IsOpen
        {
            get
            {
                return transport.IsOpen;
            }
        }

        public override void Close()
        {
            transport.Close();
        }

        /// <summary>
        /// Read the next frame.  
        /// Only called when the current frame is completely consumed.
        /// </summary>
        private void ReadFrame()
        {
            byte[] i32rd = new byte[4];
            transport.ReadAll(i32rd, 0, 4);

            // The frame length arrives as a four-byte big-endian integer. Bytes 00 00 01 00 give
            // 256. A first byte of 0x80 or more sets the sign bit and gives a negative size.
            int size = ((i32rd[0] & 0xff) << 24) |
                       ((i32rd[1] & 0xff) << 16) |
                       ((i32rd[2] & 0xff) << 8) |
                       ((i32rd[3] & 0xff));

            if (size < 0)
            {
                throw new TTransportException("Read a negative frame size (" + size + ")");
            }

            // Grow the frame buffer as data actually arrives rather than
            // allocating the announced size up front.
            MemoryStream frame = new MemoryStream();
            // The chunk is never larger than 32768 bytes. A zero size gives an empty chunk, the
            // loop is skipped and the frame is empty.
            byte[] chunk = new byte[Math.Min(size, 32768)];
            int remaining = size;
            while (remaining > 0)
            {
                int count = Math.Min(remaining, chunk.Length);
                transport.ReadAll(chunk, 0, count);
                frame.Write(chunk, 0, count);
                remaining -= count;
            }
            frame.Position = 0;
            readBuffer = frame;
        }

        public override int Read(byte[] buf, int off, int len)
        {
            // Bytes left in the current frame are returned first. A new frame is read only when
            // the current one yields nothing, so one call never spans two frames. A zero-length
            // frame makes this call return 0.
            if (readBuffer != null)
            {
                int got = readBuffer.Read(buf, off, len);
                if (got > 0)
                    return got;
            }

            // Read another frame of data
            ReadFrame();

            return readBuffer.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len)
        {
            writeBuffer.Write(buf, off, len);
        }

        public override void Flush()
        {
            // GetBuffer returns the whole backing array, which can be longer than the data
            // written, so only the first len bytes are sent as the frame body.
            byte[] buf = writeBuffer.GetBuffer();
            int len = (int)writeBuffer.Length;
            // The buffer is replaced before anything is sent, so a later Write starts a fresh
            // frame even if sending this one throws. The previous capacity is kept to avoid
            // regrowing.
            writeBuffer = new MemoryStream(writeBuffer.Capacity);

            // The length prefix is four bytes, most significant first. For example, a 300-byte
            // body is sent as 00 00 01 2C followed by the 300 bytes.
            byte[] data = new byte[4];
            data[0] = (byte)(0xff & (len >> 24));
            data[1] = (byte)(0xff & (len >> 16));
            data[2] = (byte)(0xff & (len >> 8));
            data[3] = (byte)(0xff & (len));
            transport.Write(data, 0, 4);
            
            
            transport.Write(buf, 0, len);
            transport.Flush();
        }
    }
}
