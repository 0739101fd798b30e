using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Contenido HTTP comprimido con gzip o deflate (Content-Encoding) a partir de otro contenido,
    /// cuyas cabeceras conserva.
    /// </summary>
    public class CompressedContent : HttpContent
    {
        private readonly HttpContent originalContent;
        private readonly string encodingType;

        public CompressedContent(HttpContent content, string encodingType)
        {
            originalContent = content ?? throw new ArgumentNullException(nameof(content));
            this.encodingType = (encodingType ?? throw new ArgumentNullException(nameof(encodingType))).ToLowerInvariant();
            if (this.encodingType != "gzip" && this.encodingType != "deflate")
                throw new InvalidOperationException($"La codificación '{this.encodingType}' no es gzip ni deflate.");

            foreach (var header in originalContent.Headers)
                Headers.TryAddWithoutValidation(header.Key, header.Value);
            Headers.ContentEncoding.Add(this.encodingType);
        }

        protected override bool TryComputeLength(out long length)
        {
            length = -1;
            return false;
        }

        protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
        {
            Stream compressedStream = encodingType == "gzip"
                ? (Stream)new GZipStream(stream, CompressionMode.Compress, leaveOpen: true)
                : new DeflateStream(stream, CompressionMode.Compress, leaveOpen: true);
            using (compressedStream)
                await originalContent.CopyToAsync(compressedStream).ConfigureAwait(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                originalContent.Dispose();
            base.Dispose(disposing);
        }
    }
}
