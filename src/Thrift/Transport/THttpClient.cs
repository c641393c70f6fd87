/*
 * Calls must come in the order write, Flush, read. Flush posts everything buffered since the last
 * Flush, starts a fresh buffer and replaces the reply stream, so a read before the first Flush
 * finds an empty stream and returns 0. Every instance shares one static HttpClient. The request
 * body reports its progress through EvernoteLibrary's static window handle.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Valteren;

namespace Thrift.Transport
{
    /// <summary>
    /// Collects what is written and sends it as one HTTP POST on Flush; reads come from the reply.
    /// </summary>
    public class THttpClient : TTransport
    {
        private static readonly HttpClient client = new HttpClient();

        private readonly string url;
        private MemoryStream outputStream = new MemoryStream();
        private Stream inputStream = new MemoryStream();

        public THttpClient(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// Nothing stays connected between requests, so the transport always reports open and Open
        /// has nothing to do.
        /// </summary>
        public override bool IsOpen
        {
            get { return true; }
        }

        public override void Open()
        {
        }

        public override void Close()
        {
            inputStream.Close();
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
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Content = new Body(outputStream.ToArray());
            request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-thrift");
            // The buffer is replaced before sending, so the bytes of a failed request are not sent
            // again with the next message.
            outputStream = new MemoryStream();

            // Send is synchronous and writes the body through Body.SerializeToStream; any status
            // but 200 throws, and the previous reply stream then stays in place.
            HttpResponseMessage response = client.Send(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new TTransportException("HTTP " + (int)response.StatusCode + " from " + url);
            }
            inputStream = response.Content.ReadAsStream();
        }

        /// <summary>
        /// Sends the body in chunks and, while EvernoteLibrary._hWnd is set, reports the bytes
        /// sent so far to that window after each chunk.
        /// </summary>
        private class Body : HttpContent
        {
            private const int ChunkSize = 8192;
            private readonly byte[] body;

            public Body(byte[] body)
            {
                this.body = body;
            }

            /// <summary>
            /// Example: a 20000-byte body goes out as 8192, 8192 and 3616 bytes, reported as 8192,
            /// 16384 and 20000 of 20000, so the last report has sent equal to the total; an empty
            /// body sends nothing and reports nothing.
            /// </summary>
            protected override void SerializeToStream(Stream stream, TransportContext context, CancellationToken cancellationToken)
            {
                int sent = 0;
                while (sent < body.Length)
                {
                    int count = Math.Min(ChunkSize, body.Length - sent);
                    stream.Write(body, sent, count);
                    sent += count;
                    if (EvernoteLibrary._hWnd != IntPtr.Zero)
                    {
                        EvernoteLibrary.SendMessage(EvernoteLibrary._hWnd, EvernoteLibrary._msg, sent, body.Length);
                    }
                }
            }

            protected override Task SerializeToStreamAsync(Stream stream, TransportContext context)
            {
                SerializeToStream(stream, context, CancellationToken.None);
                return Task.CompletedTask;
            }

            /// <summary>
            /// Giving the length up front lets HttpClient send a Content-Length header instead of
            /// using chunked transfer.
            /// </summary>
            protected override bool TryComputeLength(out long length)
            {
                length = body.Length;
                return true;
            }
        }
    }
}
