/*
 * Declares the contract for building questionnaire views and admin screens and for saving or
 * deleting questionnaires, their group formats, question props and validation profiles. Most
 * writes take the acting person's id, while the add and delete methods for validation profiles
 * return a refreshed QuestionnaireAdminViewModel, so a caller can redraw the screen without a
 * second call.
 */
using System.Collections.Generic;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    public interface IQuestionnairesService
    {
        ApplicationQuestionnaireViewModel GetApplicationQuestionnaireViewModel(int propId, int appId, PeopleDTO people, int? tabDetailId, int sectionId);
        void SaveQuestionGroupFormat(List<QuestionGroupFormatDTO> questionGroupFormatDTOs, int peopleId);
        QuestionnaireAdminViewModel GetQuestionnaireAdminViewModel(int peopleId);
        TriggerQuestionValues GetTrigerQuestionValues(int questionId);
        void SaveQuestionnaire(QuestionnaireDTO questionnaire, int peopleId);
        void DeleteQuestionnaire(int questionnaireId, int peopleId);
        QuestionPropsViewModel GetQuestionPropViewModel(int questionnaireId);
        List<QuestionGroupDTO> GetQuestionnaireGroups(int questionnaireId);
        /// <summary>
        /// Returns a HashSet, so repeated question strings collapse to one entry.
        /// </summary>
        HashSet<string> GetQuestions(int questionnaireId);
        /// <summary>
        /// The return type is nullable, so callers must check HasValue before using the id.
        /// </summary>
        int? GetQuestionIdFromGroupAndOrder(int questionGroupId, int questionOrder);
        /// <summary>
        /// appId defaults to null, so the view model can be requested without an application.
        /// </summary>
        GetQuestionnaireViewModel GetQuestionnaireViewModel(int questionnaireId, int? appId = null);
        int GetPropIdFromQuestionId(int questionId);
        string GetDbValueFromPropIdAndDisplayValue(int propId, string displayValue);
        void SaveQuestionProp(QuestionPropDTO questionProp, int peopleId);
        DeleteMessageDTO DeleteQuestionProp(int questionPropId);
        System.Linq.IQueryable<QuestionnaireContainerPropertyDTO> GetAllQuestionnaireContainerPropertiesAsQueryable();
        QuestionnaireAdminViewModel AddQuestionnaireValidationProfile(QuestionnaireValidationProfileDTO personProfile, int peopleId);
        QuestionnaireAdminViewModel DeleteQuestionnaireValidationProfile(int questionnaireValidationProfileId, int peopleId);

        void AddRangeQuestionnaireValidationProfile(List<QuestionnaireValidationProfileDTO> validationPersonProfiles);
        void Dispose();
    }
}
