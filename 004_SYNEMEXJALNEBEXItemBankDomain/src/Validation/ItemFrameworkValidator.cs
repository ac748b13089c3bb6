using FluentValidation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class ItemFrameworkValidator : AbstractValidator<ItemFramework>
    {
        public ItemFrameworkValidator()
        {
            RuleFor(x => x.ItemId).NotEmpty();
            RuleFor(x => x.FrameworkId).NotEmpty();
            RuleFor(x => x.CompetencyId).NotEmpty();

            // The owning item is validated in full, attributes included, whenever a framework link
            // is validated.
            RuleFor(x => x.Item).SetValidator(new ItemValidator(validateAttributes: true)); // force this to run if the framework API is called
        }
    }
}
