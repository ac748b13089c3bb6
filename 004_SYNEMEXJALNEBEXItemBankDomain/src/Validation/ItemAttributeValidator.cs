/*
 * Checks that an item attribute has data when its attribute is marked required for the item's
 * type. CheckRequired searches the attribute's item-type links and reports at most one failure, on
 * Data, naming the attribute.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class ItemAttributeValidator : AbstractValidator<ItemAttribute>
    {
        public const int DataMaxLength = 400;

        public ItemAttributeValidator()
        {
            RuleFor(x => x).Custom((x, context) => { var failure = CheckRequired(x); if (failure != null) context.AddFailure(failure); });
        }

        /// <summary>
        /// Returns null when the check passes, and always passes when Attribute is null. Otherwise
        /// Data counts as required if any link matches the item's ItemTypeId with Required set, and
        /// null or empty Data then fails.
        /// </summary>
        private ValidationFailure CheckRequired(ItemAttribute itemAttribute)
        {
            var dataPresent = true;

            if (itemAttribute.Attribute != null)
            {
                // Item must be set whenever Attribute is, because its ItemTypeId is read here
                // without a null check.
                var required  = itemAttribute.Attribute.ItemTypeAttributes
                                             .Any(x => x.ItemTypeId == itemAttribute.Item.ItemTypeId && x.Required);

                if (required && string.IsNullOrEmpty(itemAttribute.Data))
                    dataPresent = false;
            }

            if(dataPresent == true)
                return null;

            return new ValidationFailure("Data", string.Format("You must supply a value for attribute {0}",itemAttribute.Attribute.Name));
        }
    }
}
