/*
 * Contract for authoring resources looked up by string identifier. Callers can fetch a resource's
 * content as a stream or its metadata as a ResourceResponse, or create a resource from metadata or
 * from a stream.
 */
using Synemex.Forms.Domain.Services;

namespace Synemex.Forms.Domain.Contracts
{
    public interface IAuthoringResourceService
    {
        public Task<Stream> GetResourceStreamByIdAsync(string resourceIdentifier);
        Task<ResourceResponse> GetResourceMetadataById(string resourceIdentifier);

        Task<ResourceResponse> CreateResource(ResourceResponse resrourceResponse);
        Task<ResourceResponse> CreateStreamedResource(Stream fileStream, string fileName, string contentType);
    }
}
