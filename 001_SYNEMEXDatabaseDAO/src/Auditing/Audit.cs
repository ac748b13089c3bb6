/*
 * Defines the Entity Framework entity for one audit row and its fluent mapping. Auditor fills one
 * Audit for each changed tracked property, recording before and after values as strings along with
 * who changed it, when, and where.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Auditing
{
    public class Audit
    {
        public Guid Id { get; set; }
        public string AuditType { get; set; }
        public string FieldName { get; set; }
        public Guid RecordId { get; set; }
        public string RecordName { get; set; }
        public DateTime DateCreated { get; set; }
        public Guid UserId { get; set; }
        public string Function { get; set; }
        public string Action { get; set; }
        public string BeforeValue { get; set; }
        public string AfterValue { get; set; }
        public string Comment { get; set; }
    }

    public class AuditMap : EntityTypeConfiguration<Audit>
    {
        public AuditMap()
        {
            HasKey(a => a.Id);
            // Id is the key, and the database generates it on insert, so Auditor never sets it.
            Property(a => a.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);        
        }
    }
}
