/*
 * Bundles one property with its usage count and whether it can be deleted. It also carries the
 * lookup lists its edit form can choose from: element and data types, lists and values, classes,
 * icons, calculation props and actions, grids, tabs, scores and questionnaires.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropViewModel
    {
        public PropDTO Prop { get; set; }
        public int UsedCount { get; set; }
        public bool CanDelete { get; set; }
        public List<ElementTypeDTO> ElementTypes { get; set; }
        public List<DataTypeDTO> DataTypes { get; set; }
        public List<PropListDTO> PropLists { get; set; }
        public List<PropListValueDTO> PropListValues { get; set; }
        public List<ElementClassDTO> ElementClasses { get; set; }
        public List<IconClassDTO> IconClasses { get; set; }
        public List<PropDTO> CalculationProps { get; set; }
        public List<PropCalcActionDTO> PropCalcActions { get; set; }
        public List<GridRepeatableDTO> GridRepeatables { get; set; }
        public List<TabDTO> Tabs { get; set; }
        public List<ScoreDTO> Scores { get; set; }
        /// <summary>
        /// Only this list starts empty; the others are null until assigned.
        /// </summary>
        public List<QuestionnaireDTO> Questionnaires { get; set; } = new List<QuestionnaireDTO>();
    }
}
