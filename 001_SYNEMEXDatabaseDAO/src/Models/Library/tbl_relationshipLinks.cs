using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Library
{
    /// <summary>
    /// A named link between two library objects, in the tbl_relationshipLinks table of the
    /// LibraryModels migration.
    /// </summary>
    [Table("tbl_relationshipLinks")]
    public class tbl_relationshipLinks
    {
        public Guid id { get; set; }
        public Guid sourceObjectID { get; set; }
        public string sourceObjectType { get; set; }
        public string linkName { get; set; }
        public Guid targetObjectID { get; set; }
        public string targetObjectType { get; set; }
        public Guid? compoundLinkID { get; set; }
        public int? ordinal { get; set; }
        public int mode { get; set; }
    }
}
