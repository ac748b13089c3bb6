using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationFormTemplate table; the columns follow the migrations.
    /// </summary>
    public class OrganisationFormTemplate
    {
        public Guid Id { get; set; }
        public Guid FormTemplateId { get; set; }
        public Guid OrganisationId { get; set; }
        public Guid ModuleId { get; set; }
        public Guid Version { get; set; }
        public DateTime DateTimeCreated { get; set; }
        public DateTime? DateTimeModified { get; set; }
        public Guid ProductId { get; set; }
    }
}
