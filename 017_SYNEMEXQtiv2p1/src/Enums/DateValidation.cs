/*
 * Maps integer codes 0 to 5 to display labels for date validation rules.
 */
using System.Collections.Generic;

namespace SYNEMEX.Qtiv2p1.Enums
{
    public static class DateValidation
    {
        public static Dictionary<int, string> Labels
        {
            get
            {
                // The getter builds a new dictionary on every access, so a caller that changes the
                // result affects only its own copy.
                return new Dictionary<int, string>
                {
                    { 0, "Accept any date"},
                    { 1, "The date must be in the past" },
                    { 2, "The date must be today or in the past"},
                    { 3,  "The date must be today "},
                    { 4,  "The date must be in the future"},
                    { 5,  "The date must be today or in the future "}
                };
            }
        }
    }
}
