/*
 * Pairs a list of MyProgressGroup entries with a recorded hours total.
 */
using Synemex.Forms.Epad.Models;
using System.Collections.Generic;

namespace Synemex.Forms.Epad.MyProgress.Models
{
    public class GroupsAndHours
    {
        public List<MyProgressGroup> assessorPlacement { get; set; }
        public double recordedHours { get; set; }
    }
}
