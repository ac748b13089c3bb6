/*
 * Entity mapped by data annotations onto the tbl_allocatedAssessments table. It describes an
 * assessment with its name, package, release details and option flags. Most columns are named
 * explicitly, and optional settings use nullable types.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Validation;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.aspnet_Tables.Models
{
    [Table("tbl_allocatedAssessments")]
    public class tbl_allocatedAssessments
    {
        /// <summary>
        /// Integer identity key: the database assigns id on insert, so a value set in code is
        /// ignored.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("id")]
        [Key]
        public int id { get; set; }

        /// <summary>
        /// name must be non-null and at most 256 characters, which EF validation checks on save.
        /// </summary>
        [Required]
        [Column("name")]
        [StringLength(256)]
        public string name { get; set; }

        /// <summary>
        /// The ntext type with a MaxLength of no size leaves description unbounded.
        /// </summary>
        [Column("description", TypeName = "ntext"), MaxLength]
        public string description { get; set; }

        [Column("releaseDate")]
        [Required]
        public DateTime releaseDate { get; set; }

        [Column("packageName")]
        [Required]
        [StringLength(512)]
        public string packageName { get; set; }

        /// <summary>
        /// DefaultValue does not assign the property, so a new object starts with null here.
        /// </summary>
        [Column("assessmentCompletion")]
        [DefaultValue(0)]
        public int? assessmentCompletion { get; set; }

        [Column("isSingleAttempt")]
        public bool? isSingleAttempt { get; set; }

        [Column("isEditableResponse")]
        public bool? isEditableResponse { get; set; }

        [Column("isDisableTutorSelection")]
        public bool? isDisableTutorSelection { get; set; }

        [Column("remoteId")]
        public Guid? remoteId { get; set; }

        [Required]
        [Column("qtiVersion")]
        [StringLength(20)]
        public string qtiVersion { get; set; }

        [Column("releasedBy")]
        public Guid? releasedBy { get; set; }

        [Column("EmailValidation")]
        public bool? EmailValidation { get; set; }

        [Column("assessorAssessment")]
        public bool? assessorAssessment { get; set; }

        [Column("mandatoryWeb")]
        public bool? mandatoryWeb { get; set; }

        [Column("SchemeScored")]
        public bool? SchemeScored { get; set; }

        [Column("SchemeId")]
        public Guid? SchemeId { get; set; }

        [Column("Placement")]
        public bool? Placement { get; set; }

        [Column("CreateObserver")]
        public bool? CreateObserver { get; set; }


        [Column("MasteryScore")]
        public double? MasteryScore { get; set; }

        [Column("Peer")]
        public bool? Peer { get; set; }

        /// <summary>
        /// A new object starts with Ordinal at 0, since DefaultValue(99999) assigns nothing, and
        /// the int type already makes the column non-nullable.
        /// </summary>
        [Column("Ordinal")]
        [DefaultValue(99999)]
        [Required]
        public int Ordinal { get; set; }

        /// <summary>
        /// These last properties have no Column attribute, so EF names their columns after the
        /// properties by convention, and Version gets no length limit.
        /// </summary>
        public Guid? ResourceId { get; set; }

        public string Version { get; set; }

        public bool? sendMobile { get; set; }
    }
}
