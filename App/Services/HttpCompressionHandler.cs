using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace App.Services
{
    /// <summary>
    /// Asks the server for gzip and hands back the reply unpacked through HttpGZipContent, with the
    /// headers of the packed content carried over except the encoding and the length.
    /// </summary>
    public class HttpCompressionHandler : DelegatingHandler
    {
        public HttpCompressionHandler() : base(new HttpClientHandler())
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));

            HttpResponseMessage response = await base.SendAsync(request, cancellationToken);

            if (response?.Content != null && response.Content.Headers.ContentEncoding.Contains("gzip"))
            {
                // The packed body is read in full first, so HttpGZipContent can take its length.
                var packed = new MemoryStream(await response.Content.ReadAsByteArrayAsync());
                var content = new HttpGZipContent(packed);
                foreach (var header in response.Content.Headers)
                {
                    if (header.Key != "Content-Encoding" && header.Key != "Content-Length")
                        content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                content.Headers.ContentLength = null;
                response.Content = content;
            }
            return response;
        }
    }
}
