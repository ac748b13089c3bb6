/*
 * Validates the link between an attribute and an item type by reusing both entities' validators.
 */
using FluentValidation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class ItemTypeAttributeValidator : AbstractValidator<ItemTypeAttribute>
    {
        public ItemTypeAttributeValidator()
        {
            RuleFor(x => x.Attribute).SetValidator(new AttributeValidator());
            RuleFor(x => x.ItemType).SetValidator(new ItemTypeValidator());
            // A default value is demanded only when the link is Required, and then a null or empty
            // DefaultValue fails.
            RuleFor(x => x.DefaultValue).Must((obj, prop) => !obj.Required || (obj.Required && !string.IsNullOrEmpty(prop)));
        }
    }
}
