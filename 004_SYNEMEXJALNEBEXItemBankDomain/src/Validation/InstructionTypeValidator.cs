/*
 * Validates an instruction type. Its name is required and limited to 30 characters, a literal
 * bound that does not come from ValidationConstants.NameMaxLength.
 */
using FluentValidation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class InstructionTypeValidator : AbstractValidator<InstructionType>
    {
        public InstructionTypeValidator()
        {
            RuleFor(x => x.Name)
                .NotEmpty().WithMessage(ValidationConstants.RequiredError)
                .Length(1, 30).WithMessage(string.Format(ValidationConstants.MaxLengthError, 1, 30));
        }
    }
}
