using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    /// <summary>
    /// Generated from P_MEMBERSHIPUPGRADE_EMPLOYMENTDETAILS
    /// </summary>
    public class mu_EmploymentDetails
    {
        /// <summary>
        /// Key of the employment record.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, so employment details can exist without a personal details link.
        /// </summary>
        public Guid? PersonalDetails { get; set; }
        /// <summary>
        /// Job Title
        /// </summary>
        public string JobTitle { get; set; }
        /// <summary>
        /// The validation attributes apply only where DataAnnotations validation runs, such as
        /// model binding. Required rejects a null or empty string.
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        /// <summary>
        /// Employment Type
        /// </summary>
        public string Employment { get; set; }
        /// <summary>
        /// Full Time Education
        /// </summary>
        public string FullTimeEducation { get; set; }
        /// <summary>
        /// Full Time Education End Date
        /// </summary>
        public DateTime? EducationEndDate { get; set; }
        /// <summary>
        /// Employer FK
        /// </summary>
        public Guid? OrganisationId { get; set; }
        /// <summary>
        /// Employer Name. Via Employment Manager.
        /// </summary>
        public string Employer { get; set; }
        /// <summary>
        /// Employer address line 1. Via Employment Manager.
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        public string WorkAddress1 { get; set; }
        /// <summary>
        /// Employer address line 2. Via Employment Manager.
        /// </summary>
        public string WorkAddress2 { get; set; }
        /// <summary>
        /// Employer Town. Via Employment Manager.
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        public string WorkTown { get; set; }
        /// <summary>
        /// Employer County. Via Employment Manager.
        /// </summary>
        public string WorkCounty { get; set; }
        /// <summary>
        /// Employer Country. Via Employment Manager.
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        public string WorkCountry { get; set; }
        /// <summary>
        /// Employer Postocde. Via Employment Manager.
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        public string WorkPostcode { get; set; }
        /// <summary>
        /// Employer email address. Via Employment Manager.
        /// </summary>
        [RegularExpression(@"[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?\.)+[a-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?",
         ErrorMessage = "* Invalid format")]
        [StringLength(100, ErrorMessage = "* Max length of {1} characters")]       
        public string WorkEmail { get; set; }
        /// <summary>
        /// Employer mobile telephone number. Via Employment Manager.
        /// </summary>
        public string WorkMobile { get; set; }
        /// <summary>
        /// Employer land line telephone number. Via Employment Manager.
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        public string WorkTelephone { get; set; }
    }
}
