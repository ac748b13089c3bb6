/*
 * Reads, uploads and deletes text blobs through one BlobServiceClient. Operations that take a bare
 * name first go through GetContainer, which resolves the configured container and creates it if it
 * is missing. GetUsingFullPathAsync instead takes the container and blob from a full blob URI and
 * deserializes the text as JSON into an EpadInstance. A blank name or URI throws an
 * ArgumentException. Storage and parsing failures inside the try blocks are logged and returned as
 * null or false instead of being thrown.
 */
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Specialized;
using Microsoft.Extensions.Logging;
using Synemex.Forms.Epad.Contracts;
using System.Text.Json;
using System.Threading.Tasks;
using System.IO;
using System;
using Synemex.Forms.Epad.Models;

namespace Synemex.Forms.Epad.Azure;


public class BlobEpadStorageService : IEpadStorageService
{
    public BlobEpadStorageService(AzureBlobConfiguration config, ILogger<BlobEpadStorageService> logger, BlobServiceClient blobServiceClient)
    {
        _blobServiceClient = blobServiceClient;
        _defaultAzureconfig = config;
        _logger = logger;
    }

    public async Task<string> GetAsync(string name)
    {
        // Only the argument check throws; a failure after it is turned into a null result.
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentException(nameof(name));
        }

        try
        {
            string text = null;
            // Each call awaits GetContainer, so each read also sends a create-if-not-exists
            // request before the blob is opened.
            BlockBlobClient blockBlob = (await GetContainer()).GetBlockBlobClient(name);
            using (Stream stream = await blockBlob.OpenReadAsync())
            using (StreamReader sr = new StreamReader(stream))
            {
                // The whole blob is read into a single string.
                text = sr.ReadToEnd();
            }

            _logger.LogInformation($"Downloaded text for blob with name {name}");

            return text;
        }
        catch (Exception e)
        {
            // Any exception lands here, including a blob that does not exist, so the caller gets
            // the same null for a missing blob as for a storage error.
            _logger.LogError(e, $"Problem getting text for blob with name {name}");
        }

        return null;
    }

    public async Task<EpadInstance> GetUsingFullPathAsync(string fileUri)
    {
        if (string.IsNullOrWhiteSpace(fileUri))
        {
            throw new ArgumentException(nameof(fileUri));
        }

        // The URI is parsed before the try block, so a malformed URI throws a UriFormatException
        // to the caller instead of returning null.
        BlobUriBuilder uriBuilder = new BlobUriBuilder(new Uri(fileUri));

        try
        {
            string text = null;
            // Uses the container named in the URI, not the configured one, and does not create
            // that container.
            BlockBlobClient blockBlob = _blobServiceClient.GetBlobContainerClient(uriBuilder.BlobContainerName).GetBlockBlobClient(uriBuilder.BlobName);
            using (Stream stream = await blockBlob.OpenReadAsync())
            using (StreamReader sr = new StreamReader(stream))
            {
                text = sr.ReadToEnd();
            }

            _logger.LogInformation($"Downloaded text for blob with name {uriBuilder.BlobName}");

            // Property names match case-insensitively and trailing commas are accepted. Invalid
            // JSON throws a JsonException, which the catch below turns into null.
            return text == null? null: JsonSerializer.Deserialize<EpadInstance>(text, _jsonSerializerOptions);
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"Problem getting text for blob with name {uriBuilder.BlobName}");
        }

        return null;
    }

    public async Task<bool> UpsertAsync(string name, Stream stream)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentException(nameof(name));
        }

        try
        {
            BlockBlobClient blockBlob = (await GetContainer()).GetBlockBlobClient(name);
            // Rewinds so a stream the caller has just written is uploaded from its start. A stream
            // that cannot seek throws here, and the method returns false.
            stream.Position = 0;
            await blockBlob.UploadAsync(stream);
            _logger.LogInformation($"Uploaded blob with name {name}");
            return true;
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"Problem uploading blob with name {name}");
        }

        return false;
    }

    public async Task<bool> DeleteAsync(string name)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentException(nameof(name));
        }

        try
        {
            BlockBlobClient blockBlob = (await GetContainer()).GetBlockBlobClient(name);
            // A blob that is already absent is not an error, so deleting a missing name still
            // returns true.
            await blockBlob.DeleteIfExistsAsync();
            _logger.LogInformation($"Deleted blob with name {name}");
            return true;
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"Problem deleting blob with name {name}");
        }

        return false;
    }

    /// <summary>
    /// Returns the default container and also ensures that it exists
    /// </summary>
    private async Task<BlobContainerClient> GetContainer()
    {
        // Getting the container client makes no request; the next line is the one that contacts
        // storage.
        BlobContainerClient container = _blobServiceClient.GetBlobContainerClient(_defaultAzureconfig.ContainerName);
        // Runs on every named operation, so the container exists before any blob in it is read,
        // written or deleted.
        await container.CreateIfNotExistsAsync();
        return container;
    }

    private readonly BlobServiceClient _blobServiceClient;
    private readonly AzureBlobConfiguration _defaultAzureconfig;
    /// <summary>
    /// Shared by every deserialization in GetUsingFullPathAsync.
    /// </summary>
    private readonly JsonSerializerOptions _jsonSerializerOptions = new JsonSerializerOptions
    {
        PropertyNameCaseInsensitive = true,
        AllowTrailingCommas = true,
    };
    private readonly ILogger _logger;
}
