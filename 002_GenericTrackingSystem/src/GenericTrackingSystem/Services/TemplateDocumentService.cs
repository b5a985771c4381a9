/*
 * Serves TemplateDocument records in the same way as TemplateApplicationService. Readers build a
 * filter and a set of eager-load paths, GetAsQueryable forwards them to the repository's Get, and
 * the results are mapped to TemplateDocumentDTO. GetById and GetByTemplateId load the richest
 * graph, including field values with their TemplateField. The application-scoped readers and
 * GetAll load only Template and TemplateApplication. Create, Update and Delete each modify the
 * repository and then call Save on the shared unit of work.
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
    public class TemplateDocumentService : ITemplateDocumentService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public TemplateDocumentService(IRepoUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        private IEnumerable<TemplateDocument> GetAsQueryable(
       System.Linq.Expressions.Expression<Func<TemplateDocument, bool>> filter = null,
       params System.Linq.Expressions.Expression<Func<TemplateDocument, object>>[] includeProperties)
        {
            return _unitOfWork.GetRepository<TemplateDocument>().Get(
                filter,
                null,
                null,
                false,
                includeProperties);
        }

        public TemplateDocumentDTO GetById(int id)
        {
            if (id <= 0) { throw new ArgumentException("Invalid id"); }
            // Loads the template, the document's field values with their field definitions, and
            // its TemplateApplication, so one call yields a complete document DTO.
            var obj = GetAsQueryable(n => n.TemplateDocumentId == id,
                includeProperties: new System.Linq.Expressions.Expression<Func<TemplateDocument, object>>[] {
                    x => x.Template
                    , x => x.TemplateFieldValues
                    , x => x.TemplateFieldValues.Select(tf => tf.TemplateField)
                    , x => x.TemplateApplication
                });
            return obj == null ? null : _mapper.Map<TemplateDocumentDTO>(obj.FirstOrDefault());
        }

        public List<TemplateDocumentDTO> GetByTemplateId(int id)
        {
            if (id <= 0) { throw new ArgumentException("Invalid id"); }
            var obj = GetAsQueryable(
                n => n.TemplateId == id,
                includeProperties: new System.Linq.Expressions.Expression<Func<TemplateDocument, object>>[] {
                    x => x.Template
                    , x => x.TemplateFieldValues
                    , x => x.TemplateFieldValues.Select(tf => tf.TemplateField)
                    , x => x.TemplateApplication
                });
            // ToList materializes the query before mapping, so a template with no documents yields
            // an empty list.
            return obj == null ? null : _mapper.Map<List<TemplateDocumentDTO>>(obj.ToList());
        }

        public List<TemplateDocumentDTO> GetByApplicationId(int id)
        {
            if (id <= 0) { throw new ArgumentException("Invalid id"); }
            // The id is matched against TemplateApplicationId, the TemplateApplication key, not
            // the ZENDALIXApplicationId that TemplateApplicationService.GetByApplicationId uses.
            var obj = GetAsQueryable(
                n => n.TemplateApplicationId == id,
                includeProperties: new System.Linq.Expressions.Expression<Func<TemplateDocument, object>>[] {
                    x => x.Template
                    , x => x.TemplateApplication
                });
            return obj == null ? null : _mapper.Map<List<TemplateDocumentDTO>>(obj.ToList());
        }
        /// <summary>
        /// Both conditions must hold, so a document of template 3 under application 7 is returned
        /// for (3, 7) but not for (3, 8).
        /// </summary>
        public List<TemplateDocumentDTO> GetByTemplateIdAndApplicationId(int templateId, int applicationId)
        {
            // Validate input parameters
            if (templateId <= 0) { throw new ArgumentException("Invalid templateId"); }
            if (applicationId <= 0) { throw new ArgumentException("Invalid applicationId"); }
            // Retrieve documents matching the specified templateId and applicationId
            var obj = GetAsQueryable(
                n => n.TemplateId == templateId && n.TemplateApplicationId == applicationId,
                includeProperties: new System.Linq.Expressions.Expression<Func<TemplateDocument, object>>[] {
            x => x.Template, // Include the related template entity
            x => x.TemplateApplication, // Include the related template application entity
                });
            // Convert the result to a list of DTOs or return null if the query returned null
            return obj == null ? null : _mapper.Map<List<TemplateDocumentDTO>>(obj.ToList());
        }



        public List<TemplateDocumentDTO> GetAll()
        {
            // Field values are not requested here, unlike GetById and GetByTemplateId.
            var obj = GetAsQueryable(
                includeProperties: new System.Linq.Expressions.Expression<Func<TemplateDocument, object>>[] {
                x => x.Template
                , x => x.TemplateApplication
                });
            return obj == null ? null : _mapper.Map<List<TemplateDocumentDTO>>(obj.ToList());
        }

        public TemplateDocumentDTO Create(TemplateDocumentDTO dto)
        {
            if (dto == null) { throw new ArgumentNullException(nameof(dto)); }
            var entity = _mapper.Map<TemplateDocument>(dto);
            _unitOfWork.GetRepository<TemplateDocument>().Insert(entity);
            // Save runs before the entity is mapped back, so the DTO reflects the entity as
            // stored.
            _unitOfWork.Save();
            return _mapper.Map<TemplateDocumentDTO>(entity);
        }
        public TemplateDocumentDTO Update(TemplateDocumentDTO dto)
        {
            if (dto == null) { throw new ArgumentNullException(nameof(dto)); }
            // Loads by primary key through the repository's GetById rather than GetAsQueryable; a
            // missing row throws ArgumentException with the same message used for a bad id.
            var entity = _unitOfWork.GetRepository<TemplateDocument>().GetById(dto.TemplateDocumentId);
            if (entity == null) { throw new ArgumentException("Invalid id"); }
            // These seven properties are copied from the DTO, and any others keep their stored
            // values. Modified and ModifiedById are taken as given, so the caller supplies the
            // change time and user.
            entity.TemplateId = dto.TemplateId;
            entity.TemplateApplicationId = dto.TemplateApplicationId;
            entity.DocumentPath = dto.DocumentPath;
            entity.Status = dto.Status;
            entity.Modified = dto.Modified;
            entity.CreatedById = dto.CreatedById;
            entity.ModifiedById = dto.ModifiedById;

            _unitOfWork.GetRepository<TemplateDocument>().Update(entity);
            _unitOfWork.Save();
            return _mapper.Map<TemplateDocumentDTO>(entity);
        }

        public void Delete(int id)
        {
            if (id <= 0) { throw new ArgumentException("Invalid id"); }
            // The row is loaded first, so a missing id fails with ArgumentException before
            // anything is deleted; the loaded entity itself is then passed to Delete.
            var entity = _unitOfWork.GetRepository<TemplateDocument>().GetById(id);
            if (entity == null) { throw new ArgumentException("Invalid id"); }
            _unitOfWork.GetRepository<TemplateDocument>().Delete(entity);
            _unitOfWork.Save();
        }

    }
}
