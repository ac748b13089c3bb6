using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.VLE
{
    /// <summary>
    /// Row of the ef_StructureSco table; the columns follow the migrations.
    /// </summary>
    public class StructureSco
    {
        public Guid StructureId { get; set; }
        public string ScoId { get; set; }
        public bool Disabled { get; set; }
        public string Name { get; set; }
    }
}
