/*
 * Gathers what the navigation admin page shows: icons, navigation entries, their privileges,
 * profiles and people. Each list starts empty, so none is null unless it is set to null.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class NavigationAdminViewModel
    {
        public List<IconClassDTO> Icons { get; set; } = new List<IconClassDTO>();
        public List<NavigationDTO> Navigations { get; set; } = new List<NavigationDTO>();
        public List<NavigationPrivilegesDTO> NavigationPrivileges { get; set; } = new List<NavigationPrivilegesDTO>();
        public List<PersonProfileDTO> PersonProfiles { get; set; } = new List<PersonProfileDTO>();
        public List<PeopleDTO> People { get; set; } = new List<PeopleDTO>();
    }
}
