/*
 * Declares reads, an admin view model, save and two kinds of delete for systems; HardDeleteSystem
 * takes the person's Guid while DeleteSystem takes only the id, and SaveSystem returns a DTO.
 */
using GenericTrackingSystem.Repository.Model;
using System;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    public interface ISystemService
    {
        IQueryable<ZENDALIXSystemDTO> GetAllAsQueryable();
        ZENDALIXSystemAdminViewModel GetZENDALIXSystemAdminViewModel(Guid peopleGuid);
        ZENDALIXSystemDTO SaveSystem(ZENDALIXSystemDTO system, int peopleId);
        void DeleteSystem(int systemId);
        void HardDeleteSystem(int systemId, Guid peopleGuid);
        ZENDALIXSystemDTO GetSystemById(int systemId);
        void Dispose();
    }
}
