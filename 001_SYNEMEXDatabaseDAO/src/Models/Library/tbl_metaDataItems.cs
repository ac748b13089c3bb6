using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Library
{
    /// <summary>
    /// A metadata key/value of a library object, in the tbl_metaDataItems table of the
    /// LibraryModels migration.
    /// </summary>
    [Table("tbl_metaDataItems")]
    public class tbl_metaDataItems
    {
        public Guid id { get; set; }
        public string metaType { get; set; }
        public string metaKey { get; set; }
        public string metaValue { get; set; }
        public Guid objectId { get; set; }
        public string objectType { get; set; }
        public int lifeStyle { get; set; }
    }
}
