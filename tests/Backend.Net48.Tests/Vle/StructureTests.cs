/*
 * Exercises Structure against the in-memory storage set up by VleTestBase. It covers SCO names
 * read from the course manifest, progress and dates computed from recorded SCO entries, access
 * through user and group assignments, certificate creation, and entry clean-up. Each test records
 * entries with Record and reads the outcome through Structure's own methods. The IoC collection
 * keeps these tests from running in parallel with the other members of that collection, which
 * reset the same IoC container and static lists.
 */
using System;
using System.Linq;
using System.Text;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using Xunit;

namespace Backend.Net48.Tests.Vle
{
    [Collection("IoC")]
    public class StructureTests : VleTestBase
    {
        /// <summary>
        /// The fixed moment used by every recorded entry; Record sets Started five minutes before
        /// it.
        /// </summary>
        private static readonly DateTime May1 = new DateTime(2024, 5, 1, 10, 0, 0);

        [Fact]
        public void ScoNamesComeFromTheManifestItemsWithResources()
        {
            // Only manifest items with resources count as SCOs, here ITEM-1 and ITEM-2. GetBySco
            // finds the course from one of its SCO ids.
            var names = Course.GetScoNames();
            Assert.Equal(new[] { "ITEM-1", "ITEM-2" }, names.Keys);
            Assert.Equal("Escape routes", names["ITEM-2"]);
            Assert.Equal(Course.Id, Structure.GetBySco("ITEM-2").Id);
        }

        [Theory]
        [InlineData(ScormLessonStatus.Completed, ScormLessonStatus.Passed, 100)]
        [InlineData(ScormLessonStatus.Failed, ScormLessonStatus.Browsed, 0)]
        public void ProgressCountsCompletedAndPassedScos(ScormLessonStatus first, ScormLessonStatus second, int progress)
        {
            // Completed and Passed each count as done, so two done out of two gives 100. Failed
            // and Browsed give 0.
            Record(Learner, "ITEM-1", first, May1);
            Record(Learner, "ITEM-2", second, May1.AddDays(1));
            // The anonymous Passed entry shows that entries without a user do not count toward the
            // learner's progress: the Failed and Browsed case still gives 0.
            Record(null, "ITEM-1", ScormLessonStatus.Passed, May1);

            Assert.Equal(progress, Course.GetProgress(Learner));
            // The container reports the same figure as the only course it holds.
            Assert.Equal(progress, Container.GetProgress(Learner.Id.Value));
            // The completed date is the latest update, one day after May1, and it is null unless
            // every SCO is done.
            Assert.Equal(progress == 100 ? May1.AddDays(1) : (DateTime?)null, Course.GetCompletedDate(Learner));
            // The started date is the earliest Started, which is May1 minus five minutes as set by
            // Record.
            Assert.Equal(May1.AddMinutes(-5), Course.GetStartedDate(Learner));
        }

        [Fact]
        public void ProgressInADateRangeCountsOnlyWhatWasFinishedThen()
        {
            Record(Learner, "ITEM-1", ScormLessonStatus.Completed, May1);
            Record(Learner, "ITEM-2", ScormLessonStatus.Completed, May1.AddDays(10));

            // Only ITEM-1 falls within one day either side of May1, so one of two SCOs gives 50.
            // Null bounds take every entry and give 100.
            Assert.Equal(50, Course.GetProgress(Learner, May1.AddDays(-1), May1.AddDays(1)));
            Assert.Equal(100, Course.GetProgress(Learner, null, null));
        }

        [Fact]
        public void AssigningAContainerGivesTheLearningInIt()
        {
            var other = NewUser("other");
            // Before any assignment the learner sees nothing.
            Assert.Empty(Structure.GetTopLevelByUser(Learner));
            Assert.False(Course.UserCanAccess(Learner));

            // Assigning only the container lets the learner reach the course inside it, even
            // though the course itself is not directly assigned.
            Structure.AssignUser(new[] { Container.Id.Value }, Learner);

            Assert.Equal(new[] { Container.Id }, Structure.GetTopLevelByUser(Learner).Select(s => s.Id));
            Assert.Equal(new[] { Course.Id }, Structure.GetByUser(Learner, Container.Id.Value).Select(s => s.Id));
            Assert.Equal(new[] { Course.Id }, Structure.GetLeavesByUser(Learner).Select(s => s.Id));
            Assert.True(Course.UserCanAccess(Learner));
            Assert.True(Container.UserIsDirectlyAssigned(Learner));
            Assert.False(Course.UserIsDirectlyAssigned(Learner));
            // A user with no assignment still has no access.
            Assert.False(Course.UserCanAccess(other));
        }

