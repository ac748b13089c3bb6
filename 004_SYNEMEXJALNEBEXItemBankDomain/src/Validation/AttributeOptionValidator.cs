/*
 * Validates one attribute option. Its Option text may be empty but must not exceed
 * ValidationConstants.OptionMaxLength characters.
 */
using FluentValidation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class AttributeOptionValidator : AbstractValidator<AttributeOption>
    {
        public AttributeOptionValidator()
        {
            RuleFor(x => x.Option)
                .Length(0, ValidationConstants.OptionMaxLength)
                    .WithMessage(string.Format(ValidationConstants.MaxLengthError, 0, ValidationConstants.OptionMaxLength));
        }
    }
}
