/*
 * Declares the template operations callers rely on: document templates with their fields and
 * programs, the admin view models, and e-mail templates. Create and Update are overloaded by DTO
 * type. The document-template members take the acting person as a PeopleDTO, while the other
 * members that record a person take only its id.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Maintains the document templates (with their fields, programs and documents) and the
    /// e-mail templates.
    /// </summary>
    public interface ITemplateService
    {
        TemplateDocumentDTO CreateDocumentTemplate(TemplateDTO template, PeopleDTO people);

        TemplateDocumentDTO GetTemplateDocument(int id);

        TemplateDocumentDTO UpdateDocumentTemplate(int id, TemplateDTO template, PeopleDTO people);

        void DeleteDocumentTemplate(int id);

        void CreateTemplateProgram(TemplateProgramDTO templateProgram);

        List<TemplateDTO> GetAll();

        TemplateAdminViewModel GetTemplateAdminViewModel();

        void Create(TemplateDTO template, int peopleId);

        void Update(TemplateDTO template, int peopleId);

        void SoftDelete(int id);

        List<TemplateFieldDTO> GetTemplateFieldByTemplateId(int templateId);

        void CreateTemplateField(TemplateFieldDTO templateField, int peopleId);

        void UpdateTemplateField(TemplateFieldDTO templateField, int peopleId);

        void DeleteTemplateField(int id);

        EmailTemplateAdminViewModel GetEmailTemplateAdminViewModel();

        /// <summary>
        /// Unlike the other create and update members, this overload takes no acting person's id.
        /// </summary>
        void Create(EmailTemplateDTO template);

        void Update(EmailTemplateDTO template, int peopleId);

        void DeleteEmailTemplate(int id);

        void SaveEmailTemplateProps(EmailTemplateDTO template);
    }
}
