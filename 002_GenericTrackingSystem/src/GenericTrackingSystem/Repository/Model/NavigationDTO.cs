/*
 * Describes one navigation entry with its parent, icon, programs and privileges, and holds its
 * direct children in Navigations. NavigationCount and IsDeletable are recomputed from the child
 * list on every read, so nothing is cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericTrackingSystem.Repository.Model
{
    public class NavigationDTO
    {
        public int NavigationId { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public int DisplayOrder { get; set; }
        public int? ParentNavigationId { get; set; }
        public int? IconCLassId { get; set; }
        public string Path { get; set; }
        public List<ZENDALIXProgramDTO> Programs { get; set; }
        public string ParentName { get; set; }
        public IconClassDTO IconClass { get; set; }
        /// <summary>
        /// IsDeletable is true exactly when Navigations is empty, since every child adds at least 1
        /// to the count.
        /// </summary>
        public bool IsDeletable { get { return NavigationCount == 0; } }
        public int NavigationCount { get { return NumberOfChildren(); } }
        public int NumberOfChildren()
        {
            // A direct child that has children of its own adds its own child count, and a
            // childless child adds 1. For example, child A with 2 children and child B with none
            // give 2 + 1 = 3.
            int count = 0;
            if (Navigations.Any())
            {
                foreach (NavigationDTO navigation in Navigations)
                {
                    if (navigation.Navigations.Any())
                    {
                        count += navigation.Navigations.Count();
                        navigation.NumberOfChildren();
                    }
                    else
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Navigations starts empty and has an internal setter, so code outside this assembly can
        /// change the list's contents but cannot replace the list.
        /// </summary>
        public List<NavigationDTO> Navigations { get; internal set; } = new List<NavigationDTO>();
        public List<NavigationPrivilegesDTO> NavigationPrivileges { get; set; } = new List<NavigationPrivilegesDTO>();
    }
}
