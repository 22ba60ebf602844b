using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace App.Services
{
    /// <summary>
    /// Wraps a gzip-compressed stream so that reading this content yields the decompressed bytes.
    /// </summary>
    internal sealed class HttpGZipContent : HttpContent
    {
        /// <summary>
        /// Get Gzip Stream Data
        /// </summary>
        private GZipStream Stream { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deflatedStream"></param>
        public HttpGZipContent(Stream deflatedStream)
        {
            try
            {
                //Asignar un gzip layer
                Stream = new GZipStream(deflatedStream, CompressionMode.Decompress);
                //El tamaño descomprimido no se conoce de antemano
                Headers.ContentLength = null;
            }
            catch (Exception frm)
            {
                App.ManageException(frm);
            }
        }

        /// <summary>
        /// Serializar a Stream
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        protected override Task SerializeToStreamAsync(Stream stream, TransportContext context)
        {
            try
            {
                if (Stream != null)
                {
                    // This reads the decompressed data through to the end, so the content can be
                    // serialized only once.
                    return Stream.CopyToAsync(stream);
                }
            }
            catch (Exception frm)
            {
                App.ManageException(frm);
            }
            return null;
        }

        /// <summary>
        /// Calcular tamaño de la información del stream base
        /// </summary>
        /// <returns></returns>
        protected override bool TryComputeLength(out long length)
        {
            try
            {
                // With no stream, the length reported is 0 and the method still returns true.
                length = Stream?.BaseStream?.Length ?? 0;
                return true;
            }
            catch (Exception frm)
            {
                length = 0;
                App.ManageException(frm);
            }
            return false;
        }

        /// <summary>
        /// Return El espacio reservado para su propio uso
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // GZipStream was created without leaveOpen, so disposing it also disposes the
                // wrapped stream passed to the constructor.
                Stream.Dispose();
                base.Dispose(disposing);
            }
            catch (Exception frm)
            {
                App.ManageException(frm);
            }
        }
    }
}
