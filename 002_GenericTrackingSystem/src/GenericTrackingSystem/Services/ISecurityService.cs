/*
 * Declares a lookup of the access level a profile has on a program; the nullable return type
 * allows the lookup to yield no level.
 */
namespace GenericTrackingSystem.Services
{
    public interface ISecurityService
    {
        int? GetAccessLevelForProfileAndProgram(int profileId, int programId);
        void Dispose();
    }
}
