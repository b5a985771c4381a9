using System;
using System.Collections.Generic;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services.BusinessLogic
{
    /// <summary>
    /// The program administration: list, save and delete programs, and the navigation a user sees.
    /// </summary>
    public interface IProgramLogicService
    {
        ZENDALIXProgramAdminViewModel GetZENDALIXProgramAdminViewModel(PeopleDTO loggedInPeople);

        void SaveProgram(PeopleDTO loggedInPeople, ZENDALIXProgramDTO program);

        void DeleteProgram(int programId, Guid userGuid, bool isHardDelete);

        List<NavigationDTO> GetNavigations(Guid userGuid);

        List<ZENDALIXProgramDTO> GetAllPrograms(bool includeInactive);
    }
}
