/*
 * Describes one on-screen control with its value, element type, layout position, CSS and icon
 * classes, validations, calculation links and repeatable-grid placement. Several setters build
 * their stored value from other properties and ignore or filter the value passed in:
 * ColumnHeaderName uses ElementTypeID, ShortName and ElementValidationIds; ElementClasses uses
 * ElementClassIds; ElementClass uses ElementClasses; ElementValidationList uses
 * ElementValidationIds; DataAttributeString uses PropCalcProps. Inputs must be assigned first, for
 * example ElementClassIds, then ElementClasses, then ElementClass. PropCalcActionId,
 * PropCalcActionValue and the two GridRpeatable ids forward to nested objects instead of storing
 * values.
 */
using QuareRio.Repository;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Model;
using QuareRio.Repository.Utilities;
using GenericTrackingSystem.Utilities;
using DocumentFormat.OpenXml.Office.CustomUI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Serialization;

namespace GenericTrackingSystem.Repository.Model
{
    public class ControlPropDTO
    {
        #region Private Properties

        /// <summary>
        /// Backing fields start as empty strings or empty lists, so the getters return non-null
        /// values before any assignment.
        /// </summary>
        private string _columnHeaderName = "";
        private string _elementClassIds = "";

        private List<ElementClassDTO> _elementClasses = new List<ElementClassDTO>();
        private string _elementClass = "";

        private List<IconClassDTO> _iconClasses = new List<IconClassDTO>();
        private string _iconClass { get; set; } = string.Empty;
        private string _dataAttributeString = "";
        private List<ElementValidationDTO> _elementValidationDTOs = new List<ElementValidationDTO>();
        private string _elementValidationIds = "";
        #endregion Private Properties

        #region Public Properties

        public int PropId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// DbValue is another name for Value; reading or writing either uses the same stored
        /// string.
        /// </summary>
        public string DbValue { get => Value; set => Value = value; }
        public int? PropValueId { get; set; }
        public int DataTypeId { get; set; }
        public DataTypeDTO DataType { get; set; }
        public bool IsTabVertical { get; set; } = false;

        public int ElementTypeID { get; set; }
        public string ElementTypeName { get; set; }
        public ElementTypeDTO ElementType { get; set; }

        public int AccessLevel { get; set; }

        public bool IsLast { get; set; }

        public string ColumnHeaderName
        {
            get { return _columnHeaderName; }

            set
            {

                // Buttons keep the given text exactly, even null or empty, and never get the
                // required marker.
                if (ElementTypeID == (int)Constants.ElementTypeEnum.Button)
                {
                    _columnHeaderName = value;
                }
                else
                {
                    // Other elements fall back to ShortName when no header is given, then get a
                    // red (R) marker when any comma-separated entry of ElementValidationIds equals
                    // Constants.RequiredElementValidationId. Entries are compared as raw strings,
                    // so the ids must carry no spaces to match. Example: ShortName "Budget", value
                    // null and a matching id give "Budget <small style='color: red'>(R)</small>".
                    // The check runs only inside this setter, so ElementTypeID, ShortName and
                    // ElementValidationIds must be set first.
                    _columnHeaderName = string.IsNullOrEmpty(value) ? ShortName : value;
                    if (!string.IsNullOrEmpty(_columnHeaderName) && !string.IsNullOrEmpty(ElementValidationIds) &&
                         ElementValidationIds.Split(',').Contains(Constants.RequiredElementValidationId))
                    {
                        _columnHeaderName = $"{_columnHeaderName} <small style='color: red'>(R)</small>";
                    }
                }

            }
        }



        public bool Required { get; set; }
        public string DefaultValue { get; set; }

        public string PlaceHolder { get; set; }

        public string ElementClassIds
        {
            // Null reads back as an empty string, so callers can test or split it without a null
            // check.
            get => _elementClassIds ?? "";
            set => _elementClassIds = value;
        }

