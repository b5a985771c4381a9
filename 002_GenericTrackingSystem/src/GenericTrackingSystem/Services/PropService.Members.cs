using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Response;
using GenericTrackingSystem.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// The rest of PropService: its data access, the helpers and id enums GetPropViewModel uses,
    /// and every other member of IPropService. Members that take a people id and save a whole
    /// record (SaveProp, SavePropList, SavePropListValues, SavePropCalcAction, DeleteProp,
    /// DeletePropList, DeletePropCalcAction, AddPropValue, AddOrUpdatePropValue,
    /// AddExistingPropValuesToNewZENDALIXApplication) commit with SaveChanges. The entity-level
    /// Add, Update, Delete and DeleteRange members, and the audit-log writers, only stage their
    /// changes; the caller commits them.
    /// </summary>
    public partial class PropService
    {
		/// <summary>
		/// Element type ids, compared with ElementType.ElementTypeId. Where a member names the same
		/// element type as a member of Constants.ElementTypeEnum it has the same id.
		/// </summary>
		public enum EnumElementType
		{
			/// <summary>
			/// A calculated field: ElementTypeEnum.Calculated (15).
			/// </summary>
			Calculation = 15,
			/// <summary>
			/// A repeatable grid of the older kind, with no DatagridConfig row:
			/// ElementTypeEnum.RepeatingDataGrid (18), the type that GridRepeatable rows served before
			/// datagrid configurations existed.
			/// </summary>
			Datagrid2o = 18,
			/// <summary>
			/// A tab container: ElementTypeEnum.Tab (26).
			/// </summary>
			TabContainer = 26,
			/// <summary>
			/// A field showing a score: ElementTypeEnum.Score (27).
			/// </summary>
			InteractionScore = 27,
			/// <summary>
			/// A field showing a questionnaire: ElementTypeEnum.Questionnaire (28); the questionnaire
			/// import saves its fields with type 28 and a QuestionnaireId.
			/// </summary>
			QuestionnaireResult = 28,
			/// <summary>
			/// A repeatable grid of the newer kind, with a DatagridConfig row:
			/// ElementTypeEnum.DataGrid (29), the last-added grid type.
			/// </summary>
			Datagrid2eDep = 29,
			/// <summary>
			/// A calculation over other Binary or Numeric fields. ElementTypeEnum has no such
			/// member, so it takes 30, an id past every element type the code names.
			/// </summary>
			CalcMerge = 30
		}

		/// <summary>
		/// Data type ids, compared with DataType.DataTypeId; each has the id of the
		/// Constants.DataTypeEnum member that names the same data type.
		/// </summary>
		public enum EnumDataType
		{
			/// <summary>
			/// Free text: DataTypeEnum.Text (1).
			/// </summary>
			Text = 1,
			/// <summary>
			/// A plain number: DataTypeEnum.Integer (2).
			/// </summary>
			Numeric = 2,
			/// <summary>
			/// An amount of money: DataTypeEnum.Money (4).
			/// </summary>
			Money = 4,
			/// <summary>
			/// A percentage: DataTypeEnum.Percent (6).
			/// </summary>
			Percent = 6,
			/// <summary>
			/// A yes/no value: DataTypeEnum.Boolean (7).
			/// </summary>
			Binary = 7
		}

		/// <summary>
		/// Calculation action type ids, compared with PropCalcAction.PropCalcActionTypeId.
		/// </summary>
		public enum EnumPropCalcActionType
		{
			/// <summary>
			/// Time-based actions. Constants.PropCalcActionTypeEnum names only BusniessRule (1), a
			/// different type, so Time takes 2, the next unused id.
			/// </summary>
			Time = 2
		}

		/// <summary>
		/// AuditLogAction short names used for prop value changes; they are also written to
		/// AuditLogValue.Action. With no AuditLogAction row of that name no audit entry is written.
		/// </summary>
		private const string AuditActionAdd = "Add";
		private const string AuditActionUpdate = "Update";
		private const string AuditActionDelete = "Delete";

		private bool _disposed;
		public IRepoUnitOfWork unitOfWork { get; private set; }

		public PropService(IRepoUnitOfWork unitOfWork)
		{
			this.unitOfWork = unitOfWork;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					unitOfWork?.Dispose();
				}
				_disposed = true;
			}
		}

		~PropService()
		{
			Dispose(false);
		}

		#region Helpers
		/// <summary>
		/// Builds the DTO of a field. A null prop gives an empty DTO, so a new field can be edited.
		/// propListValues fills PropListValues (left null when not given), propListLu the list id and
		/// orientation, and scores the ScoreId of the score shown by the field.
		/// </summary>
		private PropDTO _GetPropDTO(Prop prop, List<PropListValue> propListValues, PropListValueLU propListLu, List<QuareRio.Repository.Domain.Score> scores)
		{
			var dto = new PropDTO();
			if (prop != null)
			{
				dto.PropId = prop.PropId;
				dto.ShortName = prop.ShortName;
				dto.Description = prop.Description;
				dto.DataTypeId = prop.DataTypeId;
				dto.ElementTypeID = prop.ElementTypeID;
				dto.Required = prop.Required;
				dto.DefaultValue = prop.DefaultValue;
				dto.PlaceHolder = prop.PlaceHolder;
				dto.ElementClassId = prop.ElementClassId;
				dto.IconClassId = prop.IconClassId;
				dto.IconAlignment = prop.IconAlignment;
				dto.IsDeletable = prop.IsDeletable;
				dto.AllowedInFilter = prop.AllowedInFilter;
				dto.AllowedInSearchList = prop.AllowedInSearchList;
				dto.IsMultiValue = prop.IsMultiValue;
				dto.IsCommentRequired = prop.IsCommentRequired;
				dto.InitialQuestionNumber = prop.InitialQuestionNumber;
				dto.AutoPopulateSourceField = prop.AutoPopulateSourceField;
				dto.CreatedById = prop.CreatedById;
				dto.CreatedDateTime = prop.CreatedDateTime;
				dto.LastUpdatedById = prop.LastUpdatedById;
				dto.LastUpdatedDateTime = prop.LastUpdatedDateTime;
				// The navigations are copied only when the query loaded them.
				if (prop.ElementType != null)
				{
					dto.ElementType = new ElementTypeDTO
					{
						ElementTypeId = prop.ElementType.ElementTypeId,
						ShortName = prop.ElementType.ShortName,
						Active = prop.ElementType.Active,
						CanHaveMultiValue = prop.ElementType.CanHaveMultiValue
					};
				}
				if (prop.DataType != null)
				{
					dto.DataType = new DataTypeDTO { DataTypeId = prop.DataType.DataTypeId, ShortName = prop.DataType.ShortName };
				}
				if (scores != null)
				{
					dto.ScoreId = scores.FirstOrDefault(s => s.PropId == prop.PropId)?.ScoreId;
				}
			}
			if (propListLu != null)
			{
				dto.PropListId = propListLu.PropListId;
				dto.ListOrientation = propListLu.ListOrientation;
			}
			if (propListValues != null)
			{
				dto.PropListValues = propListValues.Select(_GetPropListValueDTO).ToList();
			}
			return dto;
		}

		/// <summary>
		/// Data types a field of the given element type may have. Calculations give a number,
		/// money or a percentage, a score gives a number, and containers (tabs, grids,
		/// questionnaires) hold no value of their own and are saved as text. Any other type, or no
		/// type, allows every stored data type.
		/// </summary>
		private List<int> _GetAllowedDataTypes(int? elementTypeId)
		{
			switch (elementTypeId)
			{
				case (int)EnumElementType.Calculation:
				case (int)EnumElementType.CalcMerge:
					return new List<int> { (int)EnumDataType.Numeric, (int)EnumDataType.Money, (int)EnumDataType.Percent };
				case (int)EnumElementType.InteractionScore:
					return new List<int> { (int)EnumDataType.Numeric };
				case (int)EnumElementType.TabContainer:
				case (int)EnumElementType.Datagrid2o:
				case (int)EnumElementType.Datagrid2eDep:
				case (int)EnumElementType.QuestionnaireResult:
					return new List<int> { (int)EnumDataType.Text };
				default:
					return unitOfWork.GetRepository<DataType>().GetAsQueryable(null, null, null).Select(d => d.DataTypeId).ToList();
			}
		}

		private static PropListDTO _GetPropListDTO(PropList list)
		{
			return new PropListDTO
			{
				PropListId = list.PropListId,
				ShortName = list.ShortName,
				Url = list.Url,
				DisplayVal = list.DisplayVal,
				DbVal = list.DbVal,
				Active = list.Active,
				CreatedById = list.CreatedById,
				CreatedDateTime = list.CreatedDateTime,
				LastUpdatedById = list.LastUpdatedById,
				LastUpdatedDateTime = list.LastUpdatedDateTime
			};
		}

		private static PropListValueDTO _GetPropListValueDTO(PropListValue value)
		{
			return new PropListValueDTO
			{
				PropListValueId = value.PropListValueId,
				PropListId = value.PropListId,
				DBValue = value.DBValue,
				DisplayValue = value.DisplayValue,
				DisplayOrder = value.DisplayOrder,
				Active = value.Active,
				CreatedById = value.CreatedById,
				CreatedDateTime = value.CreatedDateTime,
				LastUpdatedById = value.LastUpdatedById,
				LastUpdatedDateTime = value.LastUpdatedDateTime
			};
		}

		/// <summary>
		/// Stages one AuditLog row, with one AuditLogValue, for a change to a prop value. The person
		/// is the value's LastUpdatedById and the row number its GroupIndex (0 when none), the rowId
		/// GetAuditLogByPropIdAppId matches. Nothing is written when the action row is missing.
		/// </summary>
		private void _AddPropValueAuditLog(PropValue entity, string actionName, string previousValue, string newValue)
		{
			var action = unitOfWork.GetRepository<AuditLogAction>().GetAsQueryable(a => a.ShortName == actionName, null, null).FirstOrDefault();
			if (action == null) return;
			var appId = entity.ZENDALIXApplicationId;
			var propId = entity.PropId;
			var peopleId = entity.LastUpdatedById;
			var now = DateTime.Now;
			unitOfWork.GetRepository<AuditLog>().Insert(new AuditLog
			{
				AuditLogActionId = action.AuditLogActionId,
				PeopleId = peopleId,
				ZENDALIXApplicationId = appId,
				ZENDALIXProgramId = unitOfWork.GetRepository<ZENDALIXApplication>().GetAsQueryable(a => a.ZENDALIXApplicationId == appId, null, null)
					.Select(a => a.ZENDALIXProgramId).FirstOrDefault(),
				TimeStamp = now,
				RowNumber = entity.GroupIndex ?? 0,
				QuestionId = entity.QuestionId,
				AuditLogValues = new List<AuditLogValue>
				{
					new AuditLogValue
					{
						PeopleId = peopleId,
						FieldName = unitOfWork.GetRepository<Prop>().GetAsQueryable(p => p.PropId == propId, null, null).Select(p => p.ShortName).FirstOrDefault(),
						PropId = propId,
						PreviousValue = previousValue,
						NewValue = newValue,
						Action = actionName,
						UserName = unitOfWork.GetRepository<People>().GetAsQueryable(p => p.PeopleId == peopleId, null, null).Select(p => p.Username).FirstOrDefault(),
						TimeStamp = now
					}
				}
			});
		}
		#endregion

		#region Props
		public Prop GetById(int id)
		{
			return unitOfWork.GetRepository<Prop>().GetById(id);
		}

		public Prop GetByShortName(string shortName)
		{
			return unitOfWork.GetRepository<Prop>().GetAsQueryable(p => p.ShortName == shortName, null, null).FirstOrDefault();
		}

		/// <summary>
		/// Returns 0 when no field has the name; the questionnaire import relies on that to create
		/// the field.
		/// </summary>
		public int GetPropIdFromName(string shortName)
		{
			return unitOfWork.GetRepository<Prop>().GetAsQueryable(p => p.ShortName == shortName, null, null).Select(p => p.PropId).FirstOrDefault();
		}

		/// <summary>
		/// The field of that name placed (through a PropFormat) in a section of the given program.
		/// </summary>
		public Prop GetByShortNameSectionId(string shortName, int programId)
		{
			var formats = unitOfWork.GetRepository<PropFormat>().GetAsQueryable(f => f.Section.ZENDALIXProgramId == programId, null, null);
			return unitOfWork.GetRepository<Prop>().GetAsQueryable(p => p.ShortName == shortName, null, null)
				.FirstOrDefault(p => formats.Any(f => f.PropId == p.PropId));
		}

		public IQueryable<Prop> GetAllAsQueryable()
		{
			return GetAllAsQueryable(q => q.OrderBy(p => p.PropId));
		}

		public IQueryable<Prop> GetAllAsQueryable(Func<IQueryable<Prop>, IOrderedQueryable<Prop>> orderBy = null, int? limit = null)
		{
			return unitOfWork.GetRepository<Prop>().GetAsQueryable(null, orderBy, limit);
		}

		public Prop GetPropsWithElementTypeByPropId(int propId)
		{
			return unitOfWork.GetRepository<Prop>().GetAsQueryable(p => p.PropId == propId, null, null, p => p.ElementType).FirstOrDefault();
		}

		/// <summary>
		/// Every field by name, with its element and data type. UsedCount counts the sections,
		/// grids, tabs and scores that use the field, as GetPropUsageViewModel lists them; a field
		/// can be deleted when it is marked deletable and nothing uses it.
		/// </summary>
		public PropAdminViewModel GetPropAdminViewModel()
		{
			var props = unitOfWork.GetRepository<Prop>().GetAsQueryable(null, q => q.OrderBy(p => p.ShortName), null, p => p.ElementType, p => p.DataType).ToList();
			var propListLus = unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(null, null, null).ToList()
				.GroupBy(l => l.PropId).ToDictionary(g => g.Key, g => g.First());
			var usedCounts = unitOfWork.GetRepository<PropFormat>().GetAsQueryable(null, null, null)
				.Select(f => new { f.PropId, f.SectionId }).Distinct().Select(f => f.PropId).ToList()
				.Concat(unitOfWork.GetRepository<GridRepeatableProp>().GetAsQueryable(null, null, null)
					.Select(g => new { g.PropId, g.GridRepeatableId }).Distinct().Select(g => g.PropId).ToList())
				.Concat(unitOfWork.GetRepository<TabProp>().GetAsQueryable(null, null, null)
					.Select(t => new { t.PropId, t.TabId }).Distinct().Select(t => t.PropId).ToList())
				.Concat(unitOfWork.GetRepository<ScorePropListValue>().GetAsQueryable(null, null, null)
					.Select(s => new { s.PropId, s.ScoreId }).Distinct().Select(s => s.PropId).ToList())
				.GroupBy(id => id).ToDictionary(g => g.Key, g => g.Count());
			return new PropAdminViewModel
			{
				Props = props.Select(p =>
				{
					int used = usedCounts.TryGetValue(p.PropId, out var count) ? count : 0;
					return new PropViewModel
					{
						Prop = _GetPropDTO(p, null, propListLus.TryGetValue(p.PropId, out var lu) ? lu : null, null),
						UsedCount = used,
						CanDelete = p.IsDeletable && used == 0
					};
				}).ToList()
			};
		}

		/// <summary>
		/// Creates the field when PropId is 0, otherwise updates it, then stores the settings the
		/// DTO carries: the list link (a PropListId of 0 removes it), the grid link (kept when
		/// GridRepeatableId is 0), and, for the element types that have them, the calculation
		/// (Calculation, CalcMerge; kept when PropCalcActionId is 0), the tab (TabContainer), the
		/// score (InteractionScore) and the questionnaire (QuestionnaireResult). Any failure is
		/// returned with Success false and the innermost exception's message.
		/// </summary>
		public GenericResponse SaveProp(PropDTO prop, int peopleId)
		{
			try
			{
				var now = DateTime.Now;
				var entity = prop.PropId == 0
					? new Prop { CreatedById = peopleId, CreatedDateTime = now }
					: unitOfWork.GetRepository<Prop>().GetById(prop.PropId);
				if (entity == null)
				{
					return new GenericResponse { Success = false, Message = $"Prop with ID {prop.PropId} not found." };
				}
				entity.ShortName = prop.ShortName;
				entity.Description = prop.Description;
				entity.ElementTypeID = prop.ElementTypeID;
				entity.DataTypeId = prop.DataTypeId;
				entity.Required = prop.Required;
				entity.DefaultValue = prop.DefaultValue;
				entity.PlaceHolder = prop.PlaceHolder;
				entity.ElementClassId = prop.ElementClassId;
				entity.IconClassId = prop.IconClassId;
				entity.IconAlignment = prop.IconAlignment;
				entity.IsDeletable = prop.IsDeletable;
				entity.AllowedInFilter = prop.AllowedInFilter;
				entity.AllowedInSearchList = prop.AllowedInSearchList;
				entity.IsMultiValue = prop.IsMultiValue;
				entity.IsCommentRequired = prop.IsCommentRequired;
				entity.InitialQuestionNumber = prop.InitialQuestionNumber;
				entity.AutoPopulateSourceField = prop.AutoPopulateSourceField;
				entity.LastUpdatedById = peopleId;
				entity.LastUpdatedDateTime = now;
				if (prop.PropId == 0)
				{
					// Saved first so the rows below can take the new PropId.
					unitOfWork.GetRepository<Prop>().Insert(entity);
					unitOfWork.SaveChanges();
				}
				else
				{
					unitOfWork.GetRepository<Prop>().Update(entity);
				}
				int propId = entity.PropId;

				var propListLu = unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(l => l.PropId == propId, null, null).FirstOrDefault();
				if (prop.PropListId > 0)
				{
					if (propListLu == null)
					{
						propListLu = new PropListValueLU { PropId = propId, CreatedById = peopleId, CreatedDateTime = now };
						unitOfWork.GetRepository<PropListValueLU>().Insert(propListLu);
					}
					propListLu.PropListId = prop.PropListId;
					propListLu.ListOrientation = prop.ListOrientation;
					propListLu.LastUpdatedById = peopleId;
					propListLu.LastUpdatedDateTime = now;
				}
				else if (propListLu != null)
				{
					unitOfWork.GetRepository<PropListValueLU>().Delete(propListLu);
				}

				if (prop.GridRepeatableId > 0)
				{
					var container = unitOfWork.GetRepository<GridRepeatableContainerProperty>().GetAsQueryable(c => c.PropId == propId, null, null).FirstOrDefault();
					if (container == null)
					{
						container = new GridRepeatableContainerProperty { PropId = propId, CreatedById = peopleId, CreatedDateTime = now };
						unitOfWork.GetRepository<GridRepeatableContainerProperty>().Insert(container);
					}
					container.GridRepeatableId = prop.GridRepeatableId;
					container.LastUpdatedById = peopleId;
					container.LastUpdatedDateTime = now;
				}

				if ((prop.ElementTypeID == (int)EnumElementType.Calculation || prop.ElementTypeID == (int)EnumElementType.CalcMerge) && prop.PropCalcActionId > 0)
				{
					var calc = unitOfWork.GetRepository<PropCalc>().GetAsQueryable(c => c.PropId == propId, null, null).FirstOrDefault();
					if (calc == null)
					{
						calc = new PropCalc { PropId = propId, Active = true, CreatedById = peopleId, CreatedDateTime = now };
						unitOfWork.GetRepository<PropCalc>().Insert(calc);
					}
					calc.PropCalcActionId = prop.PropCalcActionId;
					calc.LastUpdatedById = peopleId;
					calc.LastUpdatedDateTime = now;
					// Saved so a new calculation has its PropCalcId for the inputs and value below.
					unitOfWork.SaveChanges();
					int propCalcId = calc.PropCalcId;
					var inputIds = (prop.PropCalcPropIds ?? new List<int>()).Distinct().ToList();
					var inputs = unitOfWork.GetRepository<PropCalcProp>().GetAsQueryable(p => p.PropCalcId == propCalcId, null, null).ToList();
					unitOfWork.GetRepository<PropCalcProp>().DeleteRange(inputs.Where(p => !inputIds.Contains(p.PropId)).ToList());
					foreach (var inputId in inputIds.Where(id => !inputs.Any(p => p.PropId == id)))
					{
						unitOfWork.GetRepository<PropCalcProp>().Insert(new PropCalcProp
						{
							PropCalcId = propCalcId,
							PropId = inputId,
							Active = true,
							CreatedById = peopleId,
							CreatedDateTime = now,
							LastUpdatedById = peopleId,
							LastUpdatedDateTime = now
						});
					}
					var actionValue = unitOfWork.GetRepository<PropCalcActionValue>().GetAsQueryable(v => v.PropCalcId == propCalcId, null, null).FirstOrDefault();
					if (actionValue == null)
					{
						actionValue = new PropCalcActionValue { PropCalcId = propCalcId, Active = true };
						unitOfWork.GetRepository<PropCalcActionValue>().Insert(actionValue);
					}
					actionValue.Value = prop.PropCalcActionValue;
				}

				if (prop.ElementTypeID == (int)EnumElementType.TabContainer)
				{
					var tabContainer = unitOfWork.GetRepository<TabContainerProperty>().GetAsQueryable(t => t.PropId == propId, null, null).FirstOrDefault();
					if (prop.TabId.HasValue)
					{
						if (tabContainer == null)
						{
							tabContainer = new TabContainerProperty { PropId = propId };
							unitOfWork.GetRepository<TabContainerProperty>().Insert(tabContainer);
						}
						tabContainer.TabId = prop.TabId.Value;
						tabContainer.IsTabVertical = prop.IsTabVertical;
					}
					else if (tabContainer != null)
					{
						unitOfWork.GetRepository<TabContainerProperty>().Delete(tabContainer);
					}
				}

				if (prop.ElementTypeID == (int)EnumElementType.InteractionScore)
				{
					// The chosen score points at this field and any other score pointing at it is
					// released.
					int? scoreId = prop.ScoreId;
					foreach (var score in unitOfWork.GetRepository<QuareRio.Repository.Domain.Score>().GetAsQueryable(s => s.PropId == propId || s.ScoreId == scoreId, null, null).ToList())
					{
						score.PropId = score.ScoreId == scoreId ? (int?)propId : null;
					}
				}

				if (prop.ElementTypeID == (int)EnumElementType.QuestionnaireResult)
				{
					var questionnaireContainer = unitOfWork.GetRepository<QuestionnaireContainerProperty>().GetAsQueryable(q => q.PropId == propId, null, null).FirstOrDefault();
					if (prop.QuestionnaireId.HasValue)
					{
						if (questionnaireContainer == null)
						{
							questionnaireContainer = new QuestionnaireContainerProperty { PropId = propId, CreatedById = peopleId, CreatedDateTime = now };
							unitOfWork.GetRepository<QuestionnaireContainerProperty>().Insert(questionnaireContainer);
						}
						questionnaireContainer.QuestionnaireId = prop.QuestionnaireId.Value;
						questionnaireContainer.LastUpdatedById = peopleId;
						questionnaireContainer.LastUpdatedDateTime = now;
					}
					else if (questionnaireContainer != null)
					{
						unitOfWork.GetRepository<QuestionnaireContainerProperty>().Delete(questionnaireContainer);
					}
				}

				unitOfWork.SaveChanges();
				return new GenericResponse { Success = true };
			}
			catch (Exception ex)
			{
				return new GenericResponse { Success = false, Message = ex.GetBaseException().Message };
			}
		}

		/// <summary>
		/// Where the field is used: the sections that place it, the grids and tabs that hold it as a
		/// column or cell, and the scores it feeds through list values.
		/// </summary>
		public PropUsageViewModel GetPropUsageViewModel(int propId)
		{
			var formats = unitOfWork.GetRepository<PropFormat>().GetAsQueryable(f => f.PropId == propId, null, null);
			var gridProps = unitOfWork.GetRepository<GridRepeatableProp>().GetAsQueryable(g => g.PropId == propId, null, null);
			var tabProps = unitOfWork.GetRepository<TabProp>().GetAsQueryable(t => t.PropId == propId, null, null);
			var scoreValues = unitOfWork.GetRepository<ScorePropListValue>().GetAsQueryable(s => s.PropId == propId, null, null);
			return new PropUsageViewModel
			{
				Sections = unitOfWork.GetRepository<Section>().GetAsQueryable(s => formats.Any(f => f.SectionId == s.SectionId), q => q.OrderBy(s => s.ShortName), null)
					.Select(s => new SectionDTO
					{
						SectionId = s.SectionId,
						ShortName = s.ShortName,
						Description = s.Description,
						DisplayOrder = s.DisplayOrder,
						ZENDALIXProgramId = s.ZENDALIXProgramId,
						ZENDALIXProgramName = s.ZENDALIXProgram.ShortName
					}).ToList(),
				GridRepeatables = unitOfWork.GetRepository<GridRepeatable>().GetAsQueryable(g => gridProps.Any(p => p.GridRepeatableId == g.GridRepeatableId), q => q.OrderBy(g => g.GridTitle), null)
					.Select(g => new GridRepeatableDTO
					{
						GridRepeatableId = g.GridRepeatableId,
						GridTitle = g.GridTitle,
						GridCaption = g.GridCaption
					}).ToList(),
				Tabs = unitOfWork.GetRepository<Tab>().GetAsQueryable(t => tabProps.Any(p => p.TabId == t.TabId), q => q.OrderBy(t => t.TabMainTitle), null)
					.Select(t => new TabDTO
					{
						TabId = t.TabId,
						TabMainTitle = t.TabMainTitle,
						TabDescription = t.TabDescription
					}).ToList(),
				Scores = unitOfWork.GetRepository<QuareRio.Repository.Domain.Score>().GetAsQueryable(s => scoreValues.Any(v => v.ScoreId == s.ScoreId), q => q.OrderBy(s => s.ShortName), null)
					.Select(s => new ScoreDTO
					{
						ScoreId = s.ScoreId,
						ShortName = s.ShortName,
						Description = s.Description,
						PropId = s.PropId
					}).ToList()
			};
		}

		/// <summary>
		/// Deletes the field with the rows SaveProp writes for it: list link, calculations (with
		/// their inputs, values and person rules), tab, grid and questionnaire containers; scores
		/// showing it are released. Rows elsewhere that still use the field make the save fail.
		/// </summary>
		public void DeleteProp(int propId)
		{
			var entity = unitOfWork.GetRepository<Prop>().GetById(propId);
			if (entity == null) throw new InvalidOperationException($"Prop with ID {propId} not found.");
			var propCalcIds = unitOfWork.GetRepository<PropCalc>().GetAsQueryable(c => c.PropId == propId, null, null).Select(c => c.PropCalcId).ToList();
			unitOfWork.GetRepository<PropCalcProp>().DeleteRange(unitOfWork.GetRepository<PropCalcProp>().GetAsQueryable(p => propCalcIds.Contains(p.PropCalcId), null, null).ToList());
			unitOfWork.GetRepository<PropCalcActionValue>().DeleteRange(unitOfWork.GetRepository<PropCalcActionValue>().GetAsQueryable(v => propCalcIds.Contains(v.PropCalcId), null, null).ToList());
			unitOfWork.GetRepository<PersonRule>().DeleteRange(unitOfWork.GetRepository<PersonRule>().GetAsQueryable(r => propCalcIds.Contains(r.PropCalcId), null, null).ToList());
			unitOfWork.GetRepository<PropCalc>().DeleteRange(unitOfWork.GetRepository<PropCalc>().GetAsQueryable(c => c.PropId == propId, null, null).ToList());
			unitOfWork.GetRepository<PropListValueLU>().DeleteRange(unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(l => l.PropId == propId, null, null).ToList());
			unitOfWork.GetRepository<TabContainerProperty>().DeleteRange(unitOfWork.GetRepository<TabContainerProperty>().GetAsQueryable(t => t.PropId == propId, null, null).ToList());
			unitOfWork.GetRepository<GridRepeatableContainerProperty>().DeleteRange(unitOfWork.GetRepository<GridRepeatableContainerProperty>().GetAsQueryable(g => g.PropId == propId, null, null).ToList());
			unitOfWork.GetRepository<QuestionnaireContainerProperty>().DeleteRange(unitOfWork.GetRepository<QuestionnaireContainerProperty>().GetAsQueryable(q => q.PropId == propId, null, null).ToList());
			foreach (var score in unitOfWork.GetRepository<QuareRio.Repository.Domain.Score>().GetAsQueryable(s => s.PropId == propId, null, null).ToList())
			{
				score.PropId = null;
			}
			unitOfWork.GetRepository<Prop>().Delete(entity);
			unitOfWork.SaveChanges();
		}
		#endregion

		#region PropCalc
		public PropCalc GetPropCalcById(int id)
		{
			return unitOfWork.GetRepository<PropCalc>().GetById(id);
		}

		public IQueryable<PropCalc> GetPropCalcByPropId(int propId)
		{
			return unitOfWork.GetRepository<PropCalc>().GetAsQueryable(c => c.PropId == propId, null, null);
		}

		/// <summary>
		/// With active true only active calculations are returned; with false, all of them.
		/// </summary>
		public IQueryable<PropCalc> GetPropCalcByPropId(int propId, bool active = false)
		{
			return unitOfWork.GetRepository<PropCalc>().GetAsQueryable(c => c.PropId == propId && (!active || c.Active), null, null);
		}

		public IQueryable<PropCalc> GetAllPropCalcAsQueryable()
		{
			return GetAllPropCalcAsQueryable(q => q.OrderBy(c => c.PropCalcId));
		}

		public IQueryable<PropCalc> GetAllPropCalcAsQueryable(Func<IQueryable<PropCalc>, IOrderedQueryable<PropCalc>> orderBy = null, int? limit = null)
		{
			return unitOfWork.GetRepository<PropCalc>().GetAsQueryable(null, orderBy, limit);
		}

		public PropCalc Add(PropCalc entity)
		{
			return unitOfWork.GetRepository<PropCalc>().Insert(entity);
		}

		public void Update(PropCalc entity)
		{
			unitOfWork.GetRepository<PropCalc>().Update(entity);
		}

		public void Delete(PropCalc entity)
		{
			unitOfWork.GetRepository<PropCalc>().Delete(entity);
		}

		public PropValuePersonProfilePrivilege Add(PropValuePersonProfilePrivilege entity)
		{
			return unitOfWork.GetRepository<PropValuePersonProfilePrivilege>().Insert(entity);
		}

		public void Update(PropValuePersonProfilePrivilege entity)
		{
			unitOfWork.GetRepository<PropValuePersonProfilePrivilege>().Update(entity);
		}

		public void Delete(PropValuePersonProfilePrivilege entity)
		{
			unitOfWork.GetRepository<PropValuePersonProfilePrivilege>().Delete(entity);
		}

		public PropCalcAction GetPropCalcActionById(int id)
		{
			return unitOfWork.GetRepository<PropCalcAction>().GetById(id);
		}

		public IQueryable<PropCalcAction> GetAllPropCalcActionsAsQueryable()
		{
			return unitOfWork.GetRepository<PropCalcAction>().GetAsQueryable(null, null, null);
		}

		/// <summary>
		/// Every action by name; UsedCount is the number of calculations running it, and an action
		/// no calculation runs can be deleted.
		/// </summary>
		public PropCalcActionAdminViewModel GetPropCalcActionAdminViewModel()
		{
			var usedCounts = unitOfWork.GetRepository<PropCalc>().GetAsQueryable(null, null, null)
				.GroupBy(c => c.PropCalcActionId).Select(g => new { PropCalcActionId = g.Key, Count = g.Count() })
				.ToDictionary(g => g.PropCalcActionId, g => g.Count);
			return new PropCalcActionAdminViewModel
			{
				PropCalcActions = unitOfWork.GetRepository<PropCalcAction>().GetAsQueryable(null, q => q.OrderBy(a => a.ShortName), null).ToList()
					.Select(a =>
					{
						int used = usedCounts.TryGetValue(a.PropCalcActionId, out var count) ? count : 0;
						return new PropCalcActionViewModel
						{
							PropCalcAction = new PropCalcActionDTO
							{
								PropCalcActionId = a.PropCalcActionId,
								ShortName = a.ShortName,
								Description = a.Description,
								FunctionCall = a.FunctionCall,
								Active = a.Active,
								PropCalcActionTypeId = a.PropCalcActionTypeId
							},
							UsedCount = used,
							CanDelete = used == 0
						};
					}).ToList()
			};
		}

		/// <summary>
		/// Creates the action when PropCalcActionId is 0, otherwise updates it, and commits.
		/// PropCalcAction has no audit columns, so peopleId is not stored.
		/// </summary>
		public void SavePropCalcAction(PropCalcActionDTO propCalcAction, int peopleId)
		{
			var entity = propCalcAction.PropCalcActionId == 0
				? new PropCalcAction()
				: unitOfWork.GetRepository<PropCalcAction>().GetById(propCalcAction.PropCalcActionId);
			if (entity == null) throw new InvalidOperationException($"PropCalcAction with ID {propCalcAction.PropCalcActionId} not found.");
			entity.ShortName = propCalcAction.ShortName;
			entity.Description = propCalcAction.Description;
			entity.FunctionCall = propCalcAction.FunctionCall;
			entity.Active = propCalcAction.Active;
			entity.PropCalcActionTypeId = propCalcAction.PropCalcActionTypeId;
			if (propCalcAction.PropCalcActionId == 0)
			{
				unitOfWork.GetRepository<PropCalcAction>().Insert(entity);
			}
			else
			{
				unitOfWork.GetRepository<PropCalcAction>().Update(entity);
			}
			unitOfWork.SaveChanges();
		}

		/// <summary>
		/// Deletes the action and commits; an action still run by a calculation makes the save fail.
		/// </summary>
		public void DeletePropCalcAction(int propCalcActionId)
		{
			var entity = unitOfWork.GetRepository<PropCalcAction>().GetById(propCalcActionId);
			if (entity == null) throw new InvalidOperationException($"PropCalcAction with ID {propCalcActionId} not found.");
			unitOfWork.GetRepository<PropCalcAction>().Delete(entity);
			unitOfWork.SaveChanges();
		}
		#endregion

		#region PropCalcProp
		public PropCalcProp GetPropCalcPropById(int id)
		{
			return unitOfWork.GetRepository<PropCalcProp>().GetById(id);
		}

		/// <summary>
		/// The calculation inputs that read the field.
		/// </summary>
		public IQueryable<PropCalcProp> GetPropCalcPropByPropId(int propId)
		{
			return unitOfWork.GetRepository<PropCalcProp>().GetAsQueryable(p => p.PropId == propId, null, null);
		}

		public IQueryable<PropCalcProp> GetPropCalcPropByPropId(int propId, bool active = false)
		{
			return unitOfWork.GetRepository<PropCalcProp>().GetAsQueryable(p => p.PropId == propId && (!active || p.Active), null, null);
		}

		public IQueryable<PropCalcProp> GetPropCalcPropByPropCalcId(int propCalcId, bool active = false)
		{
			return unitOfWork.GetRepository<PropCalcProp>().GetAsQueryable(p => p.PropCalcId == propCalcId && (!active || p.Active), null, null);
		}

		public IQueryable<PropCalcActionValue> GetPropCalcActionValueByPropCalcId(int propCalcId, bool active = false)
		{
			return unitOfWork.GetRepository<PropCalcActionValue>().GetAsQueryable(v => v.PropCalcId == propCalcId && (!active || v.Active), null, null);
		}

		public IQueryable<PropCalcActionMessage> GetPropCalcActionMessagesAsQueryable()
		{
			return unitOfWork.GetRepository<PropCalcActionMessage>().GetAsQueryable(null, null, null);
		}

		public IQueryable<PersonRule> GetPersonRulesBySectionId(int sectionId, int personProfileId, bool active = false)
		{
			return unitOfWork.GetRepository<PersonRule>().GetAsQueryable(r => r.SectionId == sectionId && r.PersonProfileId == personProfileId && (!active || r.Active), null, null);
		}

		public IQueryable<PropCalcProp> GetAllPropCalcPropAsQueryable()
		{
			return unitOfWork.GetRepository<PropCalcProp>().GetAsQueryable(null, null, null);
		}

		public PropCalcProp Add(PropCalcProp entity)
		{
			return unitOfWork.GetRepository<PropCalcProp>().Insert(entity);
		}

		public void Update(PropCalcProp entity)
		{
			unitOfWork.GetRepository<PropCalcProp>().Update(entity);
		}

		public void Delete(PropCalcProp entity)
		{
			unitOfWork.GetRepository<PropCalcProp>().Delete(entity);
		}
		#endregion

		#region Prop Value
		public IQueryable<PropValue> GetAllPropValuesAsQueryable()
		{
			return unitOfWork.GetRepository<PropValue>().GetAsQueryable(null, null, null);
		}

		public PropValue GetPropValueById(int id)
		{
			return unitOfWork.GetRepository<PropValue>().GetById(id);
		}

		public PropValue GetPropValueByPropIdAppId(int PropId, int AppId)
		{
			return unitOfWork.GetRepository<PropValue>().GetAsQueryable(v => v.PropId == PropId && v.ZENDALIXApplicationId == AppId, null, null).FirstOrDefault();
		}

		public PropValue GetPropValueByDbValuePropIdAppId(string DbValue, int PropId, int AppId)
		{
			return unitOfWork.GetRepository<PropValue>().GetAsQueryable(v => v.DBValue == DbValue && v.PropId == PropId && v.ZENDALIXApplicationId == AppId, null, null).FirstOrDefault();
		}

		public List<PropValue> GetPropValues(int propertyId)
		{
			return unitOfWork.GetRepository<PropValue>().GetAsQueryable(v => v.PropId == propertyId, null, null).ToList();
		}

		/// <summary>
		/// Inserts the value and commits, so the returned entity carries its PropValueId.
		/// </summary>
		public PropValue AddPropValue(PropValue entity)
		{
			var inserted = unitOfWork.GetRepository<PropValue>().Insert(entity);
			unitOfWork.SaveChanges();
			return inserted;
		}

		public List<PropValue> GetPropValuesForFiltering(List<ZENDALIXApplicationDTO> apps)
		{
			var appIds = apps.Select(a => a.ZENDALIXApplicationId).ToList();
			return unitOfWork.GetRepository<PropValue>().GetAsQueryable(v => appIds.Contains(v.ZENDALIXApplicationId), null, null).ToList();
		}

		/// <summary>
		/// The comparison ignores case.
		/// </summary>
		public bool PropValuesOfAppContainSearchString(string searchString, ZENDALIXApplicationDTO app, List<PropValue> propValues)
		{
			return propValues.Any(v => v.ZENDALIXApplicationId == app.ZENDALIXApplicationId
				&& v.DBValue != null && v.DBValue.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		/// <summary>
		/// A value of the app matches when its field has a list (PropListValueLU) and the list entry
		/// with the same DBValue has a display text containing the search text, ignoring case.
		/// </summary>
		public bool PropValueDropDownsOfAppContainSearchString(string searchString, ZENDALIXApplicationDTO app, List<PropValue> propValues, List<PropListValueLU> propListValueLUs, List<PropListValue> propListValues)
		{
			return propValues.Where(v => v.ZENDALIXApplicationId == app.ZENDALIXApplicationId)
				.Join(propListValueLUs, v => v.PropId, l => l.PropId, (v, l) => new { v.DBValue, l.PropListId })
				.Any(v => propListValues.Any(l => l.PropListId == v.PropListId && l.DBValue == v.DBValue
					&& l.DisplayValue != null && l.DisplayValue.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0));
		}

		/// <summary>
		/// Updates the value addressed by app, field and the optional ids (null matches only null),
		/// or adds it when there is none, and commits.
		/// </summary>
		public PropValue AddOrUpdatePropValue(string value, int appId, int propId, int peopleId, int? tabDetailId = null, int? groupIndex = null, int? questionId = null)
		{
			var now = DateTime.Now;
			var entity = unitOfWork.GetRepository<PropValue>().GetAsQueryable(v => v.ZENDALIXApplicationId == appId && v.PropId == propId
				&& v.TabDetailId == tabDetailId && v.GroupIndex == groupIndex && v.QuestionId == questionId, null, null).FirstOrDefault();
			if (entity == null)
			{
				entity = unitOfWork.GetRepository<PropValue>().Insert(new PropValue
				{
					ZENDALIXApplicationId = appId,
					PropId = propId,
					TabDetailId = tabDetailId,
					GroupIndex = groupIndex,
					QuestionId = questionId,
					CreatedById = peopleId,
					CreatedDateTime = now
				});
			}
			entity.DBValue = value;
			entity.LastUpdatedById = peopleId;
			entity.LastUpdatedDateTime = now;
			unitOfWork.SaveChanges();
			return entity;
		}

		/// <summary>
		/// The stored DBValue, or null when the app has no value for the field.
		/// </summary>
		public string GetPropValueByNameAndAppId(string propName, int applicationId)
		{
			return unitOfWork.GetRepository<PropValue>().GetAsQueryable(v => v.ZENDALIXApplicationId == applicationId && v.Prop.ShortName == propName, null, null)
				.Select(v => v.DBValue).FirstOrDefault();
		}

		public void DeleteRange(List<PropValue> entities)
		{
			unitOfWork.GetRepository<PropValue>().DeleteRange(entities);
		}

		/// <summary>
		/// The app's standalone values (not in a tab row) for the copy dialog, by field name. Type is
		/// "Prop" and TypeId the field's id; the flags come from the field's placements in the app's
		/// program.
		/// </summary>
		public List<GetDisplayInformationForCopyModalResponseDTO> GetPropDisplayListByAppId(int appId)
		{
			var programId = unitOfWork.GetRepository<ZENDALIXApplication>().GetAsQueryable(a => a.ZENDALIXApplicationId == appId, null, null)
				.Select(a => a.ZENDALIXProgramId).FirstOrDefault();
			var formats = unitOfWork.GetRepository<PropFormat>().GetAsQueryable(f => f.Section.ZENDALIXProgramId == programId, null, null);
			return unitOfWork.GetRepository<PropValue>().GetAsQueryable(v => v.ZENDALIXApplicationId == appId && v.TabDetailId == null, q => q.OrderBy(v => v.Prop.ShortName), null)
				.Select(v => new GetDisplayInformationForCopyModalResponseDTO
				{
					PropOrGridValueId = v.PropValueId,
					ShortName = v.Prop.ShortName,
					DBValue = v.DBValue,
					Type = Constants.prop,
					TypeId = v.PropId,
					Required = v.Prop.Required,
					Row = v.GroupIndex ?? 0,
					ZENDALIXApplicationId = v.ZENDALIXApplicationId,
					IsInternalUseOnly = formats.Any(f => f.PropId == v.PropId && f.IsInternalUseOnly),
					IsDoNotCopy = formats.Any(f => f.PropId == v.PropId && f.IsDoNotCopy)
				}).ToList();
		}

		/// <summary>
		/// The copies keep field, question, group index and value; the tab row is not copied, as it
		/// belongs to the source application. Commits.
		/// </summary>
		public void AddExistingPropValuesToNewZENDALIXApplication(List<int> propValuesToAdd, int accesingPeopleId, int newAppId)
		{
			var now = DateTime.Now;
			var sources = unitOfWork.GetRepository<PropValue>().GetAsQueryable(v => propValuesToAdd.Contains(v.PropValueId), null, null).ToList();
			foreach (var source in sources)
			{
				unitOfWork.GetRepository<PropValue>().Insert(new PropValue
				{
					ZENDALIXApplicationId = newAppId,
					PropId = source.PropId,
					QuestionId = source.QuestionId,
					GroupIndex = source.GroupIndex,
					DBValue = source.DBValue,
					CreatedById = accesingPeopleId,
					CreatedDateTime = now,
					LastUpdatedById = accesingPeopleId,
					LastUpdatedDateTime = now
				});
			}
			unitOfWork.SaveChanges();
		}

		/// <summary>
		/// The latest audit entry of the app in the program with a change to the field, at the given
		/// row (a null row number counts as 0), with its values and action.
		/// </summary>
		public AuditLog GetAuditLogByPropIdAppId(int programId, int appId, int propId, int rowId = 0)
		{
			return unitOfWork.GetRepository<AuditLog>().GetAsQueryable(a => a.ZENDALIXProgramId == programId && a.ZENDALIXApplicationId == appId
				&& (a.RowNumber ?? 0) == rowId && a.AuditLogValues.Any(v => v.PropId == propId), q => q.OrderByDescending(a => a.TimeStamp), null,
				a => a.AuditLogValues, a => a.AuditLogAction).FirstOrDefault();
		}

		public PropListValueLU GetPropListValueLookUp(int propId)
		{
			return unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(l => l.PropId == propId, null, null).FirstOrDefault();
		}

		public IQueryable<PropListValueLU> GetAllPropListValueLUAsQueryable()
		{
			return unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(null, null, null);
		}
		#endregion

		#region Proplist
		public PropList GetPropList(int id)
		{
			return unitOfWork.GetRepository<PropList>().GetById(id);
		}

		public IQueryable<PropList> GetPropListsAsQuerable()
		{
			return unitOfWork.GetRepository<PropList>().GetAsQueryable(null, null, null);
		}

		/// <summary>
		/// Every list by name with the number of fields using it and of its values.
		/// </summary>
		public PropListAdminViewModel GetPropListAdminViewModel()
		{
			var usedCounts = unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(null, null, null)
				.GroupBy(l => l.PropListId).Select(g => new { PropListId = g.Key, Count = g.Count() })
				.ToDictionary(g => g.PropListId, g => g.Count);
			var valuesCounts = unitOfWork.GetRepository<PropListValue>().GetAsQueryable(null, null, null)
				.GroupBy(v => v.PropListId).Select(g => new { PropListId = g.Key, Count = g.Count() })
				.ToDictionary(g => g.PropListId, g => g.Count);
			return new PropListAdminViewModel
			{
				PropLists = unitOfWork.GetRepository<PropList>().GetAsQueryable(null, q => q.OrderBy(l => l.ShortName), null).ToList()
					.Select(l => new PropListViewModel
					{
						PropList = _GetPropListDTO(l),
						UsedCount = usedCounts.TryGetValue(l.PropListId, out var used) ? used : 0,
						ValuesCount = valuesCounts.TryGetValue(l.PropListId, out var values) ? values : 0
					}).ToList()
			};
		}

		/// <summary>
		/// Creates the list when PropListId is 0, otherwise updates it, and commits, so the
		/// questionnaire import can read the new list's id right after.
		/// </summary>
		public void SavePropList(PropListDTO propList, int peopleId)
		{
			var now = DateTime.Now;
			var entity = propList.PropListId == 0
				? new PropList { CreatedById = peopleId, CreatedDateTime = now }
				: unitOfWork.GetRepository<PropList>().GetById(propList.PropListId);
			if (entity == null) throw new InvalidOperationException($"PropList with ID {propList.PropListId} not found.");
			entity.ShortName = propList.ShortName;
			entity.Url = propList.Url;
			entity.DisplayVal = propList.DisplayVal;
			entity.DbVal = propList.DbVal;
			entity.Active = propList.Active;
			entity.LastUpdatedById = peopleId;
			entity.LastUpdatedDateTime = now;
			if (propList.PropListId == 0)
			{
				unitOfWork.GetRepository<PropList>().Insert(entity);
			}
			else
			{
				unitOfWork.GetRepository<PropList>().Update(entity);
			}
			unitOfWork.SaveChanges();
		}

		/// <summary>
		/// The list with all its values, inactive ones included, by display order; null when there
		/// is no such list.
		/// </summary>
		public PropListViewModel GetPropListViewModel(int propListId)
		{
			var list = unitOfWork.GetRepository<PropList>().GetById(propListId);
			if (list == null) return null;
			var values = unitOfWork.GetRepository<PropListValue>().GetAsQueryable(v => v.PropListId == propListId, q => q.OrderBy(v => v.DisplayOrder), null).ToList();
			return new PropListViewModel
			{
				PropList = _GetPropListDTO(list),
				UsedCount = unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(l => l.PropListId == propListId, null, null).Count(),
				ValuesCount = values.Count,
				PropListValues = values.Select(_GetPropListValueDTO).ToList()
			};
		}

		/// <summary>
		/// Stores the given values as the list's entries and commits. A value is matched to a stored
		/// entry by PropListValueId, or by DBValue when the id is 0, and updated; unmatched values are
		/// added, and stored entries left unmatched are deactivated, not deleted, since scores refer
		/// to them. The default entry is the one with an empty DBValue (no choice); unless
		/// enableDefaultValue is true it is neither saved nor deactivated.
		/// </summary>
		public void SavePropListValues(int propListId, List<PropListValueDTO> propListValues, int peopleId, bool enableDefaultValue = false)
		{
			var now = DateTime.Now;
			var stored = unitOfWork.GetRepository<PropListValue>().GetAsQueryable(v => v.PropListId == propListId, null, null).ToList();
			if (!enableDefaultValue)
			{
				propListValues = propListValues.Where(v => !string.IsNullOrEmpty(v.DBValue)).ToList();
				stored = stored.Where(v => !string.IsNullOrEmpty(v.DBValue)).ToList();
			}
			foreach (var value in propListValues)
			{
				var entity = value.PropListValueId > 0
					? stored.FirstOrDefault(v => v.PropListValueId == value.PropListValueId)
					: stored.FirstOrDefault(v => v.DBValue == value.DBValue);
				if (entity == null)
				{
					entity = new PropListValue { PropListId = propListId, CreatedById = peopleId, CreatedDateTime = now };
					unitOfWork.GetRepository<PropListValue>().Insert(entity);
				}
				else
				{
					stored.Remove(entity);
				}
				entity.DBValue = value.DBValue;
				entity.DisplayValue = value.DisplayValue;
				entity.DisplayOrder = value.DisplayOrder;
				entity.Active = value.Active;
				entity.LastUpdatedById = peopleId;
				entity.LastUpdatedDateTime = now;
			}
			foreach (var entity in stored.Where(v => v.Active))
			{
				entity.Active = false;
				entity.LastUpdatedById = peopleId;
				entity.LastUpdatedDateTime = now;
			}
			unitOfWork.SaveChanges();
		}

		/// <summary>
		/// Deletes the list and its values and commits; a list a field still uses makes the save
		/// fail.
		/// </summary>
		public void DeletePropList(int propListId)
		{
			var entity = unitOfWork.GetRepository<PropList>().GetById(propListId);
			if (entity == null) throw new InvalidOperationException($"PropList with ID {propListId} not found.");
			unitOfWork.GetRepository<PropListValue>().DeleteRange(unitOfWork.GetRepository<PropListValue>().GetAsQueryable(v => v.PropListId == propListId, null, null).ToList());
			unitOfWork.GetRepository<PropList>().Delete(entity);
			unitOfWork.SaveChanges();
		}

		public List<PropDTO> GetPropsUsingPropList(int propListId)
		{
			return unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(l => l.PropListId == propListId, null, null, l => l.Prop).ToList()
				.Select(l => _GetPropDTO(l.Prop, null, l, null)).OrderBy(p => p.ShortName).ToList();
		}
		#endregion

		#region PropListValue
		public PropListValue GetPropListValue(int id)
		{
			return unitOfWork.GetRepository<PropListValue>().GetById(id);
		}

		public IQueryable<PropListValue> GetPropListValues()
		{
			return unitOfWork.GetRepository<PropListValue>().GetAsQueryable(null, null, null);
		}

		/// <summary>
		/// The list's values, inactive ones included, by display order.
		/// </summary>
		public List<PropListValue> GetPropListValues(int listId)
		{
			return unitOfWork.GetRepository<PropListValue>().GetAsQueryable(v => v.PropListId == listId, q => q.OrderBy(v => v.DisplayOrder), null).ToList();
		}
		#endregion

		/// <summary>
		/// The fields placed (through a PropFormat) in a section of the program.
		/// </summary>
		public IEnumerable<Prop> GetPropsByProgramId(int programId)
		{
			var formats = unitOfWork.GetRepository<PropFormat>().GetAsQueryable(f => f.Section.ZENDALIXProgramId == programId, null, null);
			return unitOfWork.GetRepository<Prop>().GetAsQueryable(p => formats.Any(f => f.PropId == p.PropId), null, null).ToList();
		}

		/// <summary>
		/// The fields placed in a section of any of the programs, each once.
		/// </summary>
		public IEnumerable<Prop> GetPropsByProgramIds(IEnumerable<int> programIds)
		{
			var ids = programIds.ToList();
			var formats = unitOfWork.GetRepository<PropFormat>().GetAsQueryable(f => ids.Contains(f.Section.ZENDALIXProgramId), null, null);
			return unitOfWork.GetRepository<Prop>().GetAsQueryable(p => formats.Any(f => f.PropId == p.PropId), null, null).ToList();
		}

		public IEnumerable<PropFormat> GetPropFormatsByProgramId(int programId)
		{
			return unitOfWork.GetRepository<PropFormat>().GetAsQueryable(f => f.Section.ZENDALIXProgramId == programId, null, null).ToList();
		}

		/// <summary>
		/// The fields shown as columns of program dashboards (ProgramPageFeatureDetail.PropId), by
		/// name.
		/// </summary>
		public IEnumerable<Prop> GetAllPropsCreatedForCustomDashboard()
		{
			var details = unitOfWork.GetRepository<ProgramPageFeatureDetail>().GetAsQueryable(null, null, null);
			return unitOfWork.GetRepository<Prop>().GetAsQueryable(p => details.Any(d => d.PropId == p.PropId), q => q.OrderBy(p => p.ShortName), null).ToList();
		}

		/// <summary>
		/// Stages the value and, with isAuditLog, an "Add" audit entry; the caller commits.
		/// </summary>
		public PropValue Add(PropValue entity, bool isAuditLog = false)
		{
			var inserted = unitOfWork.GetRepository<PropValue>().Insert(entity);
			if (isAuditLog)
			{
				_AddPropValueAuditLog(entity, AuditActionAdd, null, entity.DBValue);
			}
			return inserted;
		}

		/// <summary>
		/// Stages the update and, with isAuditLog and a changed value, an "Update" audit entry whose
		/// previous value is the one stored in the database; the caller commits.
		/// </summary>
		public void Update(PropValue entity, bool isAuditLog = false)
		{
			if (isAuditLog)
			{
				var propValueId = entity.PropValueId;
				var previousValue = unitOfWork.GetRepository<PropValue>().GetAsQueryable(v => v.PropValueId == propValueId, null, null).Select(v => v.DBValue).FirstOrDefault();
				if (previousValue != entity.DBValue)
				{
					_AddPropValueAuditLog(entity, AuditActionUpdate, previousValue, entity.DBValue);
				}
			}
			unitOfWork.GetRepository<PropValue>().Update(entity);
		}

		/// <summary>
		/// Stages the delete and, with isAuditLog, a "Delete" audit entry; the caller commits.
		/// </summary>
		public void Delete(PropValue entity, bool isAuditLog = false)
		{
			if (isAuditLog)
			{
				_AddPropValueAuditLog(entity, AuditActionDelete, entity.DBValue, null);
			}
			unitOfWork.GetRepository<PropValue>().Delete(entity);
		}

		/// <summary>
		/// Stages only the "Delete" audit entry of a removed upload, with the file name as the
		/// previous value; the value itself is left to the caller, who also commits.
		/// </summary>
		public void DeleteFileUploadAuditLogPropValue(PropValue entity, string fileName)
		{
			_AddPropValueAuditLog(entity, AuditActionDelete, fileName, null);
		}

		/// <summary>
		/// Stages only the "Add" audit entry of the value; the caller commits.
		/// </summary>
		public void AddAuditLogPropValue(PropValue entity)
		{
			_AddPropValueAuditLog(entity, AuditActionAdd, null, entity.DBValue);
		}

		public IQueryable<PropFormat> GetPropFormatsAsQueryable()
		{
			return unitOfWork.GetRepository<PropFormat>().GetAsQueryable(null, null, null);
		}

		#region PropCalcActionValue
		public IQueryable<PropCalcActionValue> GetAllPropCalcActionValuesAsQueryable()
		{
			return unitOfWork.GetRepository<PropCalcActionValue>().GetAsQueryable(null, null, null);
		}

		public PropCalcActionValue Add(PropCalcActionValue entity)
		{
			return unitOfWork.GetRepository<PropCalcActionValue>().Insert(entity);
		}

		public void Delete(PropCalcActionValue entity)
		{
			unitOfWork.GetRepository<PropCalcActionValue>().Delete(entity);
		}
		#endregion

		#region PersonRule
		public IQueryable<PersonRule> GetAllPersonRulesAsQueryable()
		{
			return unitOfWork.GetRepository<PersonRule>().GetAsQueryable(null, null, null);
		}

		public PersonRule Add(PersonRule entity)
		{
			return unitOfWork.GetRepository<PersonRule>().Insert(entity);
		}

		public void Delete(PersonRule entity)
		{
			unitOfWork.GetRepository<PersonRule>().Delete(entity);
		}
		#endregion

		#region PersonProp
		public IQueryable<PersonProp> GetAllPersonPropsAsQueryable()
		{
			return unitOfWork.GetRepository<PersonProp>().GetAsQueryable(null, null, null);
		}

		public PersonProp Add(PersonProp entity)
		{
			return unitOfWork.GetRepository<PersonProp>().Insert(entity);
		}

		public void Delete(PersonProp entity)
		{
			unitOfWork.GetRepository<PersonProp>().Delete(entity);
		}

		public void DeleteRange(List<PersonProp> entities)
		{
			unitOfWork.GetRepository<PersonProp>().DeleteRange(entities);
		}
		#endregion

		public PropFormat GetPropFormatById(int id)
		{
			return unitOfWork.GetRepository<PropFormat>().GetById(id);
		}

		/// <summary>
		/// The section's placements in layout order (row, then column).
		/// </summary>
		public IQueryable<PropFormat> GetPropFormatBySectionId(int sectionId)
		{
			return unitOfWork.GetRepository<PropFormat>().GetAsQueryable(f => f.SectionId == sectionId, q => q.OrderBy(f => f.InRow).ThenBy(f => f.InColumn), null);
		}

		public IQueryable<PropFormat> GetAllPropFormatAsQueryable()
		{
			return GetAllPropFormatAsQueryable(q => q.OrderBy(f => f.PropFormatId));
		}

		/// <summary>
		/// The placements of the sections, each with its field, by section and layout order.
		/// </summary>
		public List<PropFormatDTO> GetAllPropFormatDtosBySectionIds(List<int> sectionIds)
		{
			return unitOfWork.GetRepository<PropFormat>().GetAsQueryable(f => sectionIds.Contains(f.SectionId),
				q => q.OrderBy(f => f.SectionId).ThenBy(f => f.InRow).ThenBy(f => f.InColumn), null, f => f.Prop).ToList()
				.Select(f => new PropFormatDTO
				{
					PropFormatId = f.PropFormatId,
					SectionId = f.SectionId,
					PropId = f.PropId,
					IsLast = f.IsLast,
					InRow = f.InRow,
					InColumn = f.InColumn,
					ColSpan = f.ColSpan,
					ElementValidationIds = f.ElementValidationIds,
					AlignmentOnScreen = f.AlignmentOnScreen,
					ElementClassId = f.ElementClassId,
					IconClassId = f.IconClassId,
					IconAlignment = f.IconAlignment,
					ShortName = f.ShortName,
					Description = f.Description,
					Required = f.Required,
					PlaceHolder = f.PlaceHolder,
					Prop = _GetPropDTO(f.Prop, null, null, null),
					CreatedById = f.CreatedById,
					CreatedDateTime = f.CreatedDateTime,
					LastUpdatedById = f.LastUpdatedById,
					LastUpdatedDateTime = f.LastUpdatedDateTime,
					IsAuditable = f.IsAuditable,
					IsInternalUseOnly = f.IsInternalUseOnly,
					IsDoNotCopy = f.IsDoNotCopy,
					AutoPopulate = f.AutoPopulate
				}).ToList();
		}

		public IQueryable<PropFormat> GetAllPropFormatAsQueryable(Func<IQueryable<PropFormat>, IOrderedQueryable<PropFormat>> orderBy = null, int? limit = null)
		{
			return unitOfWork.GetRepository<PropFormat>().GetAsQueryable(null, orderBy, limit);
		}

		public PropFormat Add(PropFormat entity)
		{
			return unitOfWork.GetRepository<PropFormat>().Insert(entity);
		}

		public void Update(PropFormat entity)
		{
			unitOfWork.GetRepository<PropFormat>().Update(entity);
		}

		#region Prop configuration
		/// <summary>
		/// The columns of a row of a section's or a tab's grid: the Bootstrap grid of the site's pages.
		/// </summary>
		public const int GridColumnCount = 12;

		/// <summary>
		/// The grid of the placements of a section or a tab, with the lists the admin screen picks
		/// from: the active element types, every prop, element validation and person profile, the
		/// accesses a profile can have on a prop, and the accesses each element type allows.
		/// MaxRowNumber is the last row that places a prop.
		/// </summary>
		public PropConfigAdminModel GetPropConfigAdminModel(string parentEntityName, List<PropConfigModel> propConfigs)
		{
			var rows = GetPropConfigRows(propConfigs);
			return new PropConfigAdminModel
			{
				ParentEntityName = parentEntityName,
				MaxRowNumber = rows.Count,
				Rows = rows,
				HasProperties = propConfigs.Any(),
				ElementTypes = unitOfWork.GetRepository<ElementType>().GetAsQueryable(t => t.Active, q => q.OrderBy(t => t.ShortName), null)
					.Select(t => new ElementTypeDTO { ElementTypeId = t.ElementTypeId, ShortName = t.ShortName, Active = t.Active, CanHaveMultiValue = t.CanHaveMultiValue }).ToList(),
				Props = unitOfWork.GetRepository<Prop>().GetAsQueryable(null, q => q.OrderBy(p => p.ShortName), null).ToList()
					.Select(p => _GetPropDTO(p, null, null, null)).ToList(),
				ElementValidations = unitOfWork.GetRepository<ElementValidation>().GetAsQueryable(null, q => q.OrderBy(v => v.ElementValidationId), null)
					.Select(v => new ElementValidationDTO
					{
						ElementValidationId = v.ElementValidationId,
						ElementValidationTypeId = v.ElementValidationTypeId,
						Parameter = v.Parameter,
						ShortName = v.ElementValidationType.ShortName,
						Description = v.ElementValidationType.Description
					}).ToList(),
				PersonProfiles = unitOfWork.GetRepository<PersonProfile>().GetAsQueryable(null, q => q.OrderBy(p => p.ShortName), null)
					.Select(p => new PersonProfileDTO { PersonProfileId = p.PersonProfileId, ShortName = p.ShortName, Description = p.Description }).ToList(),
				PersonPropAccesses = _GetPersonPropAccesses(),
				ElementTypePersonPropAccess = unitOfWork.GetRepository<ElementTypePersonPropAccess>().GetAsQueryable(null, null, null)
					.Select(a => new ElementTypePersonPropAccessDTO
					{
						ElementTypePersonPropAccessId = a.ElementTypePersonPropAccessId,
						ElementTypeId = a.ElementTypeId,
						PersonPropAccessId = a.PersonPropAccessId
					}).ToList()
			};
		}

		/// <summary>
		/// The edit view of one placement of a prop: the element classes of its element type, the
		/// active icon classes (and the one it shows), and the accesses a profile can have on it. The
		/// placement's ElementTypeName is filled from its ElementTypeId; PersonProps is left empty
		/// for the caller, who knows where the placement sits.
		/// </summary>
		public EditPropConfigViewModel GetEditPropConfigViewModel(PropConfigModel propConfig)
		{
			var elementTypeId = propConfig.ElementTypeId;
			propConfig.ElementTypeName = unitOfWork.GetRepository<ElementType>().GetAsQueryable(t => t.ElementTypeId == elementTypeId, null, null)
				.Select(t => t.ShortName).FirstOrDefault();
			return new EditPropConfigViewModel
			{
				PropConfig = propConfig,
				ElementClasses = unitOfWork.GetRepository<ElementClass>().GetAsQueryable(c => c.ElementClassElementTypes.Any(t => t.ElementTypeId == elementTypeId), q => q.OrderBy(c => c.ShortName), null)
					.Select(c => new ElementClassDTO { ElementClassId = c.ElementClassId, ShortName = c.ShortName, ClassString = c.ClassString, Description = c.Description }).ToList(),
				IconClasses = unitOfWork.GetRepository<IconClass>().GetAsQueryable(null, q => q.OrderBy(c => c.ShortName), null).ToList()
					.Where(c => c.Active || propConfig.IconClassId == c.IconClassId.ToString())
					.Select(c => new IconClassDTO { IconClassId = c.IconClassId, ShortName = c.ShortName, Description = c.Description, ClassString = c.ClassString, Active = c.Active }).ToList(),
				PersonProps = new List<PersonPropDTO>(),
				PersonPropAccess = _GetPersonPropAccesses()
			};
		}

		/// <summary>
		/// Rows 1 to the last row that places a prop, empty rows included, each with its placements
		/// by column. Every placement gets its ConfigurationIssues (it starts before column 1 or in
		/// columns an earlier placement of the row takes, spans no column, or ends past
		/// GridColumnCount) and the blank columns after it; a row counts the blank columns before its
		/// first placement.
		/// </summary>
		public static List<PropConfigRowModel> GetPropConfigRows(List<PropConfigModel> propConfigs)
		{
			var rows = new List<PropConfigRowModel>();
			int lastRow = propConfigs.Select(c => c.InRow).DefaultIfEmpty(0).Max();
			for (int rowNumber = 1; rowNumber <= lastRow; rowNumber++)
			{
				var configs = propConfigs.Where(c => c.InRow == rowNumber).OrderBy(c => c.InColumn).ThenBy(c => c.Id).ToList();
				int taken = 0;
				for (int i = 0; i < configs.Count; i++)
				{
					var config = configs[i];
					int end = config.InColumn + config.ColSpan - 1;
					config.ConfigurationIssues = new List<string>();
					if (config.InColumn < 1)
						config.ConfigurationIssues.Add($"Starts in column {config.InColumn}, before column 1.");
					else if (config.InColumn <= taken)
						config.ConfigurationIssues.Add($"Starts in column {config.InColumn}, in the columns up to {taken} that another prop of row {rowNumber} takes.");
					if (config.ColSpan < 1)
						config.ConfigurationIssues.Add($"Spans {config.ColSpan} columns.");
					if (end > GridColumnCount)
						config.ConfigurationIssues.Add($"Ends in column {end}, past column {GridColumnCount}.");
					config.EmptyColumnsAfterCount = Math.Max(0, (i + 1 < configs.Count ? configs[i + 1].InColumn - 1 : GridColumnCount) - end);
					taken = Math.Max(taken, end);
				}
				rows.Add(new PropConfigRowModel
				{
					RowNumber = rowNumber,
					EmptyColumnsBeforeCount = configs.Count == 0 ? GridColumnCount : Math.Max(0, configs[0].InColumn - 1),
					PropConfigs = configs
				});
			}
			return rows;
		}

		/// <summary>
		/// The accesses a person profile can have on a prop: the privileges given per program, which
		/// took the place of the prop accesses (their ids are what PersonProp.PersonProgramPrivilegeId
		/// holds).
		/// </summary>
		private List<PersonPropAccessDTO> _GetPersonPropAccesses()
		{
			return unitOfWork.GetRepository<PersonProgramPrivilege>().GetAsQueryable(p => p.ForPrograms, q => q.OrderBy(p => p.PersonProgramPrivilegeId), null)
				.Select(p => new PersonPropAccessDTO { PersonPropAccessId = p.PersonProgramPrivilegeId, ShortName = p.ShortName }).ToList();
		}
		#endregion
	}
}
