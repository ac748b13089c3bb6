/*
 * Validates an instruction attached to an item version. Instructions must be non-null, but an
 * empty value still passes.
 */
using FluentValidation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain.Validation
{
    public class ItemVersionInstructionValidator : AbstractValidator<ItemVersionInstruction>
    {
        public ItemVersionInstructionValidator()
        {
            RuleFor(x => x.Instructions).NotNull()
                .WithMessage("You must supply instructions");
        }
    }
}
