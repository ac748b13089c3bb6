/*
 * Lighter counterpart of Item. It keeps only the type, style, template id, progress, proficiency,
 * visibility, action plan, deadline and completion settings.
 */
namespace Synemex.Forms.Epad.Models
{
    public class SimpleItem : SimpleEpadBase
    {
        public string Type { get; set; }
        
        /// <summary>
        /// Unlike Item.Style, which defaults to "single", this starts null when not set.
        /// </summary>
        public string Style { get; set; }

        public string FormTemplateId { get; set; }
        
        public bool HasProgress { get; set; }
        
        public bool IsProficiency { get; set; }
        
        public int ProficiencyTotal { get; set; }
        
        public bool Hidden { get; set; }
        
        public bool IsActionPlan { get; set; }
        
        public DeadlineType DeadlineType { get; set; }
        
        public int DeadlineOffset { get; set; }
        
        public int TargetCompletions { get; set; }
        
        public int CompletionThreshold { get; set; }
        
        public int CompletionCount { get; set; }
    }
}
