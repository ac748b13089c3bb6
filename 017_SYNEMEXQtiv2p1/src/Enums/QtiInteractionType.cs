/*
 * Interaction kinds, with explicit numbers 101 to 106 and 131 to 143 for the later groups.
 */
using System;

namespace SYNEMEX.Qtiv2p1.Enums
{
    [Serializable]
    public enum QtiInteractionType
    {
        /// <summary>
        /// The first fourteen members take implicit values 0 to 13. Inserting a member here shifts
        /// every value after it in this group.
        /// </summary>
        associateInteraction,
        choiceInteraction,
        customChoiceInteraction,
        drawingInteraction,
        extendedTextInteraction,
        gapMatchInteraction,
        hottextInteraction,
        inlineChoiceInteraction,
        matchInteraction,
        mediaInteraction,
        orderInteraction,
        sliderInteraction,
        uploadInteraction,
        textEntryInteraction,
        graphicAssociateInteraction = 101,
        graphicGapMatchInteraction = 102,
        graphicOrderInteraction = 103,
        hotspotInteraction = 104,
        positionObjectInteraction = 105,
        selectPointInteraction = 106,
        customInteraction = 131,
        endAttemptInteraction = 132,
        dropdownInteraction = 133,
        richtextInteraction = 134,
        emailInteraction = 135,
        signatureInteraction = 136,
        numericalInteraction = 137,
        dateTimeInteraction = 138,
        groupInteraction = 139,
        placementInteraction = 140,
        gradeInteraction = 141,
        textMatchInteraction = 142,
        numberMatchInteraction = 143
    }
}
