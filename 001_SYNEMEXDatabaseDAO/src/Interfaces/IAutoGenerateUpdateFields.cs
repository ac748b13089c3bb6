using System;
namespace SYNEMEX.Database.DAO.Interfaces
{
    /// <summary>
    /// Modification stamps set by SYNEMEXContext.SaveChanges on every save of the entity.
    /// </summary>
    public interface IAutoGenerateUpdateFields
    {
        DateTime? LastModified { get; set; }
        Guid? LastModifiedBy { get; set; }
    }
}
