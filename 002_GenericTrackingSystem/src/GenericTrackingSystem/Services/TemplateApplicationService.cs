/*
 * Reads and writes TemplateApplication rows through a shared unit of work and converts between
 * entities and TemplateApplicationDTO with AutoMapper. Every lookup goes through GetAsQueryable,
 * which hands a filter and optional eager-load paths to the generic repository's Get. Each write
 * changes the repository, then calls Save on the same unit of work, then maps the entity back to a
 * DTO.
 */
using QuareRio.Repository;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using QuareRio.Repository.Model;
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Security.Cryptography;

namespace GenericTrackingSystem.Services
{
    public class TemplateApplicationService : ITemplateApplicationService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public TemplateApplicationService(IRepoUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        private IEnumerable<TemplateApplication> GetAsQueryable(
       System.Linq.Expressions.Expression<Func<TemplateApplication, bool>> filter = null,
       params System.Linq.Expressions.Expression<Func<TemplateApplication, object>>[] includeProperties)
        {
            return _unitOfWork.GetRepository<TemplateApplication>().Get(
                filter,
                null,
                null,
                false,
                includeProperties);
        }

        public TemplateApplicationDTO GetById(int id)
        {
            if (id <= 0) { throw new ArgumentException("Invalid id"); }
            // No include paths are given, so related data such as TemplateProgram and
            // TemplateFieldValues is not requested eagerly here, unlike GetAll.
            var obj = GetAsQueryable(n => n.TemplateApplicationId == id);
            return obj == null ? null : _mapper.Map<TemplateApplicationDTO>(obj.FirstOrDefault());
        }
        public TemplateApplicationDTO GetByTemplateProgramId(int id)
        {
            if (id <= 0) { throw new ArgumentException("Invalid id"); }
            // If several applications share a TemplateProgramId, only the first one enumerated is
            // returned.
            var obj = GetAsQueryable(n => n.TemplateProgramId == id);
            return obj == null ? null : _mapper.Map<TemplateApplicationDTO>(obj.FirstOrDefault());
        }

        public TemplateApplicationDTO GetByApplicationId(int id)
        {
            if (id <= 0) { throw new ArgumentException("Invalid id"); }
            var obj = GetAsQueryable(n => n.ZENDALIXApplicationId == id);
            return obj == null ? null : _mapper.Map<TemplateApplicationDTO>(obj.FirstOrDefault());
        }
        public List<TemplateApplicationDTO> GetAll()
        {
            // The nested Select path also loads each field value's TemplateField, so the mapped
            // DTOs can carry field definitions alongside their values.
            var obj = GetAsQueryable(includeProperties: new System.Linq.Expressions.Expression<Func<TemplateApplication, object>>[] {
                x => x.TemplateProgram
                , x => x.Application
                , x => x.TemplateFieldValues
                , x => x.TemplateFieldValues.Select(tf => tf.TemplateField)
                , x => x.TemplateDocuments
            });
            return obj == null ? null : _mapper.Map<List<TemplateApplicationDTO>>(obj);
        }

        public TemplateApplicationDTO Create(TemplateApplicationDTO dto)
        {
            if (dto == null) { throw new ArgumentNullException(nameof(dto)); }
            var entity = _mapper.Map<TemplateApplication>(dto);
            _unitOfWork.GetRepository<TemplateApplication>().Insert(entity);
            // Save runs before the entity is mapped back, so the returned DTO reflects the entity
            // after it was stored.
            _unitOfWork.Save();
            return _mapper.Map<TemplateApplicationDTO>(entity);
        }

        public TemplateApplicationDTO Update(TemplateApplicationDTO dto)
        {
            if (dto == null) { throw new ArgumentNullException(nameof(dto)); }
            // A DTO whose TemplateApplicationId matches no row, including an unset 0, ends in
            // InvalidOperationException; no insert is made.
            var entity = GetAsQueryable(n => n.TemplateApplicationId == dto.TemplateApplicationId).FirstOrDefault();
            if (entity == null) { throw new InvalidOperationException("TemplateApplication not found"); }

            // Only these two foreign keys are copied; other DTO values are ignored and the stored
            // ones are kept.
            entity.TemplateProgramId = dto.TemplateProgramId;
            entity.ZENDALIXApplicationId = dto.ZENDALIXApplicationId;

            _unitOfWork.GetRepository<TemplateApplication>().Update(entity);
            _unitOfWork.Save();
            return _mapper.Map<TemplateApplicationDTO>(entity);
        }

        public void Delete(int id)
        {
            if (id <= 0) { throw new ArgumentException("Invalid id"); }
            // The id goes straight to the repository without loading the row first, unlike
            // TemplateDocumentService.Delete.
            _unitOfWork.GetRepository<TemplateApplication>().Delete(id);
            _unitOfWork.Save();
        }
    }
}
