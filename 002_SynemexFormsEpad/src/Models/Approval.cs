/*
 * Holds a name and an email address, with no behaviour or validation.
 */
namespace Synemex.Forms.Epad.Models
{
    public class Approval
    {
        public string Name { get; set; }   
        
        public string Email { get; set; }   
    }
}
