using System;
using System.ComponentModel.DataAnnotations;
namespace SYNEMEX.Database.DAO.Interfaces
{
    /// <summary>
    /// Interface for fields that should be auto-generated in Create/Delete table data .
    /// </summary>
    public interface IAutoGenerateCreateDeleteDateFields
    {
        /// <summary>
        /// Nullable so an unset value can reach validation, where Required rejects null instead of
        /// silently storing a default date.
        /// </summary>
        [Required]
        DateTime? CreatedOn { get; set; }
        [Required]
        Guid? CreatedBy { get; set; }
        /// <summary>
        /// Null means the record is not deleted.
        /// </summary>
        DateTime? DeletedOn { get; set; }
        Guid? DeletedBy { get; set; }
    }
}
