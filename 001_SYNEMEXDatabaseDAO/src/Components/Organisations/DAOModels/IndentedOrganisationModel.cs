using System;

namespace SYNEMEX.Database.DAO.Components.Organisations.DAOModels
{
    /// <summary>
    /// One row of the indented organisation tree read by SYNEMEXContext.OrgIndentSql; the names
    /// match the columns the query returns, and Name carries the indent.
    /// </summary>
    public class IndentedOrganisationModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Logopath { get; set; }
        public string Email { get; set; }
        public bool Enabled { get; set; }
    }
}
