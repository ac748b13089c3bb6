/*
 * Query helpers for Organisation sets: one keeps rows of one type, the other chains untracked
 * reads, HideDeleted and that type filter.
 */
using System.Data.Entity;
using System.Linq;
using SYNEMEX.Database.DAO;
using SYNEMEX.Database.DAO.Models.Organisations;

namespace SYNEMEX.JALNEBEX.Organisations.DAO.SYNEMEXDatabase
{
    public static class Extension
    {
        /// <summary>
        /// Omitting type still filters, matching only rows whose Type is 0.
        /// </summary>
        public static IQueryable<Organisation> FilterByType(this IQueryable<Organisation> orgs, byte type = 0)
        {
            return orgs.Where(o => o.Type == type);
        }

        public static IQueryable<Organisation> Basic(this IQueryable<Organisation> orgs, byte type = 0)
        {
            return orgs.AsNoTracking().HideDeleted().FilterByType(type);
        }
    }
}
