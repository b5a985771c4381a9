// Replacement for NLog's DatabaseTarget and DatabaseParameterInfo, which NLog 5 moved to the NLog.Database
// package (not served). Writes each event through ADO.NET: the configured command, one parameter per
// DatabaseParameterInfo, on a connection from the DbProviderFactory named by DBProvider.
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using NLog.LayoutRenderers;
using NLog.Layouts;

namespace NLog.Targets
{
    public class DatabaseParameterInfo
    {
        public DatabaseParameterInfo() { }

        public DatabaseParameterInfo(string parameterName, Layout parameterLayout)
        {
            Name = parameterName;
            Layout = parameterLayout;
        }

        public string Name { get; set; }

        public Layout Layout { get; set; }
    }

    public class DatabaseTarget : Target
    {
        public DatabaseTarget() { }

        public DatabaseTarget(string name) : this()
        {
            Name = name;
        }

        /// <summary>Invariant name of the ADO.NET provider registered in system.data/DbProviderFactories.</summary>
        public string DBProvider { get; set; } = "System.Data.SQLite";

        public Layout ConnectionString { get; set; }

        public Layout CommandText { get; set; }

        public IList<DatabaseParameterInfo> Parameters { get; } = new List<DatabaseParameterInfo>();

        /// <summary>Throws when the write fails, so a FallbackGroupTarget moves on to its next target.</summary>
        protected override void Write(LogEventInfo logEvent)
        {
            var factory = DbProviderFactories.GetFactory(DBProvider);
            using (var connection = factory.CreateConnection())
            {
                connection.ConnectionString = RenderLogEvent(ConnectionString, logEvent);
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = RenderLogEvent(CommandText, logEvent);
                    foreach (var parameterInfo in Parameters)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = parameterInfo.Name;
                        parameter.Value = RenderValue(parameterInfo.Layout, logEvent);
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>The rendered layout; a lone ${date} gives the event's time itself, so the column gets a date value.</summary>
        private object RenderValue(Layout layout, LogEventInfo logEvent)
        {
            if (layout is SimpleLayout simple && simple.LayoutRenderers.Count() == 1 && simple.LayoutRenderers.First() is DateLayoutRenderer date)
                return date.UniversalTime ? logEvent.TimeStamp.ToUniversalTime() : logEvent.TimeStamp;
            return RenderLogEvent(layout, logEvent);
        }
    }
}
