/*
 * Talks to an HTTP resource service at one base URI through an injected HttpClient. It reads
 * resource metadata by id, creates resources from JSON or from a multipart file upload, and
 * downloads a file's bytes. A download takes two requests: first the metadata at base/id to learn
 * FileUri, then a GET of that URI, copied into memory. Errors are logged and rethrown by every
 * method except GetResourceMetadataById, which returns null instead.
 */
using Synemex.Forms.Domain.Contracts;
using Microsoft.Extensions.Logging;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading.Tasks;
using System.IO;

namespace Synemex.Forms.Domain.Services
{
    public class AuthoringResourceService : IAuthoringResourceService
    {
        private readonly ILogger _logger;
        private readonly string _serviceUri;
        private readonly HttpClient _httpClient;

        public AuthoringResourceService(string resourceServiceGetUri, ILogger logger, HttpClient httpClient)
        {
            _logger = logger;
            _serviceUri = resourceServiceGetUri;
            _httpClient = httpClient;
            // Adds TLS 1.1 and 1.2 to the process-wide protocol set without removing what is
            // already there. Because the setting is static, it affects every connection in the
            // process, and later constructions change nothing further.
            ServicePointManager.SecurityProtocol
                |= SecurityProtocolType.Tls11
                | SecurityProtocolType.Tls12;
        }

        public async Task<ResourceResponse> GetResourceMetadataById(string resourceIdentifier)
        {
            try
            {
                _logger.LogInformation($"Retrieving file uri for resource {resourceIdentifier} from service {_serviceUri}");
                var getResourceClient = _httpClient;
                // The id is appended after a slash, so a base of S and an id of abc request S/abc.
                // The status code is not checked here, and whatever body arrives is parsed.
                var response = await getResourceClient.GetAsync(_serviceUri + "/" + resourceIdentifier);
                return await GetResourceResponseAsync(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error retrieving resource uri for id {resourceIdentifier} from resource service {_serviceUri}");
                // Any failure, including a body that is not valid JSON, yields null rather than an
                // exception, so callers must handle null.
                return null;
            }
        }

        public async Task<ResourceResponse> CreateResource(ResourceResponse resource)
        {
            try
            {
                var createResourceClient = _httpClient;

                // The body is the resource serialized with default options, so property names stay
                // in PascalCase, and it is sent as StringContent with that class's default
                // text/plain type.
                var response = await createResourceClient.PostAsync(new Uri(_serviceUri ?? ""), new StringContent(JsonSerializer.Serialize(resource)));
                return await GetResourceResponseAsync(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error posting file to resource service {_serviceUri}");
                throw;
            }
        }

        public async Task<ResourceResponse> CreateStreamedResource(Stream fileStream, string fileName, string contentType)
        {
            try
            {
                // The stream must be seekable: it is rewound so that a stream already read from is
                // sent from its start, and a stream that cannot seek throws here.
                fileStream.Position = 0;

                var req = new HttpRequestMessage(HttpMethod.Post, new Uri(_serviceUri ?? ""));
                var boundary = Guid.NewGuid().ToString();
                req.Headers.TryAddWithoutValidation("Content-Type", "multipart/form-data; boundary=" + boundary);

                var content = new MultipartFormDataContent(boundary);
                var streamedFileContent = new StreamContent(fileStream);
                // When no content type is given, the file part gets no explicit header, and the
                // contentType field below is sent as an empty string.
                if(!string.IsNullOrEmpty(contentType))
                {
                    streamedFileContent.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                }
                content.Add(streamedFileContent, "file", fileName);
                content.Add(new StringContent(fileName), "name");
                content.Add(new StringContent(contentType ?? ""), "contentType");

                req.Content = content;

                var response = await _httpClient.SendAsync(req);

                // Unlike the metadata calls, a non-success status throws here and goes to the
                // catch block.
                response.EnsureSuccessStatusCode();

                var stringResp = await response.Content.ReadAsStringAsync();

                // Parsed with default options, which match property names case-sensitively, unlike
                // GetResourceResponseAsync.
                return JsonSerializer.Deserialize<ResourceResponse>(stringResp);
            }
            catch (Exception ex)
            {
                _logger.LogError($"Error posting file to resource service {_serviceUri}: {ex.Message}");
                throw;
            }
        }

        public async Task<Stream> GetResourceStreamByIdAsync(string resourceIdentifier)
        {
            string resourceUri;
            try
            {
                _logger.LogInformation($"Retrieving file uri for resource {resourceIdentifier} from service {_serviceUri}");
                var getResourceClient = _httpClient;
                var response = await getResourceClient.GetAsync(_serviceUri + "/" + resourceIdentifier);
                var getResourceResp = await GetResourceResponseAsync(response);
                resourceUri = getResourceResp.FileUri;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error retrieving resource uri for id {resourceIdentifier} from resource service {_serviceUri}");
                throw;
            }

            // A null, empty or whitespace FileUri skips the download, logs an error and returns
            // null.
            if (!string.IsNullOrWhiteSpace(resourceUri))
            {
                try
                {
                    _logger.LogInformation($"Retrieving resource stream for id {resourceIdentifier} at url {resourceUri}");
                    var getResourceFileClient = _httpClient;
                    Stream fileStream = await getResourceFileClient.GetStreamAsync(resourceUri);
                    // The whole download is buffered in memory. After the copy, the stream's
                    // position sits at its end, so a reader must rewind it before reading.
                    var memStream = new MemoryStream();
                    await fileStream.CopyToAsync(memStream);
                    return memStream;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, $"Error retrieving resource file for id {resourceIdentifier} from resource uri {resourceUri}");
                    throw;
                }
            }
            else
            {
                _logger.LogError($"No file uri found for resource with id {resourceIdentifier} from resource service {_serviceUri}");
            }
            return null;
        }

        /// <summary>
        /// Builds fresh options on each call, so property names match regardless of case and a
        /// trailing comma is tolerated.
        /// </summary>
        private static async Task<ResourceResponse> GetResourceResponseAsync(HttpResponseMessage response)
        {
            return JsonSerializer.Deserialize<ResourceResponse>(await response.Content.ReadAsStringAsync(), new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true,
                AllowTrailingCommas = true
            });
        }
    }
}
