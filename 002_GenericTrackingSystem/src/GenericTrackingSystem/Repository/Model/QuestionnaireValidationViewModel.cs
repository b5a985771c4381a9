using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// Client-side rule set for one questionnaire; QuestionRules starts empty so an empty rule set
    /// serialises as an empty list.
    /// </summary>
    public class QuestionnaireValidationViewModel
    {
        public int QuestionnaireId { get; set; }
        public List<QuestionRuleViewModel> QuestionRules { get; set; } = new List<QuestionRuleViewModel>();
        public bool ValidationAppliesForCurrentUser { get; set; } // If the current user is the questionnaire validation profile(s), validation applies            
    }
}
