/*
 * Links one questionnaire to one prop by id and by navigation property. It also records, as user
 * ids and DateTime values, who created the link, who last updated it and when.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class QuestionnaireContainerPropertyDTO
    {
        public int QuestionnaireContainerPropertyId { get; set; }
        public int QuestionnaireId { get; set; }
        public QuestionnaireDTO Questionnaire { get; set; }
        public int PropId { get; set; }
        public PropDTO Prop { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
