/*
 * Validates an attribute. Creation date, creator and creator org must be non-empty. The name is
 * required and limited to NameMaxLength, the description is limited to DescriptionMaxLength, and
 * each option goes through AttributeOptionValidator.
 */
using FluentValidation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class AttributeValidator : AbstractValidator<Attribute>
    {
        public AttributeValidator()
        {
            RuleFor(x => x.CreatedDate).NotEmpty();
            RuleFor(x => x.CreatorId).NotEmpty();
            RuleFor(x => x.CreatorOrgId).NotEmpty();

            RuleFor(x => x.Name)
                .NotEmpty().WithMessage(ValidationConstants.RequiredError)
                .Length(1, ValidationConstants.NameMaxLength)
                    .WithMessage(string.Format(ValidationConstants.MaxLengthError, 1, ValidationConstants.NameMaxLength));

            RuleFor(x => x.Description)
                .Length(0, ValidationConstants.DescriptionMaxLength)
                    .WithMessage(string.Format(ValidationConstants.MaxLengthError, 0, ValidationConstants.DescriptionMaxLength));

            // Each option is validated separately, so a failure's property name carries the
            // option's index in the Options list.
            RuleForEach(x => x.Options).SetValidator(new AttributeOptionValidator());
        }
    }
}
