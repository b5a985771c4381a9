/*
 * Declares lookups of template-application records by their own id, by template program id or by
 * application id, plus listing, create, update and delete by id.
 */
using QuareRio.Repository.Model;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services
{
    public interface ITemplateApplicationService
    {
        TemplateApplicationDTO GetById(int id);
        TemplateApplicationDTO GetByTemplateProgramId(int id);
        TemplateApplicationDTO GetByApplicationId(int id);
        List<TemplateApplicationDTO> GetAll();
        TemplateApplicationDTO Create(TemplateApplicationDTO dto);
        TemplateApplicationDTO Update(TemplateApplicationDTO dto);
        void Delete(int id);
    }
}
