/*
 * Limits how many fields an overlay mapping may draw on. Name, description and attribute mappings
 * together may total at most three.
 */
using FluentValidation;
using FluentValidation.Results;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class ItemTypeOverlayMappingValidator : AbstractValidator<ItemTypeOverlayMapping>
    {
        public ItemTypeOverlayMappingValidator()
        {
            RuleFor(x => x).Custom((x, context) => { var failure = MustHaveFewerThanFour(x); if (failure != null) context.AddFailure(failure); });
        }

        private ValidationFailure MustHaveFewerThanFour(ItemTypeOverlayMapping mapping)
        {
            // Each of UseName and UseDescription uses up one slot. For example, with UseName set
            // and UseDescription clear the maximum is 2, so three attribute mappings fail.
            var maximum = 3;

            if (mapping.UseDescription && mapping.UseName)
            {
                maximum = 1;
            }
            else if (mapping.UseName || mapping.UseDescription)
            {
                maximum = 2;
            }

            if (mapping.AttributeMappings.Count <= maximum)
                return null;

            return new ValidationFailure("Mapping", "You may only select up to 3 mappings");
        }
    }
}
