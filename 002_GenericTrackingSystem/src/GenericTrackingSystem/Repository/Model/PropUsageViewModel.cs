/*
 * Lists where a property appears: the sections, grid repeatables, tabs and scores that reference
 * it.
 */
using System.Collections.Generic;
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropUsageViewModel
    {
        public List<SectionDTO> Sections { get; set; }
        public List<GridRepeatableDTO> GridRepeatables { get;set; }
        public List<TabDTO> Tabs { get;set; }
        public List<ScoreDTO> Scores { get;set; }
    }
}
