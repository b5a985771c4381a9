/*
 * Builds the view model for the prop editor, working out the element type and prop list from the
 * saved prop, the caller's arguments or the request query string. Once resolved, the element type
 * decides which lookup lists are queried; the others stay empty. Inactive lookup rows are still
 * loaded when the prop already points at them. The model's lists are filled from entities
 * projected into DTOs at the end, and the tab list is written there last.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository;
using GenericTrackingSystem.Repository.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;

namespace GenericTrackingSystem.Services
{
    public partial class PropService: IPropService, IDisposable
    {
		/// <summary>
		/// An explicit elementTypeId or propListId from the caller is kept; only null arguments are
		/// filled from the stored prop and its list link. When no prop matches, the caller's ids
		/// stand as given.
		/// </summary>
		public PropViewModel GetPropViewModel(int? propId, int? elementTypeId, int? propListId)
		{
			// SingleOrDefault throws if more than one prop shares the id; with no match, prop is
			// null.
			var prop = unitOfWork.GetRepository<Prop>().GetAsQueryable(null, null, null).SingleOrDefault(p => p.PropId == propId);
			// Only the first list link for the prop is used; any further links are ignored.
			var propListLu = unitOfWork.GetRepository<PropListValueLU>().GetAsQueryable(null, null, null).FirstOrDefault(l => l.PropId == propId);
			if (prop != null)
			{
				propId = prop.PropId;
				if (elementTypeId == null)
				{
					elementTypeId = prop.ElementTypeID;
				}
				if (propListId == null)
				{
					propListId = (propListLu == null) ? null : (int?)propListLu.PropListId;
				}
			}
			// Query-string fallback: "?elementTypeId=7" gives 7, while "null", "abc" or a missing
			// key leave elementTypeId null. A missing HttpContext is handled by the
			// null-conditional operators, and any other exception is swallowed, so resolution
			// never fails here.
			if (elementTypeId == null)
			{
				try
				{
					var request = HttpContext.Current?.Request;
					string elementTypeIdValue = request?.QueryString["elementTypeId"];
					int parsedElementTypeId;
					if (!string.IsNullOrEmpty(elementTypeIdValue) && !string.Equals(elementTypeIdValue, "null", StringComparison.OrdinalIgnoreCase) && int.TryParse(elementTypeIdValue, out parsedElementTypeId))
					{
						elementTypeId = parsedElementTypeId;
					}
				}
				catch
				{
				}
			}
			// Scores are loaded before the DTO is built because _GetPropDTO takes them, and the
			// same list later fills model.Scores without a second query.
			List<QuareRio.Repository.Domain.Score> scores = new List<QuareRio.Repository.Domain.Score>();
			if (elementTypeId == (int)EnumElementType.InteractionScore)
			{
				scores = unitOfWork.GetRepository<QuareRio.Repository.Domain.Score>().GetAsQueryable(null, null, null).ToList();
			}
			// Later lines write to model.Prop directly, so this call must return a non-null DTO
			// even when prop is null.
			PropViewModel model = new PropViewModel
			{
				Prop = _GetPropDTO(prop, null, propListLu, scores)
			};
			// The current element type is included even when inactive, so an existing prop keeps
			// its type in the dropdown.
			List<ElementType> elementTypes = unitOfWork.GetRepository<ElementType>().GetAsQueryable(null, null, null)
				.Where(e => e.Active || e.ElementTypeId == elementTypeId).ToList();
			List<int> allowedDataTypes = _GetAllowedDataTypes(elementTypeId);
			List<DataType> dataTypes = unitOfWork.GetRepository<DataType>().GetAsQueryable(null, null, null)
				.Where(d => allowedDataTypes.Contains(d.DataTypeId)).ToList();
			List<PropList> propLists = unitOfWork.GetRepository<PropList>().GetAsQueryable(null, null, null)
				.Where(l => l.Active || l.PropListId == propListId).OrderBy(l => l.ShortName).ToList();
			List<PropListValue> propListValues = new List<PropListValue>();
			if (propListId != null)
			{
				propListValues = unitOfWork.GetRepository<PropListValue>().GetAsQueryable(null, null, null)
				.Where(v => v.PropListId == propListId).Where(v => v.Active).OrderBy(v => v.DisplayOrder).ToList();
				// The cast is sound after the null check, and it makes the DTO carry the resolved
				// list id, including a caller-supplied one.
				model.Prop.PropListId = (int)propListId;
			}
			// Only classes linked to the resolved element type are offered.
			List<ElementClass> elementClasses = unitOfWork.GetRepository<ElementClass>().GetAsQueryable(null, null, null).Include(c => c.ElementClassElementTypes)
				.Where(c => (c.ElementClassElementTypes.Any(t => t.ElementTypeId == elementTypeId))).OrderBy(c => c.ShortName).ToList();
			List<IconClass> iconClasses = unitOfWork.GetRepository<IconClass>().GetAsQueryable(null, null, null)
				.Where(i => i.Active || model.Prop.IconClassId == i.IconClassId.ToString()).OrderBy(c => c.ShortName).ToList();
			List<PropCalcAction> calcActions = new List<PropCalcAction>();
			// Time-type actions are excluded for both calculation element types.
			if (elementTypeId == (int)EnumElementType.Calculation || elementTypeId == (int)EnumElementType.CalcMerge)
			{
				// With no PropCalc row this yields null, so only active actions are listed.
				int? propCalcActionId = unitOfWork.GetRepository<PropCalc>().GetAsQueryable(null, null, null)
					.Where(i => i.PropId == model.Prop.PropId).Select(i => i.PropCalcActionId).FirstOrDefault();
				calcActions = unitOfWork.GetRepository<PropCalcAction>().GetAsQueryable(null, null, null).Where(pc => pc.PropCalcActionTypeId != (int)EnumPropCalcActionType.Time)
					.Where(pc => pc.Active || pc.PropCalcActionId == propCalcActionId).OrderBy(pc => pc.ShortName).ToList();
			}
			List<Prop> calcProps = new List<Prop>();
			// Merge operands are limited to Binary or Numeric props.
			if (elementTypeId == (int)EnumElementType.CalcMerge)
			{
				calcProps = unitOfWork.GetRepository<Prop>().GetAsQueryable(null, null, null)
					.Where(p => (p.DataTypeId == (int)EnumDataType.Binary || p.DataTypeId == (int)EnumDataType.Numeric))
					.OrderBy(p => p.ShortName).ToList();
			}
			// Existing calculation settings are loaded whatever the element type, keyed on the
			// resolved propId.
			var calc = unitOfWork.GetRepository<PropCalc>().GetAsQueryable(null, null, null).FirstOrDefault(c => c.PropId == propId);
			if (calc != null)
			{
				model.Prop.PropCalcActionId = calc.PropCalcActionId;
				model.Prop.PropCalcPropIds = unitOfWork.GetRepository<PropCalcProp>().GetAsQueryable(null, null, null)
					.Where(p => p.PropCalcId == calc.PropCalcId).Select(p => p.PropId).ToList();
				var calcActionValue = unitOfWork.GetRepository<PropCalcActionValue>().GetAsQueryable(null, null, null).FirstOrDefault(v => v.PropCalcId == calc.PropCalcId);
				if (calcActionValue != null)
				{
					// A null stored value reaches the model as an empty string.
					model.Prop.PropCalcActionValue = calcActionValue.Value ?? "";
				}
			}
			List<GridRepeatable> gridRepeatables = new List<GridRepeatable>();
			var cont = unitOfWork.GetRepository<GridRepeatableContainerProperty>().GetAsQueryable(null, null, null).FirstOrDefault(g => g.PropId == propId);
			if (cont != null)
			{
				model.Prop.GridRepeatableId = cont.GridRepeatableId;
			}
			// Datagrid2eDep lists grids that have at least one DatagridConfig; Datagrid2o lists
			// grids that have none.
			if (elementTypeId == (int)EnumElementType.Datagrid2o || elementTypeId == (int)EnumElementType.Datagrid2eDep)
			{
				if (elementTypeId == (int)EnumElementType.Datagrid2eDep)
				{
					// A grid with several configs appears once per config in the join, which
					// Distinct collapses.
					gridRepeatables = unitOfWork.GetRepository<GridRepeatable>().GetAsQueryable(null, null, null).Join(unitOfWork.GetRepository<DatagridConfig>().GetAsQueryable(null, null, null),
						g => g.GridRepeatableId, dc => dc.GridRepeatableId, (g, dc) => new { g, dc }).OrderBy(h => h.g.GridTitle).Select(h => h.g).Distinct().ToList();
				}
				else
				{
					// v2Ids stays a query, so Contains is composed into the grid query rather than
					// run separately.
					var v2Ids = unitOfWork.GetRepository<DatagridConfig>().GetAsQueryable(null, null, null).Select(dc => dc.GridRepeatableId);
					gridRepeatables = unitOfWork.GetRepository<GridRepeatable>().GetAsQueryable(null, null, null).Where(g => !v2Ids.Contains(g.GridRepeatableId))
						.OrderBy(g => g.GridTitle).ToList();
				}
			}
			// This local holds the tab list because model.Tabs is overwritten from it at the end;
			// without the copy the loaded tabs would be lost.
			List<TabDTO> tabs = new List<TabDTO>();
			if (elementTypeId == (int)EnumElementType.TabContainer)
			{
				model.Tabs = unitOfWork.GetRepository<Tab>().GetAsQueryable(null, null, null).OrderBy(t => t.TabMainTitle)
					.Select(t => new TabDTO
					{
						TabId = t.TabId,
						TabDescription = t.TabDescription,
						TabMainTitle = t.TabMainTitle
					}).ToList();
				tabs = model.Tabs;
				var tabCont = unitOfWork.GetRepository<TabContainerProperty>().GetAsQueryable(null, null, null).FirstOrDefault(p => p.PropId == propId);
				model.Prop.TabId = tabCont?.TabId;
				// With no container row the tab layout defaults to horizontal.
				model.Prop.IsTabVertical = tabCont != null && tabCont.IsTabVertical;
			}
			// Scores and Questionnaires start as empty lists, so the view gets non-null
			// collections for other element types.
			model.Scores = new List<ScoreDTO>();
			if (elementTypeId == (int)EnumElementType.InteractionScore)
			{
				model.Scores = scores.OrderBy(s => s.ShortName).Select(s => new ScoreDTO
					{
						ScoreId = s.ScoreId,
						Description = s.Description,
						ShortName = s.ShortName,
						PropId = s.PropId
					}).ToList();
			}
			model.Questionnaires = new List<QuestionnaireDTO>();
			if (elementTypeId == (int)EnumElementType.QuestionnaireResult)
			{
				model.Questionnaires = unitOfWork.GetRepository<Questionnaire>().GetAsQueryable(null, null, null).Include(i => i.QuestionnaireContainerProperties)
					.OrderBy(s => s.QuestionnaireTitle).Select(s => new QuestionnaireDTO
					{
						QuestionnaireId = s.QuestionnaireId,
						QuestionnaireTitle = s.QuestionnaireTitle
					}).ToList();
				if (model.Prop != null)
				{
					var qc = unitOfWork.GetRepository<QuestionnaireContainerProperty>().GetAsQueryable(q => q.PropId == propId, null, null).FirstOrDefault();
					model.Prop.QuestionnaireId = qc?.QuestionnaireId;
				}
			}
			// Element types are sorted by name after projection; data types keep the order the
			// query returned.
			model.ElementTypes = elementTypes.Select(t => new ElementTypeDTO()
			{
				ElementTypeId = t.ElementTypeId,
				ShortName = t.ShortName,
				CanHaveMultiValue = t.CanHaveMultiValue
			}).OrderBy(o => o.ShortName).ToList();
			model.DataTypes = dataTypes.Select(t => new DataTypeDTO
			{
				DataTypeId = t.DataTypeId,
			    ShortName = t.ShortName
			}).ToList();
			model.PropLists = propLists.Select(l => new PropListDTO()
			{
				PropListId = l.PropListId,
				ShortName = l.ShortName
			}
			).ToList();
			model.PropListValues = propListValues.Select(v => new PropListValueDTO()
			{
				PropListValueId =v.PropListValueId,
				DBValue = v.DBValue,
				DisplayValue = v.DisplayValue,
				DisplayOrder = v.DisplayOrder
			}).ToList();
			model.ElementClasses = elementClasses.Select(c => new ElementClassDTO
			{
				ElementClassId = c.ElementClassId,
				ShortName = c.ShortName,
				ClassString = c.ClassString,
				Description = c.Description
			}).ToList();
			model.IconClasses = iconClasses.Select(c => new IconClassDTO
			{
				IconClassId = c.IconClassId,
				ShortName = c.ShortName,
				Description = c.Description
			}).ToList();
			// Calculation props are converted without list links or scores.
			model.CalculationProps = calcProps.Select(p => _GetPropDTO(p, null, null, null)).ToList();
			model.PropCalcActions = calcActions.Select(a => new PropCalcActionDTO { PropCalcActionId = a.PropCalcActionId, ShortName = a.ShortName}).ToList();
			model.GridRepeatables = gridRepeatables.Select(g => new GridRepeatableDTO()
			{
				GridRepeatableId = g.GridRepeatableId,
				GridTitle = g.GridTitle
			}).ToList();
			// For anything other than a tab container this sets model.Tabs to an empty list.
			model.Tabs = tabs;
			return model;
		}
	}
}
