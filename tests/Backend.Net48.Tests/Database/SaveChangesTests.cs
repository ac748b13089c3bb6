/*
 * Each test registers a NoServer, sets a principal with a known sid on the current thread, builds
 * a context, changes tracked entities and saves through Save. It then checks the recorded SQL and
 * the stamps written back onto the entity objects. The theories run both the synchronous and the
 * asynchronous save path, and the delete test also varies the noAutoGeneration flag.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Organisations;
using Xunit;

namespace Backend.Net48.Tests.Database
{
    /// <summary>
    /// SaveChanges and SaveChangesAsync of SYNEMEXContext on the change tracker: stamps from the
    /// current principal's sid claim, soft delete and audit rows. No server: see NoServer.
    /// </summary>
    [Collection("SYNEMEXContext")]
    public class SaveChangesTests
    {
        /// <summary>
        /// A principal whose claims are its identity's: Mono's GenericPrincipal reports none.
        /// </summary>
        private sealed class SidPrincipal : GenericPrincipal
        {
            public SidPrincipal(ClaimsIdentity identity) : base(identity, null) { }
            public override System.Collections.Generic.IEnumerable<Claim> Claims => ((ClaimsIdentity)Identity).Claims;
        }

        /// <summary>An entity with the update stamp fields but not the create stamp fields.</summary>
        public class UpdateStamped : IAutoGenerateUpdateFields
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
            public DateTime? LastModified { get; set; }
            public Guid? LastModifiedBy { get; set; }
        }

        private sealed class UpdateStampedContext : SYNEMEXContext
        {
            /// <summary>
            /// Database.SetInitializer works per context type, so the initializer passed to the
            /// base constructor for SYNEMEXContext does not cover this subclass. Clearing it here
            /// keeps Entity Framework from running its default initializer, which would need a
            /// server.
            /// </summary>
            static UpdateStampedContext() { System.Data.Entity.Database.SetInitializer<UpdateStampedContext>(null); }
            public UpdateStampedContext() : base(new NullDatabaseInitializer<SYNEMEXContext>()) { }
            /// <summary>
            /// Declaring the set adds UpdateStamped to this context's model.
            /// </summary>
            public IDbSet<UpdateStamped> UpdateStamped { get; set; }
        }

        /// <summary>
        /// One sid serves the whole class, so every test compares the stamps it reads against the
        /// same value.
        /// </summary>
        private static readonly Guid User = Guid.NewGuid();

        private static SYNEMEXContext NewContext(SYNEMEXContext context = null)
        {
            // The claim uses the standard sid claim type, and its value is the string form of
            // User; the stamps are expected to parse it back into that Guid.
            Thread.CurrentPrincipal = new SidPrincipal(new ClaimsIdentity(new[] { new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid", User.ToString()) }));
            return context ?? new SYNEMEXContext(new NullDatabaseInitializer<SYNEMEXContext>());
        }

        private static void Save(SYNEMEXContext context, bool async, bool noAutoGeneration = false)
        {
            if (async)
            {
                // GetAwaiter().GetResult() blocks and rethrows the task's own exception rather
                // than an AggregateException, so Assert.Throws can match
                // DbUpdateConcurrencyException on both paths.
                context.SaveChangesAsync(noAutoGeneration).GetAwaiter().GetResult();
            }
            else
            {
                context.SaveChanges(noAutoGeneration);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AddedEntityGetsCreationStamps(bool async)
        {
            var invitation = new Invitation { Id = Guid.NewGuid(), OrganisationId = Guid.NewGuid() };
            using (var server = new NoServer())
            using (var context = NewContext())
            {
                context.Invitations.Add(invitation);
                Save(context, async);
                Assert.Contains(server.Commands, c => c.StartsWith("INSERT [dbo].[ef_Invitation]"));
            }
            // These checks run after the context is disposed, because the stamps live on the
            // entity object itself.
            Assert.Equal(User, invitation.CreatedBy);
            Assert.NotNull(invitation.CreatedOn);
            Assert.Null(invitation.DeletedOn);
        }

        [Theory]
        [InlineData(false, false, "UPDATE [dbo].[ef_Organisation]")]
        [InlineData(true, false, "UPDATE [dbo].[ef_Organisation]")]
        [InlineData(false, true, "DELETE [dbo].[ef_Organisation]")]
        [InlineData(true, true, "DELETE [dbo].[ef_Organisation]")]
        public void DeleteIsSoftUnlessNoAutoGeneration(bool async, bool noAutoGeneration, string statement)
        {
            var organisation = new Organisation { Id = Guid.NewGuid(), Name = "Group" };
            using (var server = new NoServer())
            using (var context = NewContext())
            {
                context.Organisations.Attach(organisation);
                // Attach followed by Remove puts the entity in the Deleted state without loading
                // it. The flag then chooses between an UPDATE that fills the deletion stamps and a
                // real DELETE that leaves them null.
                context.Organisations.Remove(organisation);
                Save(context, async, noAutoGeneration);
                // Single() requires exactly one statement, and only its first statement.Length
                // characters are compared, so whatever follows the table name does not matter.
                Assert.Equal(statement, server.Commands.Single().Substring(0, statement.Length));
            }
            Assert.Equal(noAutoGeneration ? (Guid?)null : User, organisation.DeletedBy);
            Assert.Equal(!noAutoGeneration, organisation.DeletedOn.HasValue);
            Assert.Equal(noAutoGeneration ? (Guid?)null : User, organisation.LastModifiedBy);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ModifiedEntityWithUpdateFieldsAloneGetsModificationStamps(bool async)
        {
            var entity = new UpdateStamped { Id = Guid.NewGuid(), Name = "Old" };
            using (var server = new NoServer())
            using (var context = (UpdateStampedContext)NewContext(new UpdateStampedContext()))
            {
                context.UpdateStamped.Attach(entity);
                // Changing a property of the attached, Unchanged entity is what makes change
                // detection mark it Modified at save.
                entity.Name = "New";
                Save(context, async);
                Assert.StartsWith("UPDATE [dbo].[ef_UpdateStamped]", server.Commands.Single());
            }
            Assert.Equal(User, entity.LastModifiedBy);
            Assert.NotNull(entity.LastModified);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ChangedTrackedPropertyWritesAnAudit(bool async)
        {
            var template = new FrameworkTemplate { Id = Guid.NewGuid(), Name = "Old", Description = "Same" };
            using (new NoServer())
            using (var context = NewContext())
            {
                context.FrameworkTemplates.Attach(template);
                template.Name = "New";
                // Description keeps its value, so only Name should produce an audit row; Comment
                // is carried into that row rather than being audited itself.
                template.Comment = "renamed";
                // The audit row's key is generated by the server, which is absent, so the save
                // itself fails after the audits are set up.
                Assert.Throws<System.Data.Entity.Infrastructure.DbUpdateConcurrencyException>(() => Save(context, async));
                // Local still holds the audit entity added during the failed save, with its values
                // already set.
                var audit = context.Audits.Local.Single();
                Assert.Equal("Name", audit.FieldName);
                Assert.Equal("Old", audit.BeforeValue);
                Assert.Equal("New", audit.AfterValue);
                Assert.Equal("renamed", audit.Comment);
                Assert.Equal(User, audit.UserId);
                Assert.Equal(template.Id, audit.RecordId);
                Assert.Equal("New", audit.RecordName);
            }
        }
    }
}
