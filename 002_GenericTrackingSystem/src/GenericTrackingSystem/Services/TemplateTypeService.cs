/*
 * Handles lookup, creation, update and deletion of template types, using AutoMapper to convert
 * between TemplateType entities and TemplateTypeDTO objects. All data access goes through one
 * injected unit of work. Reads pass through GetAsQueryable, which always sorts by ShortName.
 * Writes first change the repository and then call Save on the unit of work. Arguments are checked
 * before the repository is touched.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using QuareRio.Repository.Model;
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace GenericTrackingSystem.Services
{
    public class TemplateTypeService : ITemplateTypeService
    {
        /// <summary>
        /// Shared by every method; each write calls Save on it after changing the repository.
        /// </summary>
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        public TemplateTypeService(IRepoUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public TemplateTypeDTO GetById(int id)
        {
            if (id <= 0) throw new ArgumentException("Invalid id");

            var resultEntity = _unitOfWork.GetRepository<TemplateType>().GetById(id);
            // An id with no matching entity yields null rather than an exception.
            return resultEntity == null ? null : _mapper.Map<TemplateTypeDTO>(resultEntity);
        }

        public TemplateTypeDTO GetByName(string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");
            // Matches ShortName exactly; if several match, FirstOrDefault returns the first in
            // ShortName order.
            var result = GetAsQueryable(n => n.ShortName == name);
            return result == null ? null : _mapper.Map<TemplateTypeDTO>(result.FirstOrDefault());
        }
        public List<TemplateTypeDTO> GetAll()
        {
            // No filter is given, so every template type is loaded, with each one's Templates
            // navigation included.
            var result = GetAsQueryable(includeProperties: new Expression<Func<TemplateType, object>>[] {
            i => i.Templates
            }
            );
            return result == null ? null : _mapper.Map<List<TemplateTypeDTO>>(result.ToList());

        }
        /// <summary>
        /// A null filter is passed on to the repository unchanged, and ordering is always ascending
        /// by ShortName.
        /// </summary>
        private IEnumerable<TemplateType> GetAsQueryable(Expression<Func<TemplateType, bool>> filter = null,
            params Expression<Func<TemplateType, object>>[] includeProperties)
        {
            return _unitOfWork.GetRepository<TemplateType>().Get(
           filter,
           o => o.OrderBy(b => b.ShortName),
           includeProperties: includeProperties);
        }

        public TemplateTypeDTO Create(TemplateTypeDTO dto, int peopleId)
        {
            if (dto == null) throw new ArgumentNullException("dto");
            // peopleId must be positive or an ArgumentException is thrown.
            if (peopleId <= 0) throw new ArgumentException("Invalid peopleId");
            var entity = _mapper.Map<TemplateType>(dto);
            _unitOfWork.GetRepository<TemplateType>().Insert(entity);
            _unitOfWork.Save();
            // Mapped after Save, so the returned DTO reflects the entity as it stands after
            // saving.
            return _mapper.Map<TemplateTypeDTO>(entity);
        }

        public TemplateTypeDTO Update(TemplateTypeDTO dto, int peopleId)
        {
            if (dto == null) throw new ArgumentNullException("dto");
            if (peopleId <= 0) throw new ArgumentException("Invalid peopleId");
            var templateTypeToUpdate = _unitOfWork.GetRepository<TemplateType>().GetById(dto.TemplateTypeId);
            if (templateTypeToUpdate == null) throw new ArgumentException("Invalid TemplateTypeId");
            // Only ShortName, Description and IsActive are copied from the DTO; other DTO fields
            // do not reach the entity.
            templateTypeToUpdate.ShortName = dto.ShortName;
            templateTypeToUpdate.Description = dto.Description;
            templateTypeToUpdate.IsActive = dto.IsActive;
            _unitOfWork.GetRepository<TemplateType>().Update(templateTypeToUpdate);
            _unitOfWork.Save();
            return _mapper.Map<TemplateTypeDTO>(templateTypeToUpdate);
        }

        public void Delete(int id)
        {
            if (id <= 0) throw new ArgumentException("Invalid id");
            var templateTypeToDelete = _unitOfWork.GetRepository<TemplateType>().GetById(id);
            // An id with no matching entity throws here, unlike GetById, which returns null.
            if (templateTypeToDelete == null) throw new ArgumentException("Invalid TemplateTypeId");
            _unitOfWork.GetRepository<TemplateType>().Delete(templateTypeToDelete);
            _unitOfWork.Save();
        }
    }
}
