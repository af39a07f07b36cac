/*
 * Gets the response for a request and hands out its body, decompressed according to the
 * Content-Encoding header. The constructor sends the request at once. An HTTP error that still
 * carries a response is kept rather than thrown, so callers can read the error body like any
 * other.
 */
using System;
using System.IO;
using System.Net;
using System.IO.Compression;

namespace EDE2
{
    class HttpWebResponseDecompressed : WebResponse
    {
        private HttpWebResponse response;

        public HttpWebResponseDecompressed(WebRequest request)
        {
            try
            {
                this.response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                // A timeout, failed name lookup or refused connection carries no response.
                if (e.Response == null)
                    throw;
                // The error response is kept so that GetResponseStream can still read its body,
                // for example on a 500 status.
                this.response = (HttpWebResponse)e.Response;
            }
        }

        public override void Close()
        {
            this.response.Close();
        }

        /// <summary>
        /// A gzip encoding is read through GZipStream, a deflate encoding through DeflateStream,
        /// and anything else raw. The comparison is exact, so a value such as "GZIP" is read raw.
        /// </summary>
        public override Stream GetResponseStream()
        {
            if (this.response.ContentEncoding == "gzip")
            {
                return new GZipStream(this.response.GetResponseStream(), CompressionMode.Decompress);
            }
            else if (this.response.ContentEncoding == "deflate")
            {
                return new DeflateStream(this.response.GetResponseStream(), CompressionMode.Decompress);
            }
            else
            {
                // A 500 response with no matching encoding header is still read as gzip, so its
                // body must be gzip data or reading it fails.
                if (this.response.StatusCode == HttpStatusCode.InternalServerError)
                    return new GZipStream(this.response.GetResponseStream(), CompressionMode.Decompress);
                else
                    return this.response.GetResponseStream();
            }
        }

        public override long ContentLength
        {
            get { return this.response.ContentLength; }
        }

        public override string ContentType
        {
            get { return this.response.ContentType; }
        }

        public override WebHeaderCollection Headers
        {
            get { return this.response.Headers; }
        }

        public override Uri ResponseUri
        {
            get { return this.response.ResponseUri; }
        }
    }
}
