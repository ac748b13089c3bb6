using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    /// <summary>
    /// Generated from P_MEMBERSHIPUPGRADE_PERSONALDETAILS
    /// </summary>
    public class mu_PersonalDetails
    {
        /// <summary>
        /// Key of the personal details record.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, so the record can exist before it is linked to a user.
        /// </summary>
        public Guid? UserId { get; set; }
        [Required]
        /// <summary>
        /// Personal Title.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Personal Postnominal
        /// </summary>
        public string Postnominal { get; set; }
        /// <summary>
        /// The first character must fall in the allowed letter ranges; after it come up to 50 more
        /// letters, apostrophes, dots, whitespace or hyphens. StringLength still caps the whole
        /// name at 30.
        /// </summary>
        [RegularExpression(@"^[A-ÿ\u00c0-\u017e][A-ÿ'.\s-'\u00c0-\u017e]{0,50}$", ErrorMessage = "* contains invalid characters")]
        [Required(ErrorMessage = "* Required")]
        [StringLength(30, ErrorMessage = "* Max length of {1} characters")]
        /// <summary>
        /// Personal First Name
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// Same rules as FirstName. A surname such as O'Neil-Smith passes, while a leading hyphen
        /// fails the first-character class.
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        [RegularExpression(@"^[A-ÿ\u00c0-\u017e][A-ÿ'.\s-'\u00c0-\u017e]{0,50}$", ErrorMessage = "* contains invalid characters")]
        [StringLength(30, ErrorMessage = "* Max length of {1} characters")]
        /// <summary>
        /// Personal Last Name
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// Personal Preferred name
        /// </summary>
        public string Preferred { get; set; }
        /// <summary>
        /// Shown and edited as day/month/year, for example 05/03/1990. Required still fails when
        /// the value is null.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true)]
        [Required(ErrorMessage = "* Required")]
        /// <summary>
        /// Personal Date of Birth
        /// </summary>
        public DateTime? DateOfBirth { get; set; }
        /// <summary>
        /// Personal work email address
        /// </summary>
        [StringLength(100, ErrorMessage = "* Max length of {1} characters")]
        [Required(ErrorMessage = "* Required")]
        [RegularExpression(@"[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?\.)+[a-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?",
        ErrorMessage = "* Invalid format")]
        public string PersonalEmail { get; set; }
        /// <summary>
        /// Personal mobile telephone number
        /// </summary>
        public string PersonalMobile { get; set; }
        /// <summary>
        /// Personal landline number
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        public string HomeTelephone { get; set; }
        /// <summary>
        /// HomeAddress1, HomeTown, HomeCountry and HomePostcode are required; line 2 and County may
        /// stay empty.
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        /// <summary>
        /// Personal Home address line 1
        /// </summary>
        public string HomeAddress1 { get; set; }
        /// <summary>
        /// Personal Home address line 2
        /// </summary>
        public string HomeAddress2 { get; set; }
        /// <summary>
        /// Personal Home offcie Town
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        public string HomeTown { get; set; }
        /// <summary>
        /// Personal Home office County
        /// </summary>
        public string HomeCounty { get; set; }
        /// <summary>
        /// Personal Home office Country
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        public string HomeCountry { get; set; }
        /// <summary>
        /// Personal Home office postcode.
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        public string HomePostcode { get; set; }
        /// <summary>
        /// Personal Organisation FK
        /// </summary>
        public Guid? Organisation { get; set; }
    }
}
