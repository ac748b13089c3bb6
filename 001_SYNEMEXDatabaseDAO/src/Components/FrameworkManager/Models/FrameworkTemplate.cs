/*
 * Describes one template row in the FrameworkTemplates table. Data annotations set required fields
 * and column lengths for Entity Framework and labels for display. TrackChanges,
 * TrackChangeRecordId and TrackChangeRecordName tag the edited fields, record id and record name
 * used with ITrackedChanges. A template links through OriginalFramework to the template it was
 * copied from, holds a Competency collection and may name a root competency. Score has no setter
 * and is worked out on each read from the vote counts and Modifier.
 */
using SYNEMEX.Database.DAO.Auditing;
using SYNEMEX.Database.DAO.Interfaces;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Web;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    [Table("FrameworkTemplates")]    
    public class FrameworkTemplate : ITrackedChanges
    {

        [TrackChangeRecordId]
        public Guid? Id { get; set; }
        [Display(Name = "Name:")]
        [StringLength(75)]
        [Required]
        [TrackChanges]
        [TrackChangeRecordName]
        public string Name { get; set; }

        [TrackChanges]
        [Display(Name = "Description:")]
        [StringLength(800)]
        public string Description { get; set; }

        /// <summary>
        /// DefaultValue sets nothing at run time; a new template starts as Draft only because Draft
        /// is the enum's zero value.
        /// </summary>
        [Display(Name = "Framework Status")]
        [DefaultValue(FrameworkStatus.Draft)]
        [Required]
        [TrackChanges]
        public FrameworkStatus Status { get; set; }

        [Display(Name = "Date Created")]
        [Required]
        public DateTimeOffset Created { get; set; }

        [Display(Name = "Last Updated")]
        [Required]
        public DateTimeOffset Updated { get; set; }

        [Display(Name = "Available From:")]
        [DisplayFormat(DataFormatString = "{0:dd\\/MM\\/yyyy}")]
        [DataType(DataType.Date)]
        [TrackChanges]
        public DateTimeOffset Availability { get { return _date; } set { _date = value; } }
        /// <summary>
        /// The backing field takes the local clock time when the object is built and converts
        /// implicitly to a DateTimeOffset with the local offset. New templates are therefore
        /// available from their creation time unless this is changed.
        /// </summary>
        private DateTimeOffset _date = DateTime.Now;


        [Display(Name = "Expiry Date:")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd\\/MM\\/yyyy}")]
        [TrackChanges]
        public DateTimeOffset? ExpiryDate { get; set; }

        [Display(Name = "Framework Author")]
        [Required]
        public Guid Author { get; set; }

        [Display(Name = "Framework Version")]
        [Required]
        public int Version { get; set; }

        [Required]
        [TrackChanges]
        [Display(Name = "Organisation:")]
        public Guid Organisation { get; set; }

        [Display(Name = "Master:")]
        [Required]
        [TrackChanges]
        public bool Master { get; set; }

        [Display(Name = "Use as visualise framework:")]
        public Boolean Visualise { get; set; }

        [Display(Name = "Optional Label 1:")]
        [StringLength(50)]
        [TrackChanges]
        public string MetaLabel1 { get; set; }

        [Display(Name = "Optional Value 1:")]
        [StringLength(500)]
        [TrackChanges]
        public string MetaValue1 { get; set; }

        
        [Display(Name = "Optional Label 2:")]
        [StringLength(50)]
        [TrackChanges]
        public string MetaLabel2 { get; set; }

        [Display(Name = "Optional Value 2:")]
        [StringLength(500)]
        [TrackChanges]
        public string MetaValue2 { get; set; }


        
        [Display(Name = "Optional Label 3:")]
        [StringLength(50)]
        [TrackChanges]
        public string MetaLabel3 { get; set; }

        [Display(Name = "Optional Value 3:")]
        [StringLength(500)]
        [TrackChanges]
        public string MetaValue3 { get; set; }


        [Display(Name = "Optional Label 4:")]
        [StringLength(50)]
        [TrackChanges]
        public string MetaLabel4 { get; set; }

        [Display(Name = "Optional Value 4:")]
        [StringLength(500)]
        [TrackChanges]
        public string MetaValue4 { get; set; }


        [Display(Name = "Optional Label 5:")]
        [StringLength(50)]
        [TrackChanges]
        public string MetaLabel5 { get; set; }

        [Display(Name = "Optional Value 5:")]
        [StringLength(500)]
        [TrackChanges]
        public string MetaValue5 { get; set; }


        /// <summary>
        /// Being nullable, MinLevel and MaxLevel start null on a new object whatever their
        /// DefaultValue attributes say.
        /// </summary>
        [Display(Name = "Minimum Level")]
        [DefaultValue(0)]
        [TrackChanges]
        public int? MinLevel { get; set; }

        [Display(Name = "Maximum Level")]
        [DefaultValue(4)]
        [TrackChanges]
        public int? MaxLevel { get; set; }

        [Display(Name = "OriginalFramework")]  
        public Guid? OriginalFramework { get; set; }

        [Display(Name = "Framework Type")]
        [DefaultValue(FrameworkType.Assessment)]
        public FrameworkType? Type { get; set; }

        [Display(Name = "TypeId")]
        public Guid? TypeId { get; set; }

        [Display(Name = "Public")]
        [DefaultValue(false)]
        public Boolean Public { get; set; }

        [Display(Name = "Organisations Default Framework:")]
        [TrackChanges]
        [DefaultValue(false)]
        public Boolean Default { get; set; }

        [DefaultValue(false)]
        [Display(Name = "Use for CPD:")]
        public Boolean Cpd { get; set; }

        [DefaultValue(OrderBy.Asc)]
        [Display(Name = "Level Order:")]
        public OrderBy LevelOrderBy { get; set; }

        [MaxLength(255)]
        [Display(Name = "FirstName")]
        public string FirstName { get;set; }
        [MaxLength(255)]
        [Display(Name = "LastName")]
        public string LastName { get; set; }


        [Display(Name = "Upvotes")]
        public int Upvotes { get; set; }

        [Display(Name = "Downvotes")]
        public int Downvotes { get; set; }

        /// <summary>
        /// A new object starts with Modifier 0, not 1, since DefaultValue assigns nothing, so Score
        /// stays 0 until a modifier is set or loaded.
        /// </summary>
        [Display(Name = "Modifier")]
        [DefaultValue((double)1)]
        public double Modifier { get; set; }

        public int Score
        {
            get
            {
                // Net votes are scaled by Modifier and rounded by Convert.ToInt32, which rounds
                // halves to even: 7 up, 2 down and a modifier of 0.5 give 2.5, returned as 2. A
                // product outside the int range throws OverflowException.
                return Convert.ToInt32((Upvotes - Downvotes) * Modifier);
            }
        }

        public Guid? RootCompetencyGuid { get; set; }

        [ForeignKey("RootCompetencyGuid")]
        public Competency RootCompetency { get; set; }

        /// <summary>
        /// InverseProperty pairs this collection with the FrameworkTemplate navigation on
        /// Competency, so Entity Framework builds one relationship rather than two.
        /// </summary>
        [InverseProperty("FrameworkTemplate")]
        public ICollection<Competency> Competencies { get; set; }

        /// <summary>
        /// A null OriginalFramework leaves this navigation empty. CopiedFrameworkTemplates is its
        /// inverse, listing the templates whose OriginalFramework holds this Id.
        /// </summary>
        [ForeignKey("OriginalFramework")]
        public FrameworkTemplate OrginalFrameworkTemplate { get; set; }

        [InverseProperty("OrginalFrameworkTemplate")]
        public ICollection<FrameworkTemplate> CopiedFrameworkTemplates { get; set; }

        /// <summary>
        /// NotMapped keeps Comment out of the table, so its value is lost once the object is
        /// discarded.
        /// </summary>
        [NotMapped]
        public string Comment { get; set; }

        /// <summary>
        /// Entity Framework stores enum members by number, from Draft as 0 to WaitingForApproval as
        /// 7. Inserting or reordering members changes what saved rows mean, and the same holds for
        /// the other enums here.
        /// </summary>
        public enum FrameworkStatus
        {
            Draft,
            Published,
            Archived,
            Expired,
            Released,
            Review,
            Approved,
            WaitingForApproval
        }

        public enum FrameworkType
        {
            Assessment,
            JobRole,
            Task,
            Individual,
            Template,
            Published
        }

        public enum OrderBy
        {
            Asc,
            Desc
        }
    }
}