        public List<ElementClassDTO> ElementClasses
        {
            get { return _elementClasses; }
            set
            {
                // With no ids the assigned list is dropped and the current list, empty at first,
                // is kept, so no classes are attached.
                if (String.IsNullOrEmpty(ElementClassIds))
                {
                }
                else
                {
                    // Each comma-separated id is parsed with the invariant culture; an empty
                    // entry, as in "3,,5", makes Convert.ToInt32 throw a FormatException. The
                    // assigned list is then narrowed to active classes whose id is listed: ids
                    // "3,5" keep only active classes 3 and 5, in the order of the assigned list.
                    var lstIds = ElementClassIds.Trim().Split(',').Select(x =>
                               Convert.ToInt32(x, CultureInfo.InvariantCulture)).ToList();

                    _elementClasses = value
                                                .Where(ec => lstIds.Contains(ec.ElementClassId) && ec.Active)
                                                .ToList();
                }
            }
        }

        public string AlignmentOnScreen { get; set; }

        public string ElementClass
        {
            get { return _elementClass ?? ""; }
            set
            {
                // When no classes were resolved the given string is stored as is; otherwise the
                // value passed in is ignored and the class strings are joined with spaces, so
                // "col" and "wide" give "col wide".
                if (ElementClasses == null || ElementClasses.Count == 0)
                {
                    _elementClass = value;
                }
                else
                {
                    _elementClass = String.Join(" ", ElementClasses.Select(x => x.ClassString));
                }
            }
        }





        public string IconClassIds { get; set; }


        /// <summary>
        /// Excluded from System.Text.Json serialization; IconClass still exposes the joined class
        /// strings.
        /// </summary>
        [JsonIgnore]
        public List<IconClassDTO> IconClasses
        {
            get { return _iconClasses; }
            set
            {
                // Unlike ElementClasses, an empty IconClassIds stores the assigned list
                // unfiltered, inactive entries included; otherwise the list is narrowed to active
                // icons whose id appears in IconClassIds, parsed the same way as the element class
                // ids.
                if (String.IsNullOrEmpty(IconClassIds))
                {
                    _iconClasses = value;
                }
                else
                {
                    var iconclassIds = IconClassIds.Trim().Split(',').Select(x =>
                                                                Convert.ToInt32(x, CultureInfo.InvariantCulture)).ToList();
                    _iconClasses = value.Where(x => iconclassIds.Contains(x.IconClassId) && x.Active).ToList();
                }
            }
        }




        /// <summary>
        /// you can Use this to attach class string directly but it is non readable string,
        /// all value assign in main dto property
        /// </summary>
        public string IconClass
        {
            get
            {
                // Computed on every read: resolved icon classes win over a directly assigned
                // string, which is returned only while IconClasses is null or empty.
                if (IconClasses == null || IconClasses.Count == 0)
                {
                    return _iconClass ?? "";
                }
                else
                    return string.Join(" ", IconClasses.Select(x => x.ClassString));
            }
            set
            {
                _iconClass = value;
            }
        }
        public string IconAlignment { get; set; }



        public int InColumn { get; set; }
        public int ColSpan { get; set; }

        public int InRow { get; set; }



        public int? FooterPropId { get; set; }

        public string FooterElementValidationIds { get; set; }


        public string OnChangeString { get; set; }

        public string OnBlurString { get; set; }

        [JsonIgnore]
        private List<PropCalcPropDTO> _propCalcProps { get; set; }
        /// <summary>
        /// Excluded from System.Text.Json output; DataAttributeString is built from it.
        /// </summary>
        [JsonIgnore]
        public List<PropCalcPropDTO> PropCalcProps
        {
            get => _propCalcProps;
            set => _propCalcProps = value;
        }

        public string DataAttributeString
        {
            get => _dataAttributeString ?? "";
            set
            {
                // With no calculation links the given string is stored; otherwise it is ignored
                // and one attribute per link is built from the action ShortName, spaces turned to
                // hyphens and lower-cased, set to the PropCalcId. Example: ShortName "Sum Total"
                // with PropCalcId 12 gives "data-sum-total=12", and several links are joined by
                // spaces. Each link needs PropCalc and PropCalc.PropCalcAction set, and
                // PropCalcProps must be assigned before this property.
                if (PropCalcProps == null || PropCalcProps.Count == 0)
                {
                    _dataAttributeString = value;
                }
                else
                {
                    var attributes = PropCalcProps.Select(pca => $"data-{pca.PropCalc.PropCalcAction.ShortName.Replace(" ", "-").ToLower()}={pca.PropCalc.PropCalcId}");
                    _dataAttributeString = string.Join(" ", attributes);
                }
            }
        }

