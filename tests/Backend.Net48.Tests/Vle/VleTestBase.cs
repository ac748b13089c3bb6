/*
 * Every test instance resets IoC, registers the in-memory DAOs, empties the static user, group and
 * link stores, and adds a fresh learner. It then saves a container and a ready course under it,
 * and copies the embedded sample manifest into the course's folder. Record adds SCO entries for
 * the course straight into the DAO. NewUser makes users without storing them.
 */
using System;
using System.IO;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.Users.Domain.DataContracts;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain.DataContracts;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.Domain.DataContracts;
using Backend.Net48.Tests.Library;

namespace Backend.Net48.Tests.Vle
{
    /// <summary>
    /// Registers in-memory storage in IoC and makes structures: a container holding a piece of
    /// learning whose content folder has the sample imsmanifest.xml (Data/Vle).
    /// </summary>
    public abstract class VleTestBase
    {
        protected readonly InMemoryStructureDao Dao;
        protected readonly Structure Container;
        protected readonly Structure Course;
        /// <summary>
        /// The field initializer runs before the constructor body, so Learner already exists when
        /// it is added to the user store.
        /// </summary>
        protected readonly User Learner = NewUser("learner");

        protected VleTestBase()
        {
            IoC.Reset();
            IoC.AddService<IStructureDao, InMemoryStructureDao>("vle");
            IoC.AddService<IRelationshipLinkDao, InMemoryRelationshipLinkDao>("links");
            IoC.AddService<IUserDao, InMemoryUserDao>("users");
            IoC.AddService<IUserGroupDao, InMemoryUserGroupDao>("groups");
            // The resolved instance is cast so tests can reach its public collections.
            Dao = (InMemoryStructureDao)IoC.Resolve<IStructureDao>();
            InMemoryRelationshipLinkDao.Clear();
            InMemoryUserDao.Users.Clear();
            InMemoryUserGroupDao.Groups.Clear();
            InMemoryUserDao.Users.Add(Learner);

            Container = new Structure { Name = "Health and safety", HasManifest = false };
            // The container is saved first because the course's Parent takes the id that Save
            // assigns.
            Container.Save();
            Course = new Structure { Name = "Fire safety", Parent = Container.Id, HasManifest = true, Ready = true };
            Course.Save();
            // The course's content folder is created before the manifest file is written into it.
            Directory.CreateDirectory(Course.LocationFull);
            using (var manifest = typeof(VleTestBase).Assembly.GetManifestResourceStream(ManifestResourceName))
            using (var file = File.Create(Path.Combine(Course.LocationFull, Structure.ManifestFileName)))
            {
                manifest.CopyTo(file);
            }
        }

        private static string ManifestResourceName
        {
            // Matches on the end of the embedded resource name, so the prefix that comes before
            // Vle does not matter.
            get { return Array.Find(typeof(VleTestBase).Assembly.GetManifestResourceNames(), n => n.EndsWith("Vle.imsmanifest.xml")); }
        }

        protected static User NewUser(string name)
        {
            // The e-mail address is built from the name, and the user is not added to any store.
            return new User(Guid.NewGuid(), name, name + "@127.0.0.1", name, "Learner", false);
        }

        protected void Record(User user, string scoId, ScormLessonStatus status, DateTime updated, decimal timeSpent = 60)
        {
            // Started is five minutes before updated, and a null user records an anonymous entry.
            // Time spent defaults to 60.
            Dao.Entries.Add(new ScoEntry
            {
                StructureId = Course.Id.Value, ScoId = scoId, UserId = user == null ? (Guid?)null : user.Id,
                LessonStatus = status, TimeSpent = timeSpent, Started = updated.AddMinutes(-5), Updated = updated
            });
        }
    }
}
