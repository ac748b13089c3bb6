/*
 * Validates one item version. Its content link, creation date, creator, creator org and revision
 * id must all be non-empty, and failures use FluentValidation's default messages.
 */
using FluentValidation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class ItemVersionValidator : AbstractValidator<ItemVersion>
    {
        public ItemVersionValidator()
        {
            RuleFor(x => x.ContentLink).NotEmpty();
            RuleFor(x => x.CreatedDate).NotEmpty();
            RuleFor(x => x.CreatorId).NotEmpty();
            RuleFor(x => x.CreatorOrgId).NotEmpty();
            RuleFor(x => x.RevisionId).NotEmpty();
        }
    }
}
