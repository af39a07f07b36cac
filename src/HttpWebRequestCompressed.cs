/*
 * Wraps an HTTP request so that the body a caller writes is gzip-compressed on its way out. The
 * response comes back through HttpWebResponseDecompressed, which unpacks it. Method, Headers and
 * ContentType pass straight through to the wrapped request.
 */
using System.IO;
using System.Net;
using System.IO.Compression;

namespace EDE2
{
    class HttpWebRequestCompressed : WebRequest
    {
        private HttpWebRequest request;

        /// <summary>
        /// The cast throws InvalidCastException unless the given request is an HttpWebRequest.
        /// </summary>
        public HttpWebRequestCompressed(WebRequest request)
        {
            this.request = (HttpWebRequest)request;
        }

        public override WebResponse GetResponse()
        {
            return new HttpWebResponseDecompressed(request);
        }

        /// <summary>
        /// Bytes written here pass through the compressor. Closing this stream writes the gzip
        /// trailer, so the caller closes it before asking for the response.
        /// </summary>
        public override Stream GetRequestStream()
        {
            return new GZipStream(request.GetRequestStream(), CompressionMode.Compress);
        }

        public override string Method
        {
            get
            {
                return this.request.Method;
            }
            set
            {
                this.request.Method = value;
            }
        }

        public override WebHeaderCollection Headers
        {
            get
            {
                return this.request.Headers;
            }
            set
            {
                this.request.Headers = value;
            }
        }

        public override string ContentType
        {
            get
            {
                return this.request.ContentType.ToString();
            }
            set
            {
                this.request.ContentType = value;
            }
        }
    }
}
