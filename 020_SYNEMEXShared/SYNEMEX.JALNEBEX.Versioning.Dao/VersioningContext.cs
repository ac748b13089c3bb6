using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using SYNEMEX.JALNEBEX.DataInterface.EF;

namespace SYNEMEX.JALNEBEX.Versioning.Dao
{
    using VersionRecord = SYNEMEX.JALNEBEX.Versioning.Domain.Versioning;

    /// <summary>
    /// Version records of copied objects; connection string "VersioningDatabase".
    /// </summary>
    public class VersioningContext : BaseContext
    {
        public VersioningContext() : base("name=VersioningDatabase")
        {
        }

        public DbSet<VersionRecord> Versions { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<VersionRecord>().Property(v => v.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }

        /// <summary>
        /// The versions of an object, oldest first, so the last one is the latest.
        /// </summary>
        public IQueryable<VersionRecord> GetAllVersionsByObjectId(Guid objectId)
        {
            return Versions.Where(v => v.ObjectId == objectId).OrderBy(v => v.Version);
        }

        public VersionRecord SaveVersion(VersionRecord version)
        {
            VersionRecord entity = Versions.Add(version);
            SaveChanges();
            return entity;
        }
    }
}
