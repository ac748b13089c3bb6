/*
 * Validates a tag on an item. The tag is required and at most 50 characters, ItemId must be
 * non-zero, and the linked Item must pass ItemValidator with attribute checks on.
 */
using FluentValidation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class ItemTagValidator : AbstractValidator<ItemTag>
    {
        public const int TagMaxLength = 50;

        public ItemTagValidator()
        {
            RuleFor(x => x.Tag)
                .NotEmpty().WithMessage(ValidationConstants.RequiredError)
                .Length(1, TagMaxLength).WithMessage(string.Format(ValidationConstants.MaxLengthError, 1, TagMaxLength));

            RuleFor(x => x.ItemId).NotEqual(0);

            RuleFor(x => x.Item).SetValidator(new ItemValidator(validateAttributes: true)); // force this to run if the tag API is called
        }
    }
}
