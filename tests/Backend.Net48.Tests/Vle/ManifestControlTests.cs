/*
 * Renders the VLE web controls against the course fixture from VleTestBase and checks fragments of
 * their HTML: the course menu, the SCO launcher, the admin verify, assign, edit and list screens,
 * and the progress and user summaries. Render is the shared step: it forces the child controls to
 * be built, then writes the control to a string. Admin controls are first added to a Page with
 * event validation off. Several tests change the shared Course, the manifest file on disk or the
 * in-memory DAOs, and xUnit does not run tests of the same collection in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using SYNEMEX.JALNEBEX.Users.Domain;
using SYNEMEX.JALNEBEX.VLE.Domain;
using SYNEMEX.JALNEBEX.VLE.WebControls;
using Xunit;

namespace Backend.Net48.Tests.Vle
{
    [Collection("IoC")]
    public class ManifestControlTests : VleTestBase
    {
        private static string Render(Control control)
        {
            using (var text = new StringWriter())
            {
                // Builds the child controls first, as the page does before rendering.
                control.FindControl("none");
                control.RenderControl(new HtmlTextWriter(text));
                return text.ToString();
            }
        }

        [Fact]
        public void ManifestShowsTheCourseMenu()
        {
            var html = Render(new Manifest { StructureId = Course.Id, User = Learner });

            Assert.Contains("<h4>Fire safety</h4>", html);
            Assert.Contains("<span class=\"chapter\">Before a fire</span>", html);
            // The link uses the course's virtual location without its leading "~", and replacing
            // "~/" in the output lets either rendered form match.
            Assert.Contains("id=\"ITEM-1\" target=\"sco\" href=\"" + Course.LocationVirtual.TrimStart('~') + "sco1/index.html\">Extinguishers</a>", html.Replace("~/", "/"));
            Assert.Contains("sco2/index.html?page=2\">Escape routes</a>", html);
            // data-student must carry the id of the User given to the control.
            Assert.Contains("data-student=\"" + Learner.Id + "\"", html);
        }

        [Fact]
        public void ManifestWithoutAUserShowsNothing()
        {
            // Without a User the Manifest renders nothing at all, not even an empty wrapper.
            Assert.Equal(string.Empty, Render(new Manifest { StructureId = Course.Id }));
        }

        [Theory]
        [InlineData(false, "<a class=\"launch\" target=\"sco\" href=\"")]
        [InlineData(true, "<iframe name=\"sco\" class=\"sco\" src=\"")]
        public void LaunchScoOpensTheItemOfItsManifest(bool autoPlay, string launch)
        {
            var html = Render(new LaunchSco { ScoId = "ITEM-2", UserId = Learner.Id, AutoPlay = autoPlay });

            Assert.Contains(launch, html);
            Assert.Contains("sco2/index.html?page=2\"", html);
            Assert.Contains("data-structure=\"" + Course.Id + "\"", html);
        }

        /// <summary>
        /// With the manifest intact, five checks pass and no failure is listed. Removing resource
        /// RES-2 leaves four passes and lists ITEM-2 (RES-2) as the failing item.
        /// </summary>
        [Theory]
        [InlineData(null, 5, false)]
        [InlineData("RES-2", 4, true)]
        public void VerifyChecksTheManifest(string removedResource, int passed, bool listsFailure)
        {
            var path = Path.Combine(Course.LocationFull, "imsmanifest.xml");
            // The manifest file is edited in place on disk; the XPath removes whichever element
            // has the given identifier attribute.
            if (removedResource != null)
            {
                var manifest = new XmlDocument();
                manifest.Load(path);
                var resource = manifest.SelectSingleNode("//*[@identifier='" + removedResource + "']");
                resource.ParentNode.RemoveChild(resource);
                manifest.Save(path);
            }
            var verify = new AdminVerify { StructureId = Course.Id };
            new Page { EnableEventValidation = false }.Controls.Add(verify);

            var html = Render(verify);

            Assert.Equal(passed, CountOf(html, "<span class=\"success\">"));
            Assert.Equal(listsFailure, html.Contains("<div id=\"failtext\" class=\"error\">"));
            Assert.Equal(listsFailure, html.Contains("<li>ITEM-2 (RES-2)</li>"));
            // The item link for Extinguishers is shown whether or not a check failed.
            Assert.Contains("Extinguishers</a>", html);
        }

        /// <summary>
        /// The subclass only exposes ButtonClicked so the test can fire a command directly.
        /// </summary>
        private class ClickableAdminAssignUserGroup : AdminAssignUserGroup
        {
            public void Click(string command) { ButtonClicked(this, new CommandEventArgs(command, null)); }
        }

        [Fact]
        public void AssigningAGroupPassesOverTheChildrenOfLearning()
        {
            // A new child structure with a manifest is placed under the course, and it must not
            // appear among the assignments checked below.
            new Structure { Name = "Fire drill", Parent = Course.Id, HasManifest = true }.Save();
            var group = new UserGroup { Id = Guid.NewGuid(), Name = "Wardens" };
            InMemoryUserGroupDao.Groups.Add(group);
            var assign = new ClickableAdminAssignUserGroup { UserGroupId = group.Id.Value };
            new Page { EnableEventValidation = false }.Controls.Add(assign);
            // Rendering builds the checkboxes, so FindControl can find the course's box by its id
            // and tick it.
            Render(assign);
            ((CheckBox)assign.FindControl(Course.Id.ToString())).Checked = true;

            assign.Click("Assign");

            // Each assignment is a tuple whose first item is a structure id; exactly the Course
            // and Container ids are expected, in that order.
            Assert.Equal(new[] { Course.Id.Value, Container.Id.Value }, Dao.Assignments.Select(a => a.Item1));
        }

        [Fact]
        public void AdminEditSelectsTheFirstBackgroundWhenTheStoredOneIsNotListed()
        {
            // The stored path is not among the offered items, so the list must fall back to the
            // first item, plain.jpg.
            Course.CertificateBackgroundPath = "/images/retired.jpg";
            var edit = new AdminEdit { StructureId = Course.Id, CertificateBackgroundItems = new List<string> { "/images/plain.jpg", "/images/gold.jpg" } };
            new Page { EnableEventValidation = false }.Controls.Add(edit);

            Render(edit);

            Assert.Equal("/images/plain.jpg", ((RadioButtonList)edit.FindControl("rblCertificateBackground")).SelectedValue);
        }

        [Fact]
        public void AdminListEncodesStructureNames()
        {
            Course.Name = "Fire & smoke";
            var list = new AdminList();
            new Page { EnableEventValidation = false }.Controls.Add(list);

            // The ampersand in the name must appear HTML-encoded in the link text.
            Assert.Contains(">Fire &amp; smoke</a>", Render(list));
        }

        [Fact]
        public void LearningProgressSummaryLinksTheCertificateOfTheRowsLearner()
        {
            // The learner is assigned, certificates on completion are enabled, both SCOs are
            // recorded as completed today, and the certificate is created before rendering.
            Structure.AssignUser(new[] { Course.Id.Value }, Learner);
            Course.CertificateCompletion = true;
            Record(Learner, "ITEM-1", ScormLessonStatus.Completed, DateTime.Today);
            Record(Learner, "ITEM-2", ScormLessonStatus.Completed, DateTime.Today);
            Course.CreateCertificate(Learner);

            var html = Render(new LearningProgressSummary { ShowCertificateColumn = true, Users = new List<User> { Learner }, Learning = Course });

            // The certificate link names the row's learner, and the & between its query values is
            // encoded as &amp;.
            Assert.Contains("resource.ashx?structure=" + Course.Id + "&amp;userId=" + Learner.Id + "\"", html);
        }

        [Fact]
        public void UserListSummaryWithoutAUserShowsOnlyItsText()
        {
            // With no user set, the output is exactly the Text, with no markup around it.
            Assert.Equal("Your learning", Render(new UserListSummary { Text = "Your learning" }));
        }

        private static int CountOf(string text, string part)
        {
            // Removing every occurrence and dividing the lost length by the part's length gives
            // the count. For example, two 5-character matches in a 20-character text leave 10, and
            // (20 - 10) / 5 = 2. An empty part makes Replace throw.
            return (text.Length - text.Replace(part, string.Empty).Length) / part.Length;
        }
    }
}
