/*
 * Declares create, read, update and delete for template fields, with list lookups by template id
 * or prop id; create and update also take the acting person's id, while delete takes only the
 * field id.
 */
using QuareRio.Repository.Model;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services
{
    public interface ITemplateFieldService
    {
        TemplateFieldDTO GetById(int id);
        List<TemplateFieldDTO> GetByTemplateId(int id);
        List<TemplateFieldDTO> GetAll();
        List<TemplateFieldDTO> GetByPropId(int id);
        TemplateFieldDTO Create(TemplateFieldDTO dto, int peopleId);
        TemplateFieldDTO Update(TemplateFieldDTO dto, int peopleId);
        void Delete(int id);
    }
}
