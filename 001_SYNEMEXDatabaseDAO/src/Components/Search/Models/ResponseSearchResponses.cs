using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Search.Models
{
    /// <summary>
    /// Row of the ef_ResponseSearchResponses table; the columns follow the migrations.
    /// </summary>
    public class ResponseSearchResponses
    {
        public Guid Id { get; set; }
        public Guid ResponseSearchId { get; set; }
        public int Response { get; set; }

        public virtual ResponseSearch ResponseSearch { get; set; }
    }
}
