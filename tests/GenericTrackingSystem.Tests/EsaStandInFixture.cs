using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks a method the runtime calls when the assembly loads (C# 9; net48 does not declare it).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace GenericTrackingSystem.Tests
{
    /// <summary>
    /// The ESA stand-in at the Data Transfer API address of this process's settings, which EsaApiHttpClient reads from
    /// the configuration. App.config takes them from DataTransferApi.config, written here on a free port when the test
    /// assembly loads: a process reads its settings once, before any test could write them.
    /// </summary>
    public sealed class EsaStandInFixture : IDisposable
    {
        private const string User = "esa-client", Password = "esa-secret";
        private static readonly int Port = StandInsFixture.FreePort();

        private readonly Process _process = StandInsFixture.Start($"--esa 127.0.0.1:{Port} --esa-user {User} --esa-password {Password}");

        [ModuleInitializer]
        internal static void WriteSettings()
        {
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "DataTransferApi.config"),
                $"<appSettings><add key=\"DataTransferApiEndPoint\" value=\"http://127.0.0.1:{Port}/\" />"
                + $"<add key=\"DataTransferApiUsername\" value=\"{User}\" /><add key=\"DataTransferApiPassword\" value=\"{Password}\" /></appSettings>");
        }

        public void Dispose()
        {
            if (!_process.HasExited)
                _process.Kill();
            _process.Dispose();
        }
    }
}
