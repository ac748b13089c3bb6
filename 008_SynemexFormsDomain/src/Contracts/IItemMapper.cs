/*
 * Converts sections holding full item models into sections of typed form items.
 */
using Synemex.Forms.Domain.Models;

namespace Synemex.Forms.Domain.Contracts
{
    public interface IItemMapper
    {
        List<FormSection> MapFromFullItems(List<FormSectionWithFullItems> sections);
    }
}
