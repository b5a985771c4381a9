/*
 * Models a repeatable grid as a list of rows. Each row holds either prop-and-value cells or
 * control props, depending on which constructor built it. A PropAndValue cell gets all of its data
 * in one constructor call: the prop, its value as a string, access level, validations, header,
 * width, CSS and icon classes, calculation settings, list values and footer settings. The
 * constructor stores each argument as given, with two exceptions: a null width becomes 0, and the
 * first list value supplies PropListId.
 */
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Repository.Model
{
    public class RepeatableGridInfo
    {
        /// <summary>
        /// Keeps a reference to the caller's list rather than a copy, so later changes to that list
        /// show through here; a null list is stored as null.
        /// </summary>
        public RepeatableGridInfo(List<GridRow> GridRowList)
        {
            this.GridRowList = GridRowList;
        }
        public List<GridRow> GridRowList { get; set; }

        /// <summary>
        /// A row carries RowNumber and one of two content lists, and the list its constructor does
        /// not set stays null, so readers must check which one is present. Both constructors take a
        /// list and an int, so passing a bare null as the first argument is ambiguous and needs a
        /// cast.
        /// </summary>
        public class GridRow
        {
            /// <summary>
            /// Builds a value row, leaving ControlReapeatableGridProps null.
            /// </summary>
            public GridRow(List<PropAndValue> PropAndValueList, int RowNumber)
            {
                this.PropAndValueList = PropAndValueList;
                this.RowNumber = RowNumber;
            }

            /// <summary>
            /// Builds a control row, leaving PropAndValueList null.
            /// </summary>
            public GridRow(List<ControlPropDTO> ControlReapeatableGridProps, int RowNumber) 
            {
                this.RowNumber = RowNumber;
                this.ControlReapeatableGridProps = ControlReapeatableGridProps;
            }

            public int RowNumber { get; set; }
            public List<ControlPropDTO> ControlReapeatableGridProps { get; set; }

            public List<PropAndValue> PropAndValueList { get; set; }
            /// <summary>
            /// One grid cell's prop, stored value and display settings. The constructor sets them
            /// all, and the public setters still allow later changes.
            /// </summary>
            public class PropAndValue
            {
                /// <summary>
                /// Two parameter names differ from the properties they fill: validations feeds
                /// ElementValidationList, and propCalcActionValue feeds PropCalcActionValue. Lists
                /// are kept by reference.
                /// </summary>
                public PropAndValue(PropDTO Prop, string DBValue, int AccessLevel, int GridRepeatablePropId,
                                    List<ElementValidationDTO> validations, string ColumnHeaderName, int? ColumnWidth,
                                    bool IsInternalUseOnly, bool IsDoNotCopy, 
                                    int DisplayOrder, string OnChangeString, string DataAttributeString, string ElementClass,
                                    string IconClass, string IconAlignment, List<int> PropCalcPropList, string propCalcActionValue,
                                    List<ElementClassDTO> ElementClassList, string listOrientation,
                                    List<PropListValueDTO> PropListValues,
                                    List<GridRepeatableValueDTO> GridRepeatableValueDTOs,
                                    int? FooterPropId,
                                    string FooterElementValidationIds,
                                    List<int> FooterPropCalcPropList,
                                    string FooterPropCalcActionValue)
                {
                    this.Prop = Prop;
                    this.DBValue = DBValue;
                    this.AccessLevel = AccessLevel;
                    this.GridRepeatablePropId = GridRepeatablePropId;
                    this.ElementValidationList = validations;
                    this.ColumnHeaderName = ColumnHeaderName;
                    // Folds a nullable width into a plain int: null gives 0, and 120 stays 120.
                    this.ColumnWidth = ColumnWidth ?? 0;
                    this.IsInternalUseOnly = IsInternalUseOnly;
                    this.IsDoNotCopy = IsDoNotCopy;

                    this.DisplayOrder = DisplayOrder;
                    this.OnChangeString = OnChangeString;
                    this.DataAttributeString = DataAttributeString;
                    this.ElementClass = ElementClass;
                    this.PropCalcPropList = PropCalcPropList;
                    this.PropCalcActionValue = propCalcActionValue;
                    this.IconClass = IconClass;
                    this.IconAlignment = IconAlignment;
                    this.ElementClassList = ElementClassList;
                    this.PropListValues = PropListValues;
                    this.GridRepeatableValueDTOs = GridRepeatableValueDTOs;
                    this.FooterPropId = FooterPropId;
                    this.FooterElementValidationIds = FooterElementValidationIds;
                    this.FooterPropCalcPropList = FooterPropCalcPropList;
                    this.FooterPropCalcActionValue = FooterPropCalcActionValue;
                    // Reads PropListId from the first list value only, and leaves it null when the
                    // list is null or empty. For example, values with ids 7 then 9 give 7.
                    if (PropListValues != null && PropListValues.Any())
                        PropListId = PropListValues.First().PropListId;
                }

                public PropDTO Prop { get; set; }

                public string DBValue { get; set; }

                public List<ElementValidationDTO> ElementValidationList { get; set; }

                public List<ElementClassDTO> ElementClassList { get; set; }
                                
                public string ColumnHeaderName { get; set; }
                public int ColumnWidth { get; set; }
                public bool IsInternalUseOnly { get; set; }
                public bool IsDoNotCopy { get; set; }
                /// <summary>
                /// Initializers run before the constructor body, so this empty list is always
                /// replaced by the constructor argument, which may be null; the same holds for
                /// GridRepeatableValueDTOs.
                /// </summary>
                public List<int> PropCalcPropList { get; set; } =new List<int>() ;
                public List<GridRepeatableValueDTO> GridRepeatableValueDTOs { get; set; } = new List<GridRepeatableValueDTO>();
                public int DisplayOrder { get; set; }
                
                public int AccessLevel { get; set; }
                public int GridRepeatablePropId { get; set; }
                public string OnChangeString { get; set; }
                public string DataAttributeString { get; set; }                                    
                public string ElementClass { get; set; }

                public string PropCalcActionValue { get; set; }
                public string IconClass { get; set; }

                public string IconAlignment { get; set; }
             
                /// <summary>
                /// Set once, in the constructor; replacing or editing PropListValues later does not
                /// update it.
                /// </summary>
                public int? PropListId { get; set; }

                public List<PropListValueDTO> PropListValues { get; set; }
                public int? FooterPropId { get; set; }

                /// <summary>
                /// Footer validations are kept as a single string, unlike the cell's own
                /// ElementValidationList.
                /// </summary>
                public string FooterElementValidationIds { get; set; }

                public List<int> FooterPropCalcPropList { get; set; }

                public string FooterPropCalcActionValue { get; set; }
            }
        }
    }
}
