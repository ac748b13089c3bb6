/*
 * Entity Framework context over the evidence tables: two sets, ids the database fills in on
 * insert, query helpers that return deferred queries, and save or delete helpers that commit at
 * once. Filters compose on IQueryable and run as one SQL statement only when the caller enumerates
 * them, so the context must still be alive at that point.
 */
using System;
using System.Data.Entity;
using System.Linq;
using SYNEMEX.JALNEBEX.DataInterface.EF;
using SYNEMEX.JALNEBEX.EvidenceManager.Domain;

namespace SYNEMEX.JALNEBEX.EvidenceManager.Dao
{
    /// <summary>
    /// Evidence items and responses; connection string "EvidenceManagerDatabase".
    /// </summary>
    public class EvidenceManagerContext : BaseContext
    {
        /// <summary>
        /// With the name= form, Entity Framework must find a connection string of this name in the
        /// configuration and fails if there is none.
        /// </summary>
        public EvidenceManagerContext() : base("name=EvidenceManagerDatabase")
        {
        }

        public DbSet<EvidenceItem> EvidenceItems { get; set; }

        public DbSet<EvidenceResponse> EvidenceResponses { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EvidenceItem>().HasKey(e => e.Id);
            // Identity means the database makes the id on insert, and Entity Framework reads it
            // back after SaveChanges.
            modelBuilder.Entity<EvidenceItem>().Property(e => e.Id).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
            modelBuilder.Entity<EvidenceResponse>().HasKey(e => e.Id);
            modelBuilder.Entity<EvidenceResponse>().Property(e => e.Id).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
        }

        /// <param name="activeOnly">True leaves out the items that are not active.</param>
        public IQueryable<EvidenceItem> GetAllEvidenceItemsBySecondaryObjectId(Guid secondaryObjectId, bool activeOnly)
        {
            // With activeOnly false the second term is always true, so every item of the secondary
            // object comes back; with true, only the Active ones do.
            return EvidenceItems.Where(e => e.SecondaryObjectId == secondaryObjectId && (!activeOnly || e.Active));
        }

        /// <param name="activeOnly">True leaves out the items that are not active.</param>
        public IQueryable<EvidenceItem> GetAllEvidenceItemsByPrimaryObjectIdandBySecondaryObjectId(Guid primaryObjectId, Guid secondaryObjectId, bool activeOnly)
        {
            return GetAllEvidenceItemsBySecondaryObjectId(secondaryObjectId, activeOnly).Where(e => e.PrimaryObjectId == primaryObjectId);
        }

        public EvidenceItem SaveEvidenceItem(EvidenceItem evidenceItem)
        {
            // Add returns the same instance, now tracked; its Id holds the database value only
            // after SaveChanges.
            EvidenceItem entity = EvidenceItems.Add(evidenceItem);
            SaveChanges();
            return entity;
        }

        public void DeleteEvidenceItem(EvidenceItem evidenceItem)
        {
            // Remove throws for an item this context is not tracking, so pass one loaded through
            // this same context.
            EvidenceItems.Remove(evidenceItem);
            SaveChanges();
        }

        public IQueryable<EvidenceResponse> GetAllEvidenceResponses()
        {
            return EvidenceResponses;
        }

        public IQueryable<EvidenceResponse> GetAllEvidenceResponsesByEvidenceItemId(Guid evidenceItemId)
        {
            return EvidenceResponses.Where(r => r.EvidenceItemId == evidenceItemId);
        }

        public void DeleteEvidenceResponse(EvidenceResponse evidenceResponse)
        {
            EvidenceResponses.Remove(evidenceResponse);
            SaveChanges();
        }
    }
}
