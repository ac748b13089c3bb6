/*
 * Holds one name and value pair, as used in Organisation terminology lists.
 */
namespace Synemex.Forms.Epad.Models
{
    public class Terminology
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
