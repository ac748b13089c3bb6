/*
 * Validates a whole item: length limits on its name, description and images, its type through
 * ItemTypeValidator, its versions, and optionally its attributes. Versions must be present, each
 * must pass ItemVersionValidator, and at most one may be Live or Trial.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    /// <summary>
    /// Rules in FluentValidation add a default error message if one isn't supplied. 
    /// The error messages can be set to different values in this class for new rules
    /// without impacting old rules
    /// </summary>
    public class ItemValidator : AbstractValidator<Item>
    {
        /// <summary>
        /// Shared length limit for both DisplayImage and HoverImage.
        /// </summary>
        public const int ImageMaxLength = 2083;

        /// <summary>
        /// Passing false for validateAttributes drops only the per-attribute required-data check
        /// and leaves every other rule in place. The flag is read once, while the rules are built.
        /// </summary>
        public ItemValidator(bool validateAttributes = true)
        {
            RuleFor(x => x.Name)
                .NotEmpty().WithMessage(ValidationConstants.RequiredError)
                .Length(1, ValidationConstants.NameMaxLength)
                    .WithMessage(string.Format(ValidationConstants.MaxLengthError, 1, ValidationConstants.NameMaxLength));

            RuleFor(x => x.Description)
                .Length(0, ValidationConstants.DescriptionMaxLength)
                    .WithMessage(string.Format(ValidationConstants.MaxLengthError, 0, ValidationConstants.DescriptionMaxLength));

            RuleFor(x => x.DisplayImage)
                .Length(0, ImageMaxLength)
                .WithMessage(string.Format(ValidationConstants.MaxLengthError, 0, ImageMaxLength));

            RuleFor(x => x.HoverImage)
                .Length(0, ImageMaxLength)
                .WithMessage(string.Format(ValidationConstants.MaxLengthError, 0, ImageMaxLength));

            RuleFor(x => x.Type).SetValidator(new ItemTypeValidator());

            // Versions is assumed to be non-null, because its Count is read directly.
            RuleFor(x => x.Versions).Must(x => x.Count > 0)
                .WithMessage("You must supply one or more versions");
            RuleForEach(x => x.Versions).SetValidator(new ItemVersionValidator());
            
            // For example, one Live version plus one Trial version counts as 2 and fails, while
            // any number of Draft or Archived versions is allowed.
            RuleFor(x => x.Versions)
                .Must(x => x.Count(y => (y.Status == ItemVersionStatus.Live || y.Status == ItemVersionStatus.Trial)) < 2)
                .WithMessage("There must be a maximum of one Live or Trial version");

            if(validateAttributes)
                RuleForEach(x => x.Attributes).SetValidator(new ItemAttributeValidator());

        }
    }
}
