/*
 * Declares create, read, update and delete for template documents; the lookups by template, by
 * application or by both return lists, so many documents can share a template and an application,
 * while GetById returns one.
 */
using QuareRio.Repository.Model;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services
{
    public interface ITemplateDocumentService
    {
        TemplateDocumentDTO GetById(int id);
        List<TemplateDocumentDTO> GetByTemplateId(int id);
        List<TemplateDocumentDTO> GetByApplicationId(int id);
        List<TemplateDocumentDTO> GetByTemplateIdAndApplicationId(int templateId, int applicationId);
        List<TemplateDocumentDTO> GetAll();
        TemplateDocumentDTO Create(TemplateDocumentDTO dto);
        TemplateDocumentDTO Update(TemplateDocumentDTO dto);
        void Delete(int id);
    }
}
