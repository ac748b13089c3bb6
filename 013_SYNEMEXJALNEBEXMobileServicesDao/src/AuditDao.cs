/*
 * Looks up InBoxAudit rows through a MobileServicesContext that each instance creates and keeps,
 * reached by casting the inherited Context. Rows are matched on handler type, part and device
 * token together, on one audited id, or on a list of audited ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.JALNEBEX.DataInterface.EF;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties;
using SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;
using SYNEMEX.JALNEBEX.MobileServices.Dao;
using System.Data.Entity;

namespace SYNEMEX.JALNEBEX.MobileServices.Dao
{
    public class AuditDao : EntityDao<InBoxAudit>, IAudit
    {
        public AuditDao()
        {
            Context = new MobileServicesContext();
        }

        public InBoxAudit GetByTypeAndDeviceToken(string type, InBoxAudit.InBoxPart part, string deviceToken)
        {
            // Returns null when nothing matches. With no ordering, which of several matching rows
            // comes back is not fixed.
            return ((MobileServicesContext)Context).Audits.FirstOrDefault(a => a.HandlerType == type && a.Part == part && a.DeviceToken == deviceToken);
        }

        public List<InBoxAudit> GetByAuditsIds(List<Guid> ids)
        {
            // Entity Framework turns Contains into a SQL IN filter. The query runs when the new
            // list copies its results.
            return new List<InBoxAudit>(((MobileServicesContext)Context).Audits.Where(a => ids.Contains(a.AuditedId)));
        }
      
        public InBoxAudit GetByAuditId(Guid Id)
        {
            return ((MobileServicesContext)Context).Audits.FirstOrDefault(i => i.AuditedId == Id);
        }
    }
}