        [Fact]
        public void GroupAssignmentReachesMembersAndGroupReports()
        {
            var group = new UserGroup { Id = Guid.NewGuid(), Name = "Ward 1" };
            // The group goes into the static list that InMemoryUserGroupDao reads, so lookups by
            // id can find it.
            InMemoryUserGroupDao.Groups.Add(group);
            group.AddUser(Learner);
            Structure.AssignUserGroup(new[] { Course.Id.Value }, group);
            Record(Learner, "ITEM-1", ScormLessonStatus.Passed, May1);

            Assert.True(Course.UserGroupIsDirectlyAssigned(group));
            // Assigning the course to the group makes the course's container the learner's
            // top-level structure.
            Assert.Equal(new[] { Container.Id }, Structure.GetTopLevelByUser(Learner).Select(s => s.Id));
            Assert.Equal(new[] { Course.Id }, Structure.GetByUserGroup(group, Container.Id.Value).Select(s => s.Id));
            Assert.Equal(1, Course.CountUsersByUserGroup(group));
            // The group's share of members who finished ITEM-1 is 1.0, because its only member
            // passed it.
            Assert.Equal(1.0, Course.GetScoStatusByUserGroup(group)["ITEM-1"]);
        }

        [Theory]
        [InlineData(true, false, ScormLessonStatus.Completed, true)]
        [InlineData(true, false, ScormLessonStatus.Incomplete, false)]
        [InlineData(false, true, ScormLessonStatus.Completed, false)]
        [InlineData(false, true, ScormLessonStatus.Passed, true)]
        public void CertificateIsMadeOnceEarned(bool onCompletion, bool onMastery, ScormLessonStatus status, bool earned)
        {
            // The first two rows require completion: Completed earns a certificate and Incomplete
            // does not. The last two rows require mastery: Completed does not earn one and Passed
            // does.
            Course.CertificateCompletion = onCompletion;
            Course.CertificateMastery = onMastery;
            Record(Learner, "ITEM-1", status, May1);
            Record(Learner, "ITEM-2", status, May1);

            var certificate = Course.CreateCertificate(Learner);

            Assert.Equal(earned, certificate != null);
            if (earned)
            {
                // The certificate's stored bytes are read as text to check the PDF header and the
                // text operators holding the learner's name and the course name.
                var pdf = Encoding.GetEncoding(28591).GetString(Dao.Resources[certificate.Id.Value]);
                Assert.StartsWith("%PDF-1.4", pdf);
                Assert.Contains("(learner Learner) Tj", pdf);
                Assert.Contains("(Fire safety) Tj", pdf);
                // A second call returns the same id, so the stored certificate is reused rather
                // than a new one being made.
                Assert.Equal(certificate.Id, Course.CreateCertificate(Learner).Id);
            }
        }

        [Fact]
        public void PublishingDropsEntriesOfRemovedScosAndVerificationDropsAnonymousRuns()
        {
            Record(Learner, "ITEM-1", ScormLessonStatus.Passed, May1);
            Record(Learner, "GONE", ScormLessonStatus.Passed, May1);
            Record(null, "ITEM-2", ScormLessonStatus.Passed, May1);

            // RemoveOldEntries drops the GONE entry, whose SCO is not in the manifest.
            // ResetVerification then drops the anonymous ITEM-2 run, leaving only the learner's
            // ITEM-1 entry.
            Course.RemoveOldEntries();
            Assert.DoesNotContain(Dao.Entries, e => e.ScoId == "GONE");
            Course.ResetVerification();
            Assert.Equal(new[] { "ITEM-1" }, Dao.Entries.Select(e => e.ScoId));
        }
    }
}
