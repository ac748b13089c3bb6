using System.Web;
using SYNEMEX.JALNEBEX.Users.Domain.DataContracts;
using SYNEMEX.JALNEBEX.VLE.DAO.MsSQL;
using SYNEMEX.JALNEBEX.VLE.Domain.DataContracts;
using SYNEMEX.Library.DAO.MsSQL;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.Domain.DataContracts;
using SYNEMEX.Library.IoC;

namespace SYNEMEX.JALNEBEX.VLE.WebControls
{
    /// <summary>
    /// Start of the learning area in the web application (an httpModules entry): registers in IoC
    /// the SQL Server storage its controls read through, for each service not registered yet: the
    /// structures (IStructureDao) and the users, user groups and relationship links.
    /// </summary>
    public class VleServicesModule : IHttpModule
    {
        private static readonly object Sync = new object();

        public void Init(HttpApplication context)
        {
            lock (Sync)
            {
                Register<IStructureDao, StructureDao>();
                Register<IUserDao, UserDao>();
                Register<IUserGroupDao, UserGroupDao>();
                Register<IRelationshipLinkDao, RelationshipLinkDao>();
            }
        }

        public void Dispose()
        {
        }

        private static void Register<I, T>() where T : class, I
        {
            try
            {
                IoC.Resolve<I>();
            }
            catch (IoCException)
            {
                IoC.AddService<I, T>(typeof(I).FullName);
            }
        }
    }
}
