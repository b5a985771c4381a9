/*
 * Declares reads and writes for template field values. A single value is found by its field and
 * application, and all of an application's values come back as a list. Insert and Create share the
 * same signature, DeleteRange removes a list of values in one call, and Delete takes only the id.
 */
using QuareRio.Repository.Model;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services
{
    public interface ITemplateFieldValueService
    {
        TemplateFieldValueDTO GetById(int id);
        TemplateFieldValueDTO GetByTemplateFieldIdAndApplicationId(int templateFieldId, int applicationId);
        List<TemplateFieldValueDTO> GetByApplicationId(int id);
        List<TemplateFieldValueDTO> GetAll();
        TemplateFieldValueDTO Insert(TemplateFieldValueDTO dto);
        TemplateFieldValueDTO Create(TemplateFieldValueDTO dto);
        TemplateFieldValueDTO Update(TemplateFieldValueDTO dto);
        void Delete(int id);
        void DeleteRange(List<TemplateFieldValueDTO> dtos);
    }
}
