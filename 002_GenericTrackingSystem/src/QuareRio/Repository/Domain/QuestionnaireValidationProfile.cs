/*
 * Pairs a questionnaire id with a person profile id, using plain integers without navigations.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class QuestionnaireValidationProfile
    {
        public int QuestionnaireValidationProfileId { get; set; }

        public int QuestionnaireId { get; set; }

        public int PersonProfileId { get; set; }
    }
}
