using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using System;
using System.Linq;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Resolves the access level (PersonProgramAccess, e.g. "All Data", "Only Users") a person
    /// profile has in a program.
    /// </summary>
    public class SecurityService : ISecurityService
    {
        private bool _disposed;
        private readonly IRepoUnitOfWork _unitOfWork;

        public SecurityService(IRepoUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _unitOfWork?.Dispose();
                }
                _disposed = true;
            }
        }

        ~SecurityService()
        {
            Dispose(false);
        }

        /// <summary>
        /// The PersonProgramAccessId of the profile's active person program for the program; null
        /// when there is no such person program or it sets no access level.
        /// </summary>
        public int? GetAccessLevelForProfileAndProgram(int profileId, int programId)
        {
            return _unitOfWork.GetRepository<PersonProgram>().GetAsQueryable()
                .Where(pp => pp.PersonProfileId == profileId && pp.ZENDALIXProgramId == programId && pp.Active)
                .OrderBy(pp => pp.PersonProgramId)
                .Select(pp => pp.PersonProgramAccessId)
                .FirstOrDefault();
        }
    }
}
