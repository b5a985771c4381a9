/*
 * Supplies the lookup lists a PropCalc admin view needs: programs, sections, properties, existing
 * rules, actions, person profiles, grid repeatables and conditions. Every list starts null until
 * it is filled.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropCalcAdminViewModel
    {
        public List<ZENDALIXProgramDTO> Programs { get; set; }
        public List<SectionDTO> Sections { get; set; }
        public List<PropDTO> Props { get; set; }
        public List<PropCalcDTO> PropCalcs { get; set; }
        public List<PropCalcActionDTO> PropCalcActions { get; set; }
        public List<PersonProfileDTO> PersonProfiles { get; set; }
        public List<GridRepeatableDTO> GridRepeatables { get; set; }
        public List<PropCalcActionConditionDTO> Conditions { get; set; }
    }
}
