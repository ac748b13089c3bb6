/*
 * Writes content by name from a stream, reads it back as text, or loads an EpadInstance from a
 * full URI.
 */
using Synemex.Forms.Epad.Models;

namespace Synemex.Forms.Epad.Contracts
{
  public interface IEpadStorageService
  {
    Task<string?> GetAsync(string name);

    Task<bool> UpsertAsync(string name, Stream stream);

    Task<bool> DeleteAsync(string name);

    Task<EpadInstance?> GetUsingFullPathAsync(string fileUri);
  }
}
