/*
 * Groups two item lists, Next and DontForget, each empty on construction rather than null.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models;

public class Assessments
{
    public IEnumerable<InstanceItem> Next { get; set; } = new List<InstanceItem>();
    public IEnumerable<InstanceItem> DontForget { get; set; } = new List<InstanceItem>();
}
