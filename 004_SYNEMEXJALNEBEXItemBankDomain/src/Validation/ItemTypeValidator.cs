using FluentValidation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    /// <summary>
    /// Rules in FluentValidation add a default error message if one isn't supplied. 
    /// The error messages can be set to different values in this class for new rules
    /// without impacting old rules
    /// </summary>
    public class ItemTypeValidator : AbstractValidator<ItemType>
    {
        public ItemTypeValidator()
        {
            // Uses the same name and description limits as items and attributes, so changing a
            // shared constant changes all of them.
            RuleFor(x => x.Name)
                .NotEmpty().WithMessage(ValidationConstants.RequiredError)
                .Length(1, ValidationConstants.NameMaxLength)
                    .WithMessage(string.Format(ValidationConstants.MaxLengthError, 1, ValidationConstants.NameMaxLength));

            RuleFor(x => x.Description)
                .Length(0, ValidationConstants.DescriptionMaxLength)
                    .WithMessage(string.Format(ValidationConstants.MaxLengthError, 0, ValidationConstants.DescriptionMaxLength));
        }
    }
}
