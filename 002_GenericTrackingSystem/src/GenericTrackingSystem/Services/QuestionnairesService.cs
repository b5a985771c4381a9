using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Utilities;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Questionnaires: a questionnaire holds ordered question groups; each question is answered
    /// through one prop (QuestionProp) and may carry a rule (QuestionRule) that makes it required or
    /// visible when a trigger question holds a value. A prop of element type Questionnaire shows a
    /// questionnaire (QuestionnaireContainerProperty); QuestionGroupFormat rows show or hide a group
    /// for one application. The saves and deletes commit with SaveChanges.
    /// </summary>
    public class QuestionnairesService : IQuestionnairesService
    {
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        private readonly IPeopleService _peopleService;
        private readonly IPropService _propService;

        public QuestionnairesService(IRepoUnitOfWork unitOfWork, IMapper mapper, IPeopleService peopleService, IPropService propService)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
            _peopleService = peopleService;
            _propService = propService;
        }

        /// <summary>
        /// Does nothing: the unit of work is shared by every service of the request and is disposed
        /// with it by the container, not by one of its users.
        /// </summary>
        public void Dispose()
        {
        }

        #region Helpers
        private IQueryable<T> _Query<T>() where T : class
        {
            return _unitOfWork.GetRepository<T>().GetAsQueryable();
        }

        /// <summary>
        /// Stages the removal of every row matching the filter.
        /// </summary>
        private void _DeleteWhere<T>(Expression<Func<T, bool>> filter) where T : class
        {
            var repository = _unitOfWork.GetRepository<T>();
            repository.DeleteRange(repository.GetAsQueryable(filter).ToList());
        }

        /// <summary>
        /// The question props matching the filter, each with its prop, question, group and rule, by
        /// group order and then question order.
        /// </summary>
        private List<QuestionPropDTO> _GetQuestionProps(Expression<Func<QuestionProp, bool>> filter)
        {
            var rows = _unitOfWork.GetRepository<QuestionProp>()
                .GetAsQueryable(filter, null, null, qp => qp.Prop.ElementType, qp => qp.Question.QuestionGroup).ToList();
            var questionIds = rows.Select(r => r.QuestionId).ToList();
            var rules = _Query<QuestionRule>().Where(r => questionIds.Contains(r.TargetQuestionId)).ToList();
            return rows.OrderBy(r => r.Question.QuestionGroup.QuestionGroupOrder).ThenBy(r => r.Question.QuestionOrder).Select(r =>
            {
                var question = r.Question;
                var group = new QuestionGroupDTO { QuestionGroupId = question.QuestionGroupId, QuestionnaireId = question.QuestionGroup.QuestionnaireId, QuestionGroupOrder = question.QuestionGroup.QuestionGroupOrder };
                var rule = rules.FirstOrDefault(x => x.TargetQuestionId == question.QuestionId);
                return new QuestionPropDTO
                {
                    QuestionPropId = r.QuestionPropId,
                    PropId = r.PropId,
                    Prop = _mapper.Map<PropDTO>(r.Prop),
                    QuestionId = question.QuestionId,
                    Question = new QuestionDTO
                    {
                        QuestionId = question.QuestionId,
                        QuestionGroupId = question.QuestionGroupId,
                        ApplicableCode = question.ApplicableCode,
                        QuestionText = question.QuestionText,
                        QuestionDescription = question.QuestionDescription,
                        QuestionLabel = question.QuestionLabel,
                        IsRequired = question.IsRequired,
                        QuestionOrder = question.QuestionOrder,
                        QuestionGroup = group
                    },
                    IsRequired = question.IsRequired,
                    DisplayOrder = question.QuestionOrder,
                    QuestionGroupId = group.QuestionGroupId,
                    QuestionGroupOrder = group.QuestionGroupOrder,
                    ApplicableCode = question.ApplicableCode,
                    QuestionText = question.QuestionText,
                    QuestionDescription = question.QuestionDescription,
                    QuestionLabel = question.QuestionLabel,
                    QuestionnaireId = group.QuestionnaireId,
                    QuestionRule = rule == null ? null : new QuestionRuleDTO
                    {
                        QuestionRuleId = rule.QuestionRuleId,
                        TargetQuestionId = rule.TargetQuestionId,
                        RequiredTriggerQuestionId = rule.RequiredTriggerQuestionId,
                        RequiredTriggerValue = rule.RequiredTriggerValue,
                        VisibleTriggerQuestionId = rule.VisibleTriggerQuestionId,
                        VisibleTriggerValue = rule.VisibleTriggerValue
                    }
                };
            }).ToList();
        }

        /// <summary>
        /// The active values of the list a prop's PropListValueLU links, by display order; none
        /// without a link.
        /// </summary>
        private List<PropListValue> _GetListValues(PropListValueLU link)
        {
            return link == null ? new List<PropListValue>() : _propService.GetPropListValues(link.PropListId).Where(v => v.Active).ToList();
        }

        /// <summary>
        /// Every validation profile with the short name of its person profile.
        /// </summary>
        private List<QuestionnaireValidationProfileDTO> _GetValidationProfiles()
        {
            return _Query<QuestionnaireValidationProfile>()
                .Join(_Query<PersonProfile>(), v => v.PersonProfileId, p => p.PersonProfileId, (v, p) => new QuestionnaireValidationProfileDTO
                {
                    QuestionnaireValidationProfileId = v.QuestionnaireValidationProfileId,
                    QuestionnaireId = v.QuestionnaireId,
                    PersonProfileId = v.PersonProfileId,
                    PersonProfileShortName = p.ShortName
                }).OrderBy(v => v.PersonProfileShortName).ToList();
        }

        /// <summary>
        /// The control of a question's prop for an application: its list values, its answer (the
        /// first stored value; every value in PropMultiValues) and the access the person has to the
        /// questionnaire's prop in the section.
        /// </summary>
        private ControlPropDTO _GetControlProp(QuestionPropDTO question, List<PropValue> values, int? tabDetailId, int sectionId, int accessLevel)
        {
            var answers = values.Where(v => v.QuestionId == question.QuestionId && v.PropId == question.PropId).OrderBy(v => v.PropValueId).ToList();
            var link = _propService.GetPropListValueLookUp(question.PropId);
            var prop = question.Prop;
            return new ControlPropDTO
            {
                PropId = prop.PropId,
                ShortName = prop.ShortName,
                Description = prop.Description,
                Value = answers.FirstOrDefault()?.DBValue,
                PropValueId = answers.FirstOrDefault()?.PropValueId,
                PropMultiValues = _mapper.Map<List<PropValueDTO>>(answers),
                DataTypeId = prop.DataTypeId,
                ElementTypeID = prop.ElementTypeID,
                ElementTypeName = prop.ElementType?.ShortName,
                Required = question.IsRequired,
                DefaultValue = prop.DefaultValue,
                PlaceHolder = prop.PlaceHolder,
                IsMultiValue = prop.IsMultiValue,
                IsCommentRequired = prop.IsCommentRequired,
                ListOrientation = link?.ListOrientation,
                PropListId = link?.PropListId ?? 0,
                PropListValues = _mapper.Map<List<PropListValueDTO>>(_GetListValues(link)),
                AccessLevel = accessLevel,
                SectionId = sectionId,
                TabDetailId = tabDetailId ?? 0,
                QuestionId = question.QuestionId
            };
        }
        #endregion

        #region Questionnaires
        /// <summary>
        /// The questionnaire shown by the prop (through its QuestionnaireContainerProperty) for the
        /// application: its groups by order, each with the application's QuestionGroupFormat for the
        /// tab detail (IsQuestionGroupVisible null when there is none) and its questions with their
        /// controls and answers; the answers and formats are those of the tab detail, or of none when
        /// tabDetailId is null. The validation lists a rule per question (a trigger id of 0 reads as
        /// no trigger) and applies when the person's profile is a validation profile of the
        /// questionnaire. A prop that shows no questionnaire gives QuestionnaireId 0 and no groups.
        /// </summary>
        public ApplicationQuestionnaireViewModel GetApplicationQuestionnaireViewModel(int propId, int appId, PeopleDTO people, int? tabDetailId, int sectionId)
        {
            var prop = _unitOfWork.GetRepository<Prop>().GetById(propId);
            var questionnaireId = _Query<QuestionnaireContainerProperty>().Where(c => c.PropId == propId).Select(c => c.QuestionnaireId).FirstOrDefault();
            var accessLevel = people == null ? 0 : _peopleService.ReturnPeoplePropAccess(people.PersonProfileId, propId, sectionId);
            var questionProps = _GetQuestionProps(qp => qp.Question.QuestionGroup.QuestionnaireId == questionnaireId);
            var questionIds = questionProps.Select(q => (int?)q.QuestionId).ToList();
            var values = _Query<PropValue>().Where(v => v.ZENDALIXApplicationId == appId && questionIds.Contains(v.QuestionId) && v.TabDetailId == tabDetailId).ToList();
            var formats = _Query<QuestionGroupFormat>().Where(f => f.ZENDALIXApplicationId == appId && f.QuestionnaireId == questionnaireId && f.TabDetailId == tabDetailId).ToList();
            var profileIds = _Query<QuestionnaireValidationProfile>().Where(v => v.QuestionnaireId == questionnaireId).Select(v => v.PersonProfileId).ToList();
            return new ApplicationQuestionnaireViewModel
            {
                QuestionnaireId = questionnaireId,
                InitialQuestionNumber = prop?.InitialQuestionNumber,
                IsCommentRequired = prop?.IsCommentRequired,
                Groups = GetQuestionnaireGroups(questionnaireId).Select(g =>
                {
                    var format = formats.FirstOrDefault(f => f.QuestionGroupId == g.QuestionGroupId);
                    return new QuestionnaireGroupViewModel
                    {
                        QuestionGroupId = g.QuestionGroupId,
                        IsQuestionGroupVisible = format?.IsQuestionGroupVisible,
                        QuestionGroupFormatId = format?.QuestionGroupFormatId,
                        QuestionGroupOrder = g.QuestionGroupOrder,
                        Questions = questionProps.Where(q => q.QuestionGroupId == g.QuestionGroupId).Select(q => new QuestionnaireQuestionViewModel
                        {
                            QuestionId = q.QuestionId,
                            QuestionText = q.QuestionText,
                            QuestionLabel = q.QuestionLabel,
                            ApplicableCode = q.ApplicableCode,
                            IsRequired = q.IsRequired,
                            ControlProp = _GetControlProp(q, values, tabDetailId, sectionId, accessLevel)
                        }).ToList()
                    };
                }).ToList(),
                QuestionnaireValidation = new QuestionnaireValidationViewModel
                {
                    QuestionnaireId = questionnaireId,
                    QuestionRules = questionProps.Select(q => new QuestionRuleViewModel
                    {
                        TargetQuestionId = q.QuestionId,
                        AlwaysRequired = q.IsRequired,
                        RequiredTriggerQuestionId = q.QuestionRule?.RequiredTriggerQuestionId > 0 ? q.QuestionRule.RequiredTriggerQuestionId : (int?)null,
                        RequiredTriggerValue = q.QuestionRule?.RequiredTriggerValue,
                        VisibleTriggerQuestionId = q.QuestionRule?.VisibleTriggerQuestionId > 0 ? q.QuestionRule.VisibleTriggerQuestionId : (int?)null,
                        VisibleTriggerValue = q.QuestionRule?.VisibleTriggerValue
                    }).ToList(),
                    ValidationAppliesForCurrentUser = people != null && profileIds.Contains(people.PersonProfileId)
                }
            };
        }

        /// <summary>
        /// Stores whether each group shows for the application: the format is found by its id, or
        /// else by application, group and tab detail, and added when there is none; then commits.
        /// </summary>
        public void SaveQuestionGroupFormat(List<QuestionGroupFormatDTO> questionGroupFormatDTOs, int peopleId)
        {
            var repository = _unitOfWork.GetRepository<QuestionGroupFormat>();
            var now = DateTime.Now;
            foreach (var dto in questionGroupFormatDTOs)
            {
                var entity = dto.QuestionGroupFormatId > 0
                    ? repository.GetById(dto.QuestionGroupFormatId.Value)
                    : repository.GetAsQueryable(f => f.ZENDALIXApplicationId == dto.ZENDALIXApplicationId && f.QuestionGroupId == dto.QuestionGroupId && f.TabDetailId == dto.TabDetailId).FirstOrDefault();
                if (entity == null)
                {
                    entity = repository.Insert(new QuestionGroupFormat
                    {
                        ZENDALIXApplicationId = dto.ZENDALIXApplicationId.GetValueOrDefault(),
                        QuestionnaireId = dto.QuestionnaireId.GetValueOrDefault(),
                        QuestionGroupId = dto.QuestionGroupId.GetValueOrDefault(),
                        TabDetailId = dto.TabDetailId,
                        CreatedById = peopleId,
                        CreatedDateTime = now
                    });
                }
                entity.IsQuestionGroupVisible = dto.IsQuestionGroupVisible;
                entity.LastUpdatedById = peopleId;
                entity.LastUpdatedDateTime = now;
            }
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Every questionnaire by title with its validation profiles, the program and system of the
        /// first section placing a prop that shows it, and its number of questions (PropertyCount);
        /// one without questions can be deleted and cloned to. With the active programs and every
        /// person profile, by short name.
        /// </summary>
        public QuestionnaireAdminViewModel GetQuestionnaireAdminViewModel(int peopleId)
        {
            var questionCounts = _Query<QuestionProp>().GroupBy(qp => qp.Question.QuestionGroup.QuestionnaireId)
                .Select(g => new { QuestionnaireId = g.Key, Count = g.Count() }).ToDictionary(g => g.QuestionnaireId, g => g.Count);
            var placements = _Query<QuestionnaireContainerProperty>()
                .Join(_Query<PropFormat>(), c => c.PropId, f => f.PropId, (c, f) => new
                {
                    c.QuestionnaireId,
                    f.PropFormatId,
                    ProgramName = f.Section.ZENDALIXProgram.ShortName,
                    SystemName = f.Section.ZENDALIXProgram.ZENDALIXSystem.ShortName
                }).OrderBy(p => p.PropFormatId).ToList();
            var profiles = _GetValidationProfiles();
            var questionnaires = _unitOfWork.GetRepository<Questionnaire>().GetAsQueryable(null, q => q.OrderBy(x => x.QuestionnaireTitle)).ToList();
            return new QuestionnaireAdminViewModel
            {
                Questionnaires = questionnaires.Select(q =>
                {
                    var count = questionCounts.TryGetValue(q.QuestionnaireId, out var c) ? c : 0;
                    var placement = placements.FirstOrDefault(p => p.QuestionnaireId == q.QuestionnaireId);
                    return new QuestionnaireViewModel
                    {
                        Questionnaire = _mapper.Map<QuestionnaireDTO>(q),
                        SystemName = placement?.SystemName,
                        ProgramName = placement?.ProgramName,
                        PropertyCount = count,
                        CanDelete = count == 0,
                        CanCloneTo = count == 0,
                        QuestionnaireValidationProfiles = profiles.Where(p => p.QuestionnaireId == q.QuestionnaireId).ToList()
                    };
                }).ToList(),
                Programs = _mapper.Map<List<ZENDALIXProgramDTO>>(_Query<ZENDALIXProgram>().Where(p => p.Active).OrderBy(p => p.ShortName).ToList()),
                PersonProfiles = _mapper.Map<List<PersonProfileDTO>>(_Query<PersonProfile>().OrderBy(p => p.ShortName).ToList())
            };
        }

        /// <summary>
        /// The question's prop type and, for the list types (Constants.ListElementTypeIds), the
        /// values of its list that can trigger a rule; other types are not supported.
        /// </summary>
        public TriggerQuestionValues GetTrigerQuestionValues(int questionId)
        {
            var propId = GetPropIdFromQuestionId(questionId);
            var elementTypeId = _Query<Prop>().Where(p => p.PropId == propId).Select(p => p.ElementTypeID).FirstOrDefault();
            var result = new TriggerQuestionValues { ElementTypeId = elementTypeId, IsSupported = Constants.ListElementTypeIds.Contains(elementTypeId) };
            if (result.IsSupported)
                result.TriggerValues = _GetListValues(_propService.GetPropListValueLookUp(propId)).Select(v => new ListValue { Display = v.DisplayValue, Value = v.DBValue }).ToList();
            return result;
        }

        /// <summary>
        /// Adds the questionnaire when its id is 0, else retitles the stored one, and commits. An
        /// unknown id throws.
        /// </summary>
        public void SaveQuestionnaire(QuestionnaireDTO questionnaire, int peopleId)
        {
            if (questionnaire == null) throw new ArgumentNullException(nameof(questionnaire));
            var repository = _unitOfWork.GetRepository<Questionnaire>();
            var entity = questionnaire.QuestionnaireId == 0
                ? repository.Insert(new Questionnaire { CreatedById = peopleId, CreatedDateTime = DateTime.Now })
                : repository.GetById(questionnaire.QuestionnaireId) ?? throw new ArgumentException($"Questionnaire {questionnaire.QuestionnaireId} does not exist.", nameof(questionnaire));
            entity.QuestionnaireTitle = questionnaire.QuestionnaireTitle;
            entity.LastUpdatedById = peopleId;
            entity.LastUpdatedDateTime = DateTime.Now;
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Removes the questionnaire with its groups, their formats, questions, question props and
        /// rules, its validation profiles and its links to the props showing it, and commits; the
        /// props and the stored answers stay. An unknown id throws.
        /// </summary>
        public void DeleteQuestionnaire(int questionnaireId, int peopleId)
        {
            var entity = _unitOfWork.GetRepository<Questionnaire>().GetById(questionnaireId)
                ?? throw new ArgumentException($"Questionnaire {questionnaireId} does not exist.", nameof(questionnaireId));
            var questionIds = _Query<Question>().Where(q => q.QuestionGroup.QuestionnaireId == questionnaireId).Select(q => q.QuestionId).ToList();
            _DeleteWhere<QuestionRule>(r => questionIds.Contains(r.TargetQuestionId));
            _DeleteWhere<QuestionProp>(qp => questionIds.Contains(qp.QuestionId));
            _DeleteWhere<Question>(q => questionIds.Contains(q.QuestionId));
            _DeleteWhere<QuestionGroupFormat>(f => f.QuestionnaireId == questionnaireId);
            _DeleteWhere<QuestionGroup>(g => g.QuestionnaireId == questionnaireId);
            _DeleteWhere<QuestionnaireValidationProfile>(v => v.QuestionnaireId == questionnaireId);
            _DeleteWhere<QuestionnaireContainerProperty>(c => c.QuestionnaireId == questionnaireId);
            _unitOfWork.GetRepository<Questionnaire>().Delete(entity);
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// The questionnaire's question props and groups, with the lists the question editor picks
        /// from: those of the prop-config admin screen (PropService.GetPropConfigAdminModel: active
        /// element types, every prop, element validation and person profile, the accesses on a prop
        /// and those each element type allows).
        /// </summary>
        public QuestionPropsViewModel GetQuestionPropViewModel(int questionnaireId)
        {
            var lists = _propService.GetPropConfigAdminModel(null, new List<PropConfigModel>());
            return new QuestionPropsViewModel
            {
                QuestionProps = _GetQuestionProps(qp => qp.Question.QuestionGroup.QuestionnaireId == questionnaireId),
                ElementTypes = lists.ElementTypes,
                Props = lists.Props,
                ElementValidations = lists.ElementValidations,
                PersonProfiles = lists.PersonProfiles,
                PersonPropAccesses = lists.PersonPropAccesses,
                ElementTypePersonPropAccess = lists.ElementTypePersonPropAccess,
                QuestionGroups = GetQuestionnaireGroups(questionnaireId)
            };
        }

        /// <summary>
        /// The questionnaire's groups by order.
        /// </summary>
        public List<QuestionGroupDTO> GetQuestionnaireGroups(int questionnaireId)
        {
            return _Query<QuestionGroup>().Where(g => g.QuestionnaireId == questionnaireId).OrderBy(g => g.QuestionGroupOrder)
                .Select(g => new QuestionGroupDTO { QuestionGroupId = g.QuestionGroupId, QuestionnaireId = g.QuestionnaireId, QuestionGroupOrder = g.QuestionGroupOrder }).ToList();
        }

        /// <summary>
        /// The texts of the questionnaire's questions.
        /// </summary>
        public HashSet<string> GetQuestions(int questionnaireId)
        {
            return new HashSet<string>(_Query<Question>().Where(q => q.QuestionGroup.QuestionnaireId == questionnaireId).Select(q => q.QuestionText).ToList());
        }

        public int? GetQuestionIdFromGroupAndOrder(int questionGroupId, int questionOrder)
        {
            return _Query<Question>().Where(q => q.QuestionGroupId == questionGroupId && q.QuestionOrder == questionOrder).Select(q => (int?)q.QuestionId).FirstOrDefault();
        }

        /// <summary>
        /// As GetQuestionPropViewModel, with Props narrowed to the element type when one is given.
        /// The caller passes an element type id as the second argument.
        /// </summary>
        public GetQuestionnaireViewModel GetQuestionnaireViewModel(int questionnaireId, int? elementTypeId = null)
        {
            var model = GetQuestionPropViewModel(questionnaireId);
            return new GetQuestionnaireViewModel
            {
                QuestionProps = model.QuestionProps,
                ElementTypes = model.ElementTypes,
                Props = model.Props.Where(p => elementTypeId == null || p.ElementTypeID == elementTypeId).ToList(),
                ElementValidations = model.ElementValidations,
                PersonProfiles = model.PersonProfiles,
                PersonPropAccesses = model.PersonPropAccesses,
                QuestionGroups = model.QuestionGroups,
                ElementTypePersonPropAccess = model.ElementTypePersonPropAccess
            };
        }

        /// <summary>
        /// The prop that answers the question; 0 when there is none.
        /// </summary>
        public int GetPropIdFromQuestionId(int questionId)
        {
            return _Query<QuestionProp>().Where(qp => qp.QuestionId == questionId).Select(qp => qp.PropId).FirstOrDefault();
        }

        /// <summary>
        /// Null when no active value of the prop's list shows that text.
        /// </summary>
        public string GetDbValueFromPropIdAndDisplayValue(int propId, string displayValue)
        {
            return _GetListValues(_propService.GetPropListValueLookUp(propId)).Where(v => v.DisplayValue == displayValue).Select(v => v.DBValue).FirstOrDefault();
        }

        /// <summary>
        /// Adds the question (QuestionPropId 0) or updates the stored one, and commits. Its group is
        /// the one of QuestionGroupId or, when that is 0, the questionnaire's group of
        /// QuestionGroupOrder, added when missing; DisplayOrder is its order in the group. A rule
        /// naming a trigger question is stored for it; without one, its stored rule is removed. An
        /// unknown QuestionPropId throws.
        /// </summary>
        public void SaveQuestionProp(QuestionPropDTO questionProp, int peopleId)
        {
            if (questionProp == null) throw new ArgumentNullException(nameof(questionProp));
            var now = DateTime.Now;
            var groups = _unitOfWork.GetRepository<QuestionGroup>();
            var group = questionProp.QuestionGroupId > 0
                ? groups.GetById(questionProp.QuestionGroupId)
                : groups.GetAsQueryable(g => g.QuestionnaireId == questionProp.QuestionnaireId && g.QuestionGroupOrder == questionProp.QuestionGroupOrder).FirstOrDefault()
                  ?? groups.Insert(new QuestionGroup
                  {
                      QuestionnaireId = questionProp.QuestionnaireId,
                      QuestionGroupOrder = questionProp.QuestionGroupOrder,
                      CreatedById = peopleId,
                      CreatedDateTime = now,
                      LastUpdatedById = peopleId,
                      LastUpdatedDateTime = now
                  });

            var questionProps = _unitOfWork.GetRepository<QuestionProp>();
            var entity = questionProp.QuestionPropId == 0
                ? questionProps.Insert(new QuestionProp { Question = _unitOfWork.GetRepository<Question>().Insert(new Question { CreatedById = peopleId, CreatedDateTime = now }) })
                : questionProps.GetAsQueryable(qp => qp.QuestionPropId == questionProp.QuestionPropId, null, null, qp => qp.Question).FirstOrDefault()
                  ?? throw new ArgumentException($"Question prop {questionProp.QuestionPropId} does not exist.", nameof(questionProp));
            entity.PropId = questionProp.PropId;
            var question = entity.Question;
            question.QuestionGroup = group;
            question.ApplicableCode = questionProp.ApplicableCode;
            question.QuestionText = questionProp.QuestionText;
            question.QuestionDescription = questionProp.QuestionDescription;
            question.QuestionLabel = questionProp.QuestionLabel;
            question.IsRequired = questionProp.IsRequired;
            question.QuestionOrder = questionProp.DisplayOrder;
            question.LastUpdatedById = peopleId;
            question.LastUpdatedDateTime = now;
            _unitOfWork.SaveChanges();

            var rules = _unitOfWork.GetRepository<QuestionRule>();
            var questionId = question.QuestionId;
            var rule = rules.GetAsQueryable(r => r.TargetQuestionId == questionId).FirstOrDefault();
            var given = questionProp.QuestionRule;
            if (given != null && (given.RequiredTriggerQuestionId > 0 || given.VisibleTriggerQuestionId > 0))
            {
                rule = rule ?? rules.Insert(new QuestionRule { TargetQuestionId = questionId });
                rule.RequiredTriggerQuestionId = given.RequiredTriggerQuestionId;
                rule.RequiredTriggerValue = given.RequiredTriggerValue;
                rule.VisibleTriggerQuestionId = given.VisibleTriggerQuestionId;
                rule.VisibleTriggerValue = given.VisibleTriggerValue;
            }
            else if (rule != null)
            {
                rules.Delete(rule);
            }
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Removes the question prop with its question and the question's rule, and commits. Refused
        /// (HasError with the reason) for an unknown id and for a question that triggers the rule of
        /// another question; the stored answers stay.
        /// </summary>
        public DeleteMessageDTO DeleteQuestionProp(int questionPropId)
        {
            var entity = _unitOfWork.GetRepository<QuestionProp>().GetById(questionPropId);
            if (entity == null)
                return new DeleteMessageDTO { HasError = true, Message = $"Question prop {questionPropId} does not exist." };
            var questionId = entity.QuestionId;
            if (_Query<QuestionRule>().Any(r => r.TargetQuestionId != questionId && (r.RequiredTriggerQuestionId == questionId || r.VisibleTriggerQuestionId == questionId)))
                return new DeleteMessageDTO { HasError = true, Message = "The question triggers the rule of another question; change that rule first." };
            _DeleteWhere<QuestionRule>(r => r.TargetQuestionId == questionId);
            _unitOfWork.GetRepository<QuestionProp>().Delete(entity);
            _DeleteWhere<Question>(q => q.QuestionId == questionId);
            _unitOfWork.SaveChanges();
            return new DeleteMessageDTO { HasError = false };
        }

        /// <summary>
        /// Every link between a questionnaire and a prop showing it; anything the caller adds runs in
        /// memory.
        /// </summary>
        public IQueryable<QuestionnaireContainerPropertyDTO> GetAllQuestionnaireContainerPropertiesAsQueryable()
        {
            var result = _unitOfWork.GetRepository<QuestionnaireContainerProperty>().GetAsQueryable(null, q => q.OrderBy(c => c.QuestionnaireContainerPropertyId)).ToList();
            return _mapper.Map<List<QuestionnaireContainerPropertyDTO>>(result).AsQueryable();
        }

        /// <summary>
        /// Makes the person profile a validation profile of the questionnaire, commits, and answers
        /// the admin view model.
        /// </summary>
        public QuestionnaireAdminViewModel AddQuestionnaireValidationProfile(QuestionnaireValidationProfileDTO personProfile, int peopleId)
        {
            AddRangeQuestionnaireValidationProfile(new List<QuestionnaireValidationProfileDTO> { personProfile });
            return GetQuestionnaireAdminViewModel(peopleId);
        }

        /// <summary>
        /// Removes the validation profile, commits, and answers the admin view model. An unknown id
        /// throws.
        /// </summary>
        public QuestionnaireAdminViewModel DeleteQuestionnaireValidationProfile(int questionnaireValidationProfileId, int peopleId)
        {
            var repository = _unitOfWork.GetRepository<QuestionnaireValidationProfile>();
            repository.Delete(repository.GetById(questionnaireValidationProfileId)
                ?? throw new ArgumentException($"Validation profile {questionnaireValidationProfileId} does not exist.", nameof(questionnaireValidationProfileId)));
            _unitOfWork.SaveChanges();
            return GetQuestionnaireAdminViewModel(peopleId);
        }

        /// <summary>
        /// Adds the validation profiles and commits.
        /// </summary>
        public void AddRangeQuestionnaireValidationProfile(List<QuestionnaireValidationProfileDTO> validationPersonProfiles)
        {
            _unitOfWork.GetRepository<QuestionnaireValidationProfile>().InsertRange(validationPersonProfiles.Select(p => new QuestionnaireValidationProfile
            {
                QuestionnaireId = p.QuestionnaireId,
                PersonProfileId = p.PersonProfileId
            }).ToList());
            _unitOfWork.SaveChanges();
        }
        #endregion
    }
}
