namespace GenericTrackingSystem.Utilities
{
    /// <summary>
    /// Reads application settings by key (appSettings of Web.config in AppSettingsWrapper).
    /// </summary>
    public interface IAppSettings
    {
        string this[string key] { get; }
    }
}
