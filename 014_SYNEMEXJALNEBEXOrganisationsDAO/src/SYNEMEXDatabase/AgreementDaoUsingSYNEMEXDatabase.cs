/*
 * Reads and writes organisation agreements and users' acceptances of them through an Entity
 * Framework context, using AutoMapper to convert between database entities and domain objects.
 * Constructing the DAO registers the mappings and then runs a SQL migration that copies rows from
 * older tables into the ef_ tables and drops the older tables. Each public method opens and
 * disposes its own context, so calls share nothing except the database. The acceptance queries
 * compare an acceptance's timestamp with the agreement's LastModified, so the timestamp that
 * UserAgrees refreshes is what takes an agreement off the unaccepted lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using EntityFramework.Extensions;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;
using SYNEMEX.JALNEBEX.Users.Domain;

namespace SYNEMEX.JALNEBEX.Organisations.DAO.SYNEMEXDatabase
{
    public class AgreementDaoUsingSYNEMEXDatabase : IAgreementDao
    {
        public AgreementDaoUsingSYNEMEXDatabase()
        {
            // The mappings must be registered before any Mapper.Map call in the methods below.
            AutoMapperConfig.RegisterMappings();

            // The migration runs on every construction; once it has succeeded, the old agreements
            // table no longer exists and the IF EXISTS guard makes later runs do nothing.
            MigrateFromEFDao();
        }

        public void MigrateFromEFDao()
        {
            using (var context = new SYNEMEXContext())
            using (var conn = context.Database.Connection)
            using (var cmd = conn.CreateCommand())
            {
                // Forcing initialisation lets Entity Framework set up the database for its model
                // before the raw SQL runs, so the ef_ target tables exist when rows are inserted
                // into them.
                context.Database.Initialize(true);

                cmd.Connection = conn;

                conn.Open();

                // Migrated agreements get the empty GUID for CreatedBy and LastModifiedBy, and
                // CreatedDate and LastUpdatedDate feed CreatedOn and LastModified. The copy and
                // the drops run in one transaction with XACT_ABORT on, so any failure rolls the
                // whole migration back before any table is lost.
                cmd.CommandText = @"
SET XACT_ABORT ON;
IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EF_Organisations_Agreements]') AND type in (N'U'))
BEGIN
    BEGIN TRANSACTION
    INSERT INTO [dbo].[ef_Agreement]
           ([Id]
           ,[OrganisationId]
           ,[ApplicationId]
           ,[Name]
           ,[Description]
           ,[Owner]
           ,[Text]
           ,[Url]
           ,[IsUrl]
           ,[DeletedDate]
           ,[ConfirmText]
           ,[DeclineText]           
           ,[CreatedBy]
           ,[CreatedOn]
           ,[LastModified]
           ,[LastModifiedBy]
           )
SELECT [Id]
      ,[OrganisationId]
      ,[ApplicationId]
      ,[Name]
      ,[Description]
      ,[Owner]
      ,[Text]
      ,[Url]
      ,[IsUrl]
      ,[DeletedDate]
      ,[ConfirmText]
      ,[DeclineText]
      ,'00000000-0000-0000-0000-000000000000'
      ,[CreatedDate]      
      ,[LastUpdatedDate]
      ,'00000000-0000-0000-0000-000000000000'
  FROM [dbo].[EF_Organisations_Agreements]
  INSERT INTO [dbo].[ef_AcceptedAgreement]
           ([AgreementId]
           ,[UserId]
           ,[AcceptedDateTime])
SELECT [AgreementId]
      ,[UserId]
      ,[AcceptedDateTime]
  FROM [dbo].[EF_Organisations_AcceptedAgreements]  
    DROP TABLE [dbo].[EF_Organisations_AcceptedAgreements]
    DROP TABLE [dbo].[EF_Organisations_Agreements]
    DROP TABLE [dbo].[EF_Organisations_Organisations]
    COMMIT TRANSACTION
END";

                cmd.ExecuteNonQuery();
            }
            
        }

        public List<Domain.Agreement> GetAgreementsForOrganisation(Domain.Organisation organisation, bool navigateHeirachy)
        {
            using (var context = new SYNEMEXContext())
            {
                // The filter and HideDeleted are applied in the database; the first ToList ends
                // the query, so the Mapper.Map conversion to domain objects runs in memory, where
                // LINQ to Entities does not need to translate it.
                return
                    context.Organisations.Where(o => o.Id == organisation.Id)
                        .SelectMany(o => o.Agreements)
                        .HideDeleted()
                        .ToList()
                        .Select(Mapper.Map<Domain.Agreement>)
                        .ToList();
            }
        }

        public List<Domain.Agreement> GetUnacceptedAgreementsForUser(Guid userId, Guid? applicationId = null)
        {
            using (var context = new SYNEMEXContext())
            {
                var results = new List<Domain.Agreement>();
                // If the user is not found or has no Id, the method returns the empty list instead
                // of throwing.
                var user = User.GetById(userId);

                if (user != null && user.Id.HasValue)
                {
                    var orgs = Domain.Organisation.GetOrganisationsForUser(user.Id.Value).Select(o => o.Id);

                    var query = context.Agreements
                                  .HideDeleted()
                                  .Include(a => a.AcceptedAgreements);

                    // An agreement counts as unaccepted unless this user has an acceptance dated
                    // at or after its LastModified. For example, if the user accepted at 10:00 and
                    // the agreement was edited at 11:00, then 10:00 < 11:00 and the agreement
                    // appears again. Agreements with no ApplicationId are included alongside those
                    // that match applicationId.
                    return query
                             .Where(a => orgs.Contains(a.OrganisationId) &&
                                         (a.ApplicationId == applicationId || a.ApplicationId == null) &&
                                         !a.AcceptedAgreements.Any(aa => aa.UserId == userId && aa.AcceptedDateTime >= a.LastModified))
                             .ToList()
                             .Select(Mapper.Map<Domain.Agreement>)
                             .ToList();
                }

                return results;
            }
        }

        public List<Domain.Agreement> GetAgreementsForUser(Guid userId, Guid? applicationId = null)
        {
            using (var context = new SYNEMEXContext())
            {
                var results = new List<Domain.Agreement>();
                var user = User.GetById(userId);

                if (user != null && user.Id.HasValue)
                {
                    var orgs = Domain.Organisation.GetOrganisationsForUser(user.Id.Value).Select(o => o.Id);

                    var query = context.Agreements
                                  .HideDeleted()
                                  .Include(a => a.AcceptedAgreements);

                    // This uses the same organisation and application filter as the unaccepted
                    // query, but without the acceptance test, so accepted agreements are returned
                    // too.
                    return query
                             .Where(a => orgs.Contains(a.OrganisationId) &&
                                         (a.ApplicationId == applicationId || a.ApplicationId == null))
                             .ToList()
                             .Select(Mapper.Map<Domain.Agreement>)
                             .ToList();
                }

                return results;
            }
        }

        public bool AnyUnacceptedAgreementsForUser(Guid userId, Guid? applicationId = null)
        {
            using (var context = new SYNEMEXContext())
            {
                var user = User.GetById(userId);

                if (user != null && user.Id.HasValue)
                {
                    var orgs = Domain.Organisation.GetOrganisationsForUser(user.Id.Value).Select(o => o.Id);

                    var query = context.Agreements
                                  .HideDeleted()
                                  .Include(a => a.AcceptedAgreements);

                    // Any lets the database answer with a single boolean instead of materialising
                    // the matching agreements.
                    return query
                             .Any(a => orgs.Contains(a.OrganisationId) &&
                                         (a.ApplicationId == applicationId || a.ApplicationId == null) &&
                                         !a.AcceptedAgreements.Any(aa => aa.UserId == userId && aa.AcceptedDateTime >= a.LastModified));
                }

                // An unknown user, or a user without an Id, is reported as having nothing to
                // accept.
                return false;
            }
        }

        public void UserAgrees(Guid userId, Guid agreementId)
        {
            using (var context = new SYNEMEXContext())
            {
                // Only one acceptance row is kept per user and agreement. Accepting again reuses
                // the existing row instead of adding a duplicate.
                var ack = context.AcceptedAgreements.FirstOrDefault(aa => aa.AgreementId == agreementId && aa.UserId == userId);

                if (ack == null)
                {
                    ack = new AcceptedAgreement
                    {
                        UserId = userId,
                        AgreementId = agreementId
                    };
                    context.AcceptedAgreements.Add(ack);
                }

                // The timestamp is set for both new and existing rows. Refreshing it after an
                // agreement has been edited moves it past LastModified, which clears the agreement
                // from the unaccepted queries.
                ack.AcceptedDateTime = DateTime.UtcNow;

                context.SaveChanges();
            }
        }

        public void AssignToOrg(Domain.Agreement agreement, Domain.Organisation org)
        {
            using (var context = new SYNEMEXContext())
            {
                var entity = context.Agreements.FirstOrDefault(a => a.Id == agreement.Id);
                // The organisation's Agreements are loaded eagerly so that the duplicate check
                // below sees every existing link.
                var organisation = context.Organisations.Include(o => o.Agreements).FirstOrDefault(o => o.Id == org.Id);

                // If the agreement or the organisation does not exist, or the link is already
                // there, the method returns without saving anything.
                if (entity != null &&
                    organisation != null &&
                    organisation.Agreements.All(a => a.Id != agreement.Id))
                {
                    organisation.Agreements.Add(entity);
                    context.SaveChanges();
                }
            }
        }

        public void Save(Domain.Agreement agreement)
        {
            using (var context = new SYNEMEXContext())
            {
                // An empty Id marks a new agreement to insert. Any other Id is treated as an
                // existing row to update.
                if (agreement.Id == Guid.Empty)
                {
                    var entity = Mapper.Map<Agreement>(agreement);
                    context.Agreements.Add(entity);
                    context.SaveChanges();

                    // The key is known only after SaveChanges, so it is copied back to let the
                    // caller's domain object refer to the stored row.
                    agreement.Id = entity.Id;
                }
                else
                {
                    var entity = Mapper.Map<Agreement>(agreement);
                    // Attaching the mapped entity and marking it Modified writes every mapped
                    // column without reading the row first. If no row has that Id, SaveChanges
                    // throws a concurrency exception because no row was updated.
                    context.Agreements.Attach(entity);
                    context.Entry(entity).State = EntityState.Modified;
                    context.SaveChanges();
                }
            }
        }

        public void DeleteAll()
        {
            DeleteAll(false);
        }

        public void DeleteAll(bool force)
        {
            using (var db = new SYNEMEXContext())
            {
                if (force)
                {
                    // These are batch deletes from EntityFramework.Extensions. Acceptances are
                    // removed before agreements because each acceptance refers to an agreement
                    // through AgreementId.
                    db.AcceptedAgreements.Delete();
                    db.Agreements.Delete();
                    db.SaveChanges(force);
                }
                else
                {
                    // Only the Ids are read. Stub entities carrying just the key are then marked
                    // Deleted, so SaveChanges issues one DELETE per agreement without loading the
                    // full rows.
                    var agreements = db.Agreements
                        .Select(a => a.Id)
                        .ToList()
                        .Select(a => new Agreement { Id = a })
                        .ToList();

                    agreements.ForEach(a =>
                    {
                        db.Entry(a).State = EntityState.Deleted;
                    });

                    db.SaveChanges(force);
                }
            }
        }
    }
}
