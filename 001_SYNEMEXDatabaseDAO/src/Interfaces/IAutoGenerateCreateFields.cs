using System;
namespace SYNEMEX.Database.DAO.Interfaces
{
    /// <summary>
    /// Creation stamps set by SYNEMEXContext.SaveChanges when an entity is added.
    /// </summary>
    public interface IAutoGenerateCreateFields
    {
        DateTime? CreatedOn { get; set; }
        Guid? CreatedBy { get; set; }
    }
}
