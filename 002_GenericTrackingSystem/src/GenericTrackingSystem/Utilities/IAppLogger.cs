using System;

namespace GenericTrackingSystem.Utilities
{
    /// <summary>
    /// Writes application log events (NLog in AppLogger).
    /// </summary>
    public interface IAppLogger
    {
        void LogError(Exception ex, string message);

        void Warn(Exception ex, string message);

        void Info(string message);
    }
}
