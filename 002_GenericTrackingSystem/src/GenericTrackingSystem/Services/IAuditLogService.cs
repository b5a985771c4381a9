/*
 * Contract for reading one audit log by several ids, looking up an action by short name, and
 * saving audit log values; its Dispose is a plain member, not IDisposable.
 */
using QuareRio.Controllers;
using GenericTrackingSystem.Repository.Model;
using QuareRio.Repository.Domain;
using System.Collections.Generic;
using System.Web;

namespace GenericTrackingSystem.Services
{
    public interface IAuditLogService
    {
        GenericTrackingSystem.Repository.Model.AuditLogDTO GetSingleAuditLog(int auditLogId, int rowId, int actionId, int programId, int applicationId, int peopleId);
        AuditLogAction GetAuditLogActionByShortName(string shortName);
        /// <summary>
        /// existingId and rowId default to 0 and commitResult to true, so a call with only the
        /// first five arguments uses all three defaults.
        /// </summary>
        void SaveUpdateAuditLog(AuditLogAction action, int peopleId, int applicationId, int programId, List<AuditLogValue> logsToAdd, int existingId = 0, int rowId = 0, bool commitResult = true);
        GenericTrackingSystem.Repository.Model.AuditLogDTO GetAuditLogByZENDALIXApplicationId(int appId, int propId);
        void Dispose();
    }
}
