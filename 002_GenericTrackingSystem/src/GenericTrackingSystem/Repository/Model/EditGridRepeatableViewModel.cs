/*
 * Collects what editing a repeatable grid needs: the grid, validations, classes, sections and
 * props, with PropCount held apart from Props.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class EditGridRepeatableViewModel
    {
        public GridRepeatableDTO GridRepeatable { get; set; }
        public List<ElementValidationDTO> ElementValidations { get; set; }
        public List<ElementClassDTO> ElementClasses { get; set; }
        public List<PropDTO> Props { get; set; }
        public int PropCount { get; set; }
        public List<SectionDTO> Sections { get; set; }
    }
}
