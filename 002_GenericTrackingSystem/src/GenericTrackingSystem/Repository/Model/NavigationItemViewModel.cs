/*
 * Shapes one navigation menu item with its icon, order, owning system and programs; nested child
 * items go in Navigations, which starts null.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class NavigationItemViewModel
    {
        public List<ZENDALIXProgramDTO> Programs { get; set; } = new List<ZENDALIXProgramDTO>();
        public string Name { get; set; }
        public string Description { get; set; }
        public string ShortName { get; set; }
        public string IconClassString { get; set; }
        public int? IconClassId { get; set; }
        public int DisplayOrder { get; set; }
        public string SystemName { get; set; }
        public int SystemId { get; set; }
        /// <summary>
        /// ShowSystemName is true only when Programs is non-null and holds two or more programs.
        /// </summary>
        public bool ShowSystemName { get { return Programs != null && Programs.Count > 1; } }
        public List<NavigationItemViewModel> Navigations { get; set; }
    }
}
