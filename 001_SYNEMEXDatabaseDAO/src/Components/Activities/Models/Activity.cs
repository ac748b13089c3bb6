/*
 * An activity type with a name, a description and an enabled flag. It links to users through
 * ActivityUser rows.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Components.Activities.Models
{
    public class Activity
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }

        // Many To Many
        public virtual ICollection<ActivityUser> ActivityUsers { get; set; }
    }
}