        public string ListOrientation { get; set; }

        public string Title { get; set; }

        public List<ElementValidationDTO> ElementValidationList
        {
            get { return _elementValidationDTOs; }
            set
            {

                // Reads the ids from the backing field, so ElementValidationIds must be set first;
                // an empty id string keeps the whole assigned list, otherwise only listed
                // validations are kept, with no Active check.
                if (String.IsNullOrEmpty(_elementValidationIds))
                {
                    _elementValidationDTOs = value;
                }
                else
                {
                    var lstIds = _elementValidationIds.Trim().Split(',').Select(x =>
                              Convert.ToInt32(x, CultureInfo.InvariantCulture)).ToList();

                    _elementValidationDTOs = value.Where(ev => lstIds.Contains(ev.ElementValidationId)).ToList();
                }
            }
        }
        public string ElementValidationIds { get => _elementValidationIds; set => _elementValidationIds = value; }

        public bool IsDeletable { get; set; }

        public bool AllowedInFilter { get; set; }

        public bool AllowedInSearchList { get; set; }

        public bool IsMultiValue { get; set; }

        public int GridRepeatableId { get; set; }

        public int PropListId { get; set; }

        public int PropCalcActionId
        {
            // Stored on PropAndActionList, which starts as a new PropAndAction; it must stay
            // non-null for this and PropCalcActionValue to work.
            get => PropAndActionList.PropCalcActionId;
            set => PropAndActionList.PropCalcActionId = value;
        }

        public string PropCalcActionValue
        {
            get => PropAndActionList.PropCalcActionValue;
            set => PropAndActionList.PropCalcActionValue = value;
        }

        public int SectionId { get; set; }

        public List<ControlPropValueViewModel> ControlPropValues { get; set; } = new List<ControlPropValueViewModel>();







        public int GridRpeatableId
        {
            // The getters return 0 when GridRepeatable is null, but the setters write into
            // GridRepeatable and need it non-null. GridRepeatableId above is a separate stored
            // value, not kept in step with these.
            get => (GridRepeatable?.GridRepeatableId) ?? 0;
            set => GridRepeatable.GridRepeatableId = value;
        }

        public int GridRpeatableContainerPropertyId
        {
            get => (GridRepeatable?.GridRepeatableContainerPropertyId) ?? 0;
            set => GridRepeatable.GridRepeatableContainerPropertyId = value;
        }

        private GridRepeatableDTO _gridRepeatable { get; set; } = new GridRepeatableDTO();

        public GridRepeatableDTO GridRepeatable
        {
            get => _gridRepeatable;
            set => _gridRepeatable = value;
        }

        public RepeatableGridInfo GridRepeatableInfo { get; set; }

        public List<GridRepeatableValueDTO> GridRepeatableValueDTOs { get; set; } = new List<GridRepeatableValueDTO>();

        public int? TabId { get; set; }

        public int TabDetailId { get; set; }

        public int TabPropId { get; set; }

        /// <summary>
        /// Only code in this assembly can assign Tab and GridRepeatableValueId.
        /// </summary>
        public TabViewModel Tab { get; internal set; }

        public List<PropValueDTO> PropMultiValues { get; set; }

        public int? GridRepeatableValueId { get; internal set; }

        public int? ScoreId { get; set; }

        public int? QuestionId { get; set; }

        public bool IsAuditable { get; set; }

        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }

        public bool IsCommentRequired { get; set; }

        /// <summary>
        /// Nested controls of the same type; starts empty.
        /// </summary>
        public List<ControlPropDTO> ControlProps { get; set; } = new List<ControlPropDTO>();

        public List<PropListValueDTO> PropListValues { get; set; } = new List<PropListValueDTO>();

        public PropAndAction PropAndActionList { get; set; } = new PropAndAction();
        #endregion Public Properties
    }
}
