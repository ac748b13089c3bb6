/*
 * A signature item with response validation, a sign-off flag and a DateFormats value for that
 * sign-off.
 */
namespace Synemex.Forms.Domain.Models;

public class SignatureInteractionItem: FormInteractionItem
{
    public ResponseValidations ValidateResponse { get; set; }
    public DateFormats RequestSignOffAs { get; set; }
    public bool RequestSignOff { get; set; }
    public SignatureResponse Response { get; set; }
}
