/*
 * Lists the two compound interaction kinds, by member name.
 */
namespace SYNEMEX.Qtiv2p1.Enums
{
    public enum CompoundInteractionTypes
    {
        signatureInteraction,
        groupLikert,
    }
}
