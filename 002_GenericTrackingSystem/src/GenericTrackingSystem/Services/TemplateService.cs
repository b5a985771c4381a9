using AutoMapper;
using GenericTrackingSystem.Features.FieldMerge;
using GenericTrackingSystem.Repository.Model;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using QuareRio.Repository.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Document templates with their fields and programs, the documents made from them for
    /// applications, and the e-mail templates with their programs and props. The documents,
    /// template applications, template types, programs and props are read and written through
    /// their own services. Every change commits.
    /// </summary>
    /// <remarks>
    /// A template's TemplateFilePath is a path under the site ("~/App_Data/Templates/offer.docx"),
    /// which the field merge maps with Server.MapPath. A document made from it is written to the
    /// template's ArchivedDocumentPath folder when one is set, else beside the template file.
    /// </remarks>
    public class TemplateService : ITemplateService
    {
        /// <summary>
        /// The folder of the site that holds the template files.
        /// </summary>
        public const string DocumentTemplateStoragePath = "~/App_Data/Templates/";

        private const string DocumentCreated = "Created";
        private const string DocumentUpdated = "Updated";

        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly ITemplateDocumentService _templateDocumentService;
        private readonly ITemplateApplicationService _templateApplicationService;
        private readonly ITemplateTypeService _templateTypeService;
        private readonly IGSXProgramService _programService;
        private readonly IPropService _propService;

        public TemplateService(IRepoUnitOfWork unitOfWork, IMapper mapper, ITemplateDocumentService templateDocumentService,
            ITemplateApplicationService templateApplicationService, ITemplateTypeService templateTypeService,
            IGSXProgramService programService, IPropService propService)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _templateDocumentService = templateDocumentService;
            _templateApplicationService = templateApplicationService;
            _templateTypeService = templateTypeService;
            _programService = programService;
            _propService = propService;
        }

        #region Helpers
        private IQueryable<T> _Query<T>(Expression<Func<T, bool>> filter = null, params Expression<Func<T, object>>[] includes) where T : class
        {
            return _unitOfWork.GetRepository<T>().GetAsQueryable(filter, null, null, includes);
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
        /// Refuses a prop id that names no prop; null (no prop) passes.
        /// </summary>
        private void _CheckProp(int? propId)
        {
            if (propId.HasValue && _propService.GetById(propId.Value) == null)
                throw new ArgumentException($"Prop {propId} does not exist.");
        }

        private List<ZENDALIXProgramDTO> _GetActivePrograms()
        {
            return _programService.GetAll().Where(p => p.Active).ToList();
        }

        /// <summary>
        /// The template with its type and its fields.
        /// </summary>
        private Template _GetTemplateWithFields(int templateId)
        {
            return _Query<Template>(t => t.TemplateId == templateId, t => t.TemplateType, t => t.TemplateFields).FirstOrDefault()
                ?? throw new ArgumentException($"Template {templateId} does not exist.");
        }

        /// <summary>
        /// Writes the document at documentPath from the template file with the value of each
        /// active field merged (the field name is the text it replaces): the user's entry in
        /// dataFields for a user input field, else the application's value of the field's prop,
        /// else the field's default value. Answers the values for the document to record.
        /// </summary>
        private List<TemplateFieldValue> _MergeDocument(Template template, string documentPath, int applicationId, Dictionary<string, object> dataFields)
        {
            var mergeFields = new Dictionary<string, string>();
            var values = new List<TemplateFieldValue>();
            foreach (var field in template.TemplateFields.Where(f => f.IsActive).OrderBy(f => f.DisplayOrder))
            {
                object input = null;
                var value = field.IsUserInput && dataFields != null && dataFields.TryGetValue(field.FieldName, out input) && input != null
                    ? Convert.ToString(input)
                    : field.PropId.HasValue ? _propService.GetPropValueByPropIdAppId(field.PropId.Value, applicationId)?.DBValue : null;
                mergeFields[field.FieldName] = value ?? field.DefaultValue ?? "";
                values.Add(new TemplateFieldValue { TemplateFieldId = field.TemplateFieldId, FieldValue = mergeFields[field.FieldName] });
            }
            DocumentFieldMergeFactory.GetDocumentFieldMerge(template.TemplateType).MergeFields(template.TemplateFilePath, documentPath, mergeFields);
            return values;
        }

        /// <summary>
        /// Stages the values as the document's.
        /// </summary>
        private void _AddFieldValues(List<TemplateFieldValue> values, TemplateDocumentDTO document)
        {
            values.ForEach(v => { v.TemplateApplicationId = document.TemplateApplicationId; v.TemplateDocumentId = document.TemplateDocumentId; });
            _unitOfWork.GetRepository<TemplateFieldValue>().InsertRange(values);
        }

        /// <summary>
        /// A new path under the site for a document of the template for the application, in a
        /// folder that exists.
        /// </summary>
        private static string _NewDocumentPath(Template template, int applicationId)
        {
            var path = template.TemplateFilePath;
            var folder = string.IsNullOrWhiteSpace(template.ArchivedDocumentPath)
                ? path.Substring(0, path.LastIndexOf('/') + 1)
                : template.ArchivedDocumentPath.TrimEnd('/') + "/";
            Directory.CreateDirectory(HttpContext.Current.Server.MapPath(folder));
            return $"{folder}{Path.GetFileNameWithoutExtension(path)}-{applicationId}-{Guid.NewGuid():N}{Path.GetExtension(path)}";
        }
        #endregion

        #region Documents
        /// <summary>
        /// Makes the application's (template.ApplicationId) document from the template
        /// (template.TemplateId) with the field values merged, template.DataFields giving the user
        /// input fields by name, and records it with its field values under the template
        /// application of the template's program link to the application's program (made when it
        /// is the application's first). A template not linked (actively) to the application's
        /// program is refused.
        /// </summary>
        public TemplateDocumentDTO CreateDocumentTemplate(TemplateDTO template, PeopleDTO people)
        {
            var entity = _GetTemplateWithFields(template.TemplateId);
            var application = _GetById<ZENDALIXApplication>(template.ApplicationId);
            var templateProgram = _Query<TemplateProgram>(p => p.TemplateId == entity.TemplateId && p.ZENDALIXProgramId == application.ZENDALIXProgramId && p.IsActive).FirstOrDefault()
                ?? throw new ArgumentException($"Template {entity.TemplateId} is not used in the program of application {application.ZENDALIXApplicationId}.");
            var documentPath = _NewDocumentPath(entity, application.ZENDALIXApplicationId);
            var values = _MergeDocument(entity, documentPath, application.ZENDALIXApplicationId, template.DataFields);
            var templateApplicationId = _Query<TemplateApplication>(a => a.TemplateProgramId == templateProgram.TemplateProgramId && a.ZENDALIXApplicationId == application.ZENDALIXApplicationId)
                .Select(a => a.TemplateApplicationId).FirstOrDefault();
            if (templateApplicationId == 0)
            {
                templateApplicationId = _templateApplicationService.Create(new TemplateApplicationDTO
                {
                    TemplateProgramId = templateProgram.TemplateProgramId,
                    ZENDALIXApplicationId = application.ZENDALIXApplicationId
                }).TemplateApplicationId;
            }
            var now = DateTime.Now;
            var document = _templateDocumentService.Create(new TemplateDocumentDTO
            {
                TemplateId = entity.TemplateId,
                TemplateApplicationId = templateApplicationId,
                DocumentPath = documentPath,
                Status = DocumentCreated,
                Created = now,
                Modified = now,
                CreatedById = people.PeopleId,
                ModifiedById = people.PeopleId
            });
            _AddFieldValues(values, document);
            _unitOfWork.SaveChanges();
            return _templateDocumentService.GetById(document.TemplateDocumentId);
        }

        /// <summary>
        /// The document with its template, its field values (each with its field) and its template
        /// application; null for an unknown id.
        /// </summary>
        public TemplateDocumentDTO GetTemplateDocument(int id)
        {
            return _templateDocumentService.GetById(id);
        }

        /// <summary>
        /// Makes the document again over its file, from its template and the application's values
        /// as they are now with template.DataFields as the user input, and replaces its field
        /// values. An unknown id throws.
        /// </summary>
        public TemplateDocumentDTO UpdateDocumentTemplate(int id, TemplateDTO template, PeopleDTO people)
        {
            var document = _templateDocumentService.GetById(id) ?? throw new ArgumentException($"Document {id} does not exist.");
            var values = _MergeDocument(_GetTemplateWithFields(document.TemplateId), document.DocumentPath, document.TemplateApplication.ZENDALIXApplicationId, template.DataFields);
            _DeleteWhere<TemplateFieldValue>(v => v.TemplateDocumentId == id);
            _AddFieldValues(values, document);
            document.Status = DocumentUpdated;
            document.Modified = DateTime.Now;
            document.ModifiedById = people.PeopleId;
            _templateDocumentService.Update(document);
            return _templateDocumentService.GetById(id);
        }

        /// <summary>
        /// Removes the document with its field values, and its file. An unknown id throws.
        /// </summary>
        public void DeleteDocumentTemplate(int id)
        {
            var document = _templateDocumentService.GetById(id) ?? throw new ArgumentException($"Document {id} does not exist.");
            _DeleteWhere<TemplateFieldValue>(v => v.TemplateDocumentId == id);
            _templateDocumentService.Delete(id);
            File.Delete(HttpContext.Current.Server.MapPath(document.DocumentPath));
        }
        #endregion

        #region Templates
        /// <summary>
        /// Links the template to the program (active as the DTO says).
        /// </summary>
        public void CreateTemplateProgram(TemplateProgramDTO templateProgram)
        {
            _unitOfWork.GetRepository<TemplateProgram>().Insert(new TemplateProgram
            {
                TemplateId = templateProgram.TemplateId,
                ZENDALIXProgramId = templateProgram.ZENDALIXProgramId,
                IsActive = templateProgram.IsActive
            });
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Every template, active or not, by short name, with its type, its fields and its
        /// program links.
        /// </summary>
        public List<TemplateDTO> GetAll()
        {
            var templates = _Query<Template>(null, t => t.TemplateType, t => t.TemplateFields, t => t.TemplatePrograms)
                .OrderBy(t => t.ShortName).ToList();
            return _mapper.Map<List<TemplateDTO>>(templates);
        }

        /// <summary>
        /// Every template (a deleted one is listed inactive), the template types, the active
        /// programs and the folder of the template files.
        /// </summary>
        public TemplateAdminViewModel GetTemplateAdminViewModel()
        {
            return new TemplateAdminViewModel
            {
                Templates = GetAll(),
                TemplateTypes = _templateTypeService.GetAll(),
                Programs = _GetActivePrograms(),
                DocumentTemplateStoragePath = DocumentTemplateStoragePath
            };
        }

        /// <summary>
        /// Adds the template (its own columns; the fields and program links have their own calls).
        /// Templates carry no audit columns, so peopleId is not stored.
        /// </summary>
        public void Create(TemplateDTO template, int peopleId)
        {
            _SaveTemplate(template, _unitOfWork.GetRepository<Template>().Insert(new Template()));
        }

        /// <summary>
        /// Copies the template's own columns onto the stored one. An unknown id throws.
        /// </summary>
        public void Update(TemplateDTO template, int peopleId)
        {
            _SaveTemplate(template, _GetById<Template>(template.TemplateId));
        }

        private void _SaveTemplate(TemplateDTO template, Template entity)
        {
            entity.ShortName = template.ShortName;
            entity.Description = template.Description;
            entity.TemplateFilePath = template.TemplateFilePath;
            entity.ArchivedDocumentPath = template.ArchivedDocumentPath;
            entity.IsArchivable = template.IsArchivable;
            entity.IsActive = template.IsActive;
            entity.TemplateTypeId = template.TemplateTypeId;
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Clears IsActive; the template, its fields and documents stay. An unknown id throws.
        /// </summary>
        public void SoftDelete(int id)
        {
            _GetById<Template>(id).IsActive = false;
            _unitOfWork.SaveChanges();
        }
        #endregion

        #region Template fields
        /// <summary>
        /// The template's fields by display order, each with its prop.
        /// </summary>
        public List<TemplateFieldDTO> GetTemplateFieldByTemplateId(int templateId)
        {
            var fields = _Query<TemplateField>(f => f.TemplateId == templateId, f => f.Prop).OrderBy(f => f.DisplayOrder).ToList();
            return _mapper.Map<List<TemplateFieldDTO>>(fields);
        }

        /// <summary>
        /// Adds the field to its template; a prop id that names no prop is refused.
        /// </summary>
        public void CreateTemplateField(TemplateFieldDTO templateField, int peopleId)
        {
            _SaveTemplateField(templateField, null);
        }

        /// <summary>
        /// Copies the field's columns onto the stored one; a prop id that names no prop is refused,
        /// as is an unknown id.
        /// </summary>
        public void UpdateTemplateField(TemplateFieldDTO templateField, int peopleId)
        {
            _SaveTemplateField(templateField, _GetById<TemplateField>(templateField.TemplateFieldId));
        }

        /// <summary>
        /// Copies the field's columns onto entity, a new field when null, after the prop check.
        /// </summary>
        private void _SaveTemplateField(TemplateFieldDTO templateField, TemplateField entity)
        {
            _CheckProp(templateField.PropId);
            entity = entity ?? _unitOfWork.GetRepository<TemplateField>().Insert(new TemplateField());
            entity.TemplateId = templateField.TemplateId;
            entity.FieldName = templateField.FieldName;
            entity.DisplayFieldName = templateField.DisplayFieldName;
            entity.DisplayOrder = templateField.DisplayOrder;
            entity.IsUserInput = templateField.IsUserInput;
            entity.IsActive = templateField.IsActive;
            entity.DefaultValue = templateField.DefaultValue;
            entity.PropId = templateField.PropId;
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Removes the field with the values documents recorded for it. An unknown id throws.
        /// </summary>
        public void DeleteTemplateField(int id)
        {
            var entity = _GetById<TemplateField>(id);
            _DeleteWhere<TemplateFieldValue>(v => v.TemplateFieldId == id);
            _unitOfWork.GetRepository<TemplateField>().Delete(entity);
            _unitOfWork.SaveChanges();
        }
        #endregion

        #region E-mail templates
        /// <summary>
        /// Every e-mail template by short name, with its program links (with their programs) and
        /// its props (with their props), and the active programs.
        /// </summary>
        public EmailTemplateAdminViewModel GetEmailTemplateAdminViewModel()
        {
            var templates = _Query<EmailTemplate>(null, t => t.EmailTemplatePrograms.Select(p => p.Program), t => t.EmailTemplateProps.Select(p => p.Prop))
                .OrderBy(t => t.ShortName).ToList();
            return new EmailTemplateAdminViewModel
            {
                EmailTemplates = _mapper.Map<List<EmailTemplateDTO>>(templates),
                Programs = _GetActivePrograms()
            };
        }

        /// <summary>
        /// Adds the e-mail template with its program links (its props are saved by
        /// SaveEmailTemplateProps).
        /// </summary>
        public void Create(EmailTemplateDTO template)
        {
            _SaveEmailTemplate(template, _unitOfWork.GetRepository<EmailTemplate>().Insert(new EmailTemplate()));
        }

        /// <summary>
        /// Copies the e-mail template's columns onto the stored one and saves its program links: a
        /// link marked IsToBeDeleted is removed, one without an id added, the others updated.
        /// E-mail templates carry no audit columns, so peopleId is not stored. An unknown id
        /// throws.
        /// </summary>
        public void Update(EmailTemplateDTO template, int peopleId)
        {
            _SaveEmailTemplate(template, _GetById<EmailTemplate>(template.EmailTemplateId));
        }

        private void _SaveEmailTemplate(EmailTemplateDTO template, EmailTemplate entity)
        {
            entity.ShortName = template.ShortName;
            entity.MailFrom = template.MailFrom;
            entity.MailTo = template.MailTo;
            entity.MailCC = template.MailCC;
            entity.MailBCC = template.MailBCC;
            entity.MailSubject = template.MailSubject;
            entity.MailBody = template.MailBody;
            entity.MailApplicationCreator = template.MailApplicationCreator;
            var repository = _unitOfWork.GetRepository<EmailTemplateProgram>();
            foreach (var program in template.EmailTemplatePrograms)
            {
                var link = program.EmailTemplateProgramId == 0 ? null : repository.GetById(program.EmailTemplateProgramId);
                if (program.IsToBeDeleted == true)
                {
                    if (link != null) repository.Delete(link);
                    continue;
                }
                if (link == null)
                    link = repository.Insert(new EmailTemplateProgram { EmailTemplate = entity });
                link.ZENDALIXProgramId = program.ZENDALIXProgramId;
                link.IsActive = program.IsActive;
            }
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Removes the e-mail template with its program links, its props and the batch e-mails
        /// that send it (with their conditions and programs); workflow step processes that send it
        /// are kept without it. An unknown id throws.
        /// </summary>
        public void DeleteEmailTemplate(int id)
        {
            var entity = _GetById<EmailTemplate>(id);
            var batchEmails = _Query<BatchEmail>(b => b.EmailTemplateId == id).Select(b => b.BatchEmailId);
            _DeleteWhere<BatchEmailCondition>(c => batchEmails.Contains(c.BatchEmailId));
            _DeleteWhere<BatchEmailProgram>(p => batchEmails.Contains(p.BatchEmailId));
            _DeleteWhere<BatchEmail>(b => b.EmailTemplateId == id);
            _DeleteWhere<EmailTemplateProgram>(p => p.EmailTemplateId == id);
            _DeleteWhere<EmailTemplateProp>(p => p.EmailTemplateId == id);
            foreach (var process in _Query<WorkflowStepProcess>(p => p.EmailTemplateId == id).ToList())
                process.EmailTemplateId = null;
            _unitOfWork.GetRepository<EmailTemplate>().Delete(entity);
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Saves the e-mail template's props: one marked IsToBeDeleted is removed, one without an
        /// id added, the others updated. A prop id that names no prop is refused, and so is a key
        /// (KeyToBeReplaced) that two props of the template would share, since the key names the
        /// placeholder a value fills. An unknown template throws.
        /// </summary>
        public void SaveEmailTemplateProps(EmailTemplateDTO template)
        {
            var templateId = _GetById<EmailTemplate>(template.EmailTemplateId).EmailTemplateId;
            var repository = _unitOfWork.GetRepository<EmailTemplateProp>();
            var props = repository.GetAsQueryable(p => p.EmailTemplateId == templateId).ToList();
            foreach (var prop in template.EmailTemplateProps)
            {
                var entity = props.FirstOrDefault(p => p.EmailTemplatePropId == prop.EmailTemplatePropId && prop.EmailTemplatePropId != 0);
                if (prop.IsToBeDeleted == true)
                {
                    if (entity != null) { repository.Delete(entity); props.Remove(entity); }
                    continue;
                }
                _CheckProp(prop.PropId);
                if (entity == null)
                {
                    entity = repository.Insert(new EmailTemplateProp { EmailTemplateId = templateId });
                    props.Add(entity);
                }
                entity.PropId = prop.PropId;
                entity.KeyToBeReplaced = prop.KeyToBeReplaced;
                entity.DisplayName = prop.DisplayName;
            }
            if (props.GroupBy(p => p.KeyToBeReplaced).Any(g => g.Count() > 1))
                throw new ArgumentException("Two props of the e-mail template share a key.");
            _unitOfWork.SaveChanges();
        }
        #endregion
    }
}
