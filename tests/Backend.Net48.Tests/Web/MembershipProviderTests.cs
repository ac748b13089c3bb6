using System;
using System.Collections.Specialized;
using Xunit;

namespace Backend.Net48.Tests.Web
{
    /// <summary>
    /// Password retrieval by the membership provider, set up with the machine's LocalSqlServer
    /// connection string; the checks here come before any SQL.
    /// </summary>
    public class MembershipProviderTests
    {
        [Fact]
        public void A_password_is_not_retrieved_without_the_required_answer()
        {
            var provider = new SYNEMEX.Web.MembershipProvider();
            provider.Initialize("SYNEMEXMembershipProvider", new NameValueCollection
            {
                { "connectionStringName", "LocalSqlServer" }, { "passwordFormat", "Encrypted" },
                { "enablePasswordRetrieval", "true" }, { "requiresQuestionAndAnswer", "true" }
            });

            Assert.Equal("passwordAnswer", Assert.Throws<ArgumentNullException>(() => provider.GetPassword("learner", null)).ParamName);
        }
    }
}
