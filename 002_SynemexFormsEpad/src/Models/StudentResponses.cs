/*
 * Holds one student response summary with its score, total, completions and a form id normalised
 * to lower case.
 */
using System;

namespace Synemex.Forms.Epad.Models
{
    public class StudentResponses
    {
        private string _formId;
        public int ResponseId { get; set; }
        /// <summary>
        /// The setter lowercases with the current culture, so "AbC" is stored as "abc". Null stays
        /// null through the ?. operator.
        /// </summary>
        public string FormId { get=> _formId;
            set => _formId = value?.ToLower(); }
        public DateTime? DateCompleted { get; set; }
        public string Reference { get; set; }
        public int Completions { get; set; }
        public float Score { get; set; }
        public float TotalScore { get; set; }
        public string ItemId { get; set; }
    }
}
