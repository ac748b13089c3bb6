using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Tasks.Models
{
    /// <summary>
    /// A task of an organisation, in the Tasks table (Add_Tasks_Models, autocompleteTask).
    /// </summary>
    [Table("Tasks")]
    public class Task
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Status { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Updated { get; set; }
        public Guid Organisation { get; set; }
        public bool AutoComplete { get; set; }
    }
}
