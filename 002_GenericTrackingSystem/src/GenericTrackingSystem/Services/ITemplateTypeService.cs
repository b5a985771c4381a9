/*
 * Declares template type lookup by id, by name or as a list, plus maintenance: Create and Update
 * take the acting person's id and return a DTO, and Delete takes only an id.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Reads and maintains the template types.
    /// </summary>
    public interface ITemplateTypeService
    {
        TemplateTypeDTO GetById(int id);

        TemplateTypeDTO GetByName(string name);

        List<TemplateTypeDTO> GetAll();

        TemplateTypeDTO Create(TemplateTypeDTO dto, int peopleId);

        TemplateTypeDTO Update(TemplateTypeDTO dto, int peopleId);

        void Delete(int id);
    }
}
