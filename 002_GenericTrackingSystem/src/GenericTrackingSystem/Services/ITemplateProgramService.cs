/*
 * Declares create, read, update and delete for template programs; the lookup by template id
 * returns one DTO, while the lookup by ZENDALIX program id returns a list.
 */
using QuareRio.Repository.Model;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services
{
    public interface ITemplateProgramService
    {
        TemplateProgramDTO GetById(int id);
        TemplateProgramDTO GetByTemplateId(int id);
        List<TemplateProgramDTO> GetByZENDALIXProgramId(int id);
        List<TemplateProgramDTO> GetAll();
        TemplateProgramDTO Create(TemplateProgramDTO dto);
        TemplateProgramDTO Update(TemplateProgramDTO dto);
        void Delete(int id);
    }
}
