/*
 * Contract for reading inbox audit records: one by type, inbox part and device token, several by a
 * list of ids, or one by id.
 */
using System;
using System.Collections.Generic;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Models;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.DataContracts
{
    public interface IAudit
    {
        InBoxAudit GetByTypeAndDeviceToken(string type, InBoxAudit.InBoxPart part, string deviceToken);

        List<InBoxAudit> GetByAuditsIds(List<Guid> ids);

        InBoxAudit GetByAuditId(Guid Id);
    }
}
