/*
 * Carries response content, a list of email addresses and an unverified flag.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.MyProgress.Models;

public class AssessorCreateModel
{
    public string ResponseContent { get; set; }
    public List<string> EmailAddresses { get; set; }
    public bool SetAsUnverified { get; set; }
}
