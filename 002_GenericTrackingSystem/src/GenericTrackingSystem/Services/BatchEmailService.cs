using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Batch e-mails (an e-mail template sent by the batch run in its programs) and their
    /// conditions (the prop value an application holds for HoursToWait hours). Every change
    /// commits. The batch e-mails and conditions carry no audit columns, so peopleId is not
    /// stored.
    /// </summary>
    public class BatchEmailService : IBatchEmailService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly IGSXProgramService _programService;
        private readonly IPropService _propService;

        public BatchEmailService(IRepoUnitOfWork unitOfWork, IMapper mapper, IGSXProgramService programService, IPropService propService)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _programService = programService;
            _propService = propService;
        }

        private void _DeleteWhere<T>(Expression<Func<T, bool>> filter) where T : class
        {
            var repository = _unitOfWork.GetRepository<T>();
            repository.DeleteRange(repository.GetAsQueryable(filter).ToList());
        }

        private T _GetById<T>(int id) where T : class
        {
            return _unitOfWork.GetRepository<T>().GetById(id) ?? throw new ArgumentException($"{typeof(T).Name} {id} does not exist.");
        }

        /// <summary>
        /// Every batch e-mail by id, with its e-mail template, its conditions (with their props)
        /// and its program links (with their programs).
        /// </summary>
        public List<BatchEmailDTO> GetAll()
        {
            var batchEmails = _unitOfWork.GetRepository<BatchEmail>().GetAsQueryable(null, q => q.OrderBy(b => b.BatchEmailId), null,
                b => b.EmailTemplate, b => b.BatchEmailConditions.Select(c => c.Prop), b => b.BatchEmailPrograms.Select(p => p.ZENDALIXProgram)).ToList();
            return _mapper.Map<List<BatchEmailDTO>>(batchEmails);
        }

        /// <summary>
        /// Every batch e-mail, the active programs and the e-mail templates by short name.
        /// </summary>
        public BatchEmailTemplateAdminViewModel GetBatchTemplateAdminViewModel()
        {
            var emailTemplates = _unitOfWork.GetRepository<EmailTemplate>().GetAsQueryable(null, q => q.OrderBy(t => t.ShortName)).ToList();
            return new BatchEmailTemplateAdminViewModel
            {
                BatchEmails = GetAll(),
                Programs = _programService.GetAll().Where(p => p.Active).ToList(),
                EmailTemplates = _mapper.Map<List<EmailTemplateDTO>>(emailTemplates)
            };
        }

        /// <summary>
        /// Removes the batch e-mail with its conditions and program links. An unknown id throws.
        /// </summary>
        public void DeleteBatchEmail(int id)
        {
            var entity = _GetById<BatchEmail>(id);
            _DeleteWhere<BatchEmailCondition>(c => c.BatchEmailId == id);
            _DeleteWhere<BatchEmailProgram>(p => p.BatchEmailId == id);
            _unitOfWork.GetRepository<BatchEmail>().Delete(entity);
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Copies the e-mail template and Active onto the stored batch e-mail and saves its program
        /// links: one without an id is added, the others updated; links the DTO leaves out stay.
        /// The conditions have their own calls. An unknown id throws.
        /// </summary>
        public BatchEmailDTO Update(BatchEmailDTO dto, int peopleId)
        {
            return _SaveBatchEmail(dto, _GetById<BatchEmail>(dto.BatchEmailId));
        }

        /// <summary>
        /// Adds the batch e-mail with its program links.
        /// </summary>
        public BatchEmailDTO Create(BatchEmailDTO dto, int peopleId)
        {
            return _SaveBatchEmail(dto, _unitOfWork.GetRepository<BatchEmail>().Insert(new BatchEmail()));
        }

        private BatchEmailDTO _SaveBatchEmail(BatchEmailDTO dto, BatchEmail entity)
        {
            entity.EmailTemplateId = dto.EmailTemplateId;
            entity.Active = dto.Active;
            var repository = _unitOfWork.GetRepository<BatchEmailProgram>();
            foreach (var program in dto.BatchEmailPrograms)
            {
                var link = program.BatchEmailProgramId == 0
                    ? repository.Insert(new BatchEmailProgram { BatchEmail = entity })
                    : _GetById<BatchEmailProgram>(program.BatchEmailProgramId);
                link.ZENDALIXProgramId = program.ZENDALIXProgramId;
                link.Active = program.Active;
            }
            _unitOfWork.SaveChanges();
            return _mapper.Map<BatchEmailDTO>(entity);
        }

        /// <summary>
        /// Removes the condition. An unknown id throws.
        /// </summary>
        public void DeleteBatchEmailCondition(int id)
        {
            _unitOfWork.GetRepository<BatchEmailCondition>().Delete(_GetById<BatchEmailCondition>(id));
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Copies the condition onto the stored one; a prop id that names no prop is refused, as is
        /// an unknown id.
        /// </summary>
        public BatchEmailConditionDTO Update(BatchEmailConditionDTO dto, int peopleId)
        {
            return _SaveCondition(dto, _GetById<BatchEmailCondition>(dto.BatchEmailConditionId));
        }

        /// <summary>
        /// Adds the condition to its batch e-mail; a prop id that names no prop is refused.
        /// </summary>
        public BatchEmailConditionDTO Create(BatchEmailConditionDTO dto, int peopleId)
        {
            return _SaveCondition(dto, null);
        }

        private BatchEmailConditionDTO _SaveCondition(BatchEmailConditionDTO dto, BatchEmailCondition entity)
        {
            if (_propService.GetById(dto.PropId) == null) throw new ArgumentException($"Prop {dto.PropId} does not exist.");
            entity = entity ?? _unitOfWork.GetRepository<BatchEmailCondition>().Insert(new BatchEmailCondition());
            entity.BatchEmailId = dto.BatchEmailId;
            entity.PropId = dto.PropId;
            entity.Value = dto.Value;
            entity.HoursToWait = dto.HoursToWait;
            _unitOfWork.SaveChanges();
            return _mapper.Map<BatchEmailConditionDTO>(entity);
        }
    }
}
