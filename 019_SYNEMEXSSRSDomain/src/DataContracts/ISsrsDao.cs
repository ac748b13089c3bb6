using System;
using System.Collections.Generic;
using SYNEMEX.Library.Base;

namespace SYNEMEX.SSRS.Domain.DataContracts
{
    /// <summary>
    /// The data store of report definitions (SsrsReport) and of the servers they run on. Its access
    /// level tells whether writes are allowed.
    /// </summary>
    public interface ISsrsDao : IPartiallyReadOnlyObject
    {
        /// <summary>
        /// Stores a new report and returns the Id it was given.
        /// </summary>
        Guid Create(SsrsReport report);

        void Update(SsrsReport report);

        void Delete(Guid id);

        void DeleteAll();

        SsrsReport GetById(Guid id);

        SsrsReport GetByReportType(string reportType);

        List<SsrsReport> GetAll(bool includeNotVisible);

        List<SsrsReport> GetByReportServer(SsrsServer server);

        SsrsServer GetServerById(Guid id);
    }
}
