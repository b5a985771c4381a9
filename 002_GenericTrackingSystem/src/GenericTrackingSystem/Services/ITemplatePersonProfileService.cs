/*
 * Declares create, read, update and delete for template person profile records; the lookups by
 * template id and by person profile id each return one DTO rather than a list.
 */
using GenericTrackingSystem.Repository.Model;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services
{
    public interface ITemplatePersonProfileService
    {
        TemplatePersonProfileDTO GetById(int id);
        TemplatePersonProfileDTO GetByTemplateId(int id);
        TemplatePersonProfileDTO GetByPersonProfileId(int id);
        List<TemplatePersonProfileDTO> GetAll();
        TemplatePersonProfileDTO Create(TemplatePersonProfileDTO dto);
        TemplatePersonProfileDTO Update(TemplatePersonProfileDTO dto);
        void Delete(int id);
    }
}
