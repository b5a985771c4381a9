/*
 * Wraps explicit-ID inserts in SET IDENTITY_INSERT ON and OFF, and issues DBCC CHECKIDENT reseeds,
 * sending each statement through the injected executor. Every method maps the caller's name
 * through AllowedTables before building SQL. Only the bracketed names listed there reach the
 * command text, and an unlisted name throws InvalidOperationException before any statement runs.
 */
using System;
using System.Collections.Generic;
using GenericTrackingSystem.Properties;

namespace GenericTrackingSystem.Services.ProgramExport
{
    /// <summary>
    /// Applies SQL identity insert commands through the configured executor.
    /// </summary>
    public sealed class SqlIdentityInsertService : IIdentityInsertService
    {
        /// <summary>
        /// Keys are matched case-insensitively but not trimmed, so " Section" is rejected. Both
        /// PropFormat and PropFormats map to the same PropFormats table.
        /// </summary>
        private static readonly IDictionary<string, string> AllowedTables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "ZENDALIXProgram", "[dbo].[ZENDALIXProgram]" },
            { "Section", "[dbo].[Section]" },
            { "Prop", "[dbo].[Prop]" },
            { "PropFormat", "[dbo].[PropFormats]" },
            { "PropFormats", "[dbo].[PropFormats]" },
            { "PropDisplay", "[dbo].[PropDisplay]" },
            { "PersonProfile", "[dbo].[PersonProfile]" },
            { "ProgramPages", "[dbo].[ProgramPages]" },
            { "ProgramPageFeatures", "[dbo].[ProgramPageFeatures]" },
            { "ProgramPageFeatureDetails", "[dbo].[ProgramPageFeatureDetails]" },
            { "Workflow", "[dbo].[Workflow]" },
            { "WorkflowStep", "[dbo].[WorkflowStep]" },
            { "WorkflowStepProcesses", "[dbo].[WorkflowStepProcesses]" },
            { "WorkflowStepRestrictions", "[dbo].[WorkflowStepRestrictions]" }
        };

        private readonly IIdentityInsertCommandExecutor _executor;

        /// <summary>
        /// Initializes a new instance of the <see cref="SqlIdentityInsertService"/> class.
        /// </summary>
        public SqlIdentityInsertService(IIdentityInsertCommandExecutor executor)
        {
            _executor = executor;
        }

        /// <summary>
        /// Wraps an insert action in SQL identity insert on/off commands.
        /// </summary>
        public void ExecuteWithIdentityInsert(string tableName, Action insertAction)
        {
            if (string.IsNullOrWhiteSpace(tableName))
            {
                throw new ArgumentException(Resources.Error_TableNameRequired, nameof(tableName));
            }

            if (insertAction == null)
            {
                throw new ArgumentNullException(nameof(insertAction));
            }

            string safeTableName = GetSafeTableName(tableName, "identity insert");

            // OFF is sent only once ON has succeeded. If ON throws, the insert action never runs.
            // If the action throws, OFF still runs and the action's exception propagates, unless
            // OFF itself throws and replaces it.
            bool identityInsertEnabled = false;

            try
            {
                // SQL Server lets only one table per session have IDENTITY_INSERT ON, so nesting
                // this call for a second table fails at the inner ON.
                _executor.ExecuteNonQuery($"SET IDENTITY_INSERT {safeTableName} ON;");
                identityInsertEnabled = true;
                insertAction();
            }
            finally
            {
                if (identityInsertEnabled)
                {
                    _executor.ExecuteNonQuery($"SET IDENTITY_INSERT {safeTableName} OFF;");
                }
            }
        }

        /// <summary>
        /// Reseeds a table identity without enabling identity insert.
        /// </summary>
        public void ReseedIdentity(string tableName, int maxIdentityValue)
        {
            if (string.IsNullOrWhiteSpace(tableName))
            {
                throw new ArgumentException("A table name is required.", nameof(tableName));
            }

            string safeTableName = GetSafeTableName(tableName, "identity reseed");
            // A negative value is clamped, so -5 reseeds to 0.
            if (maxIdentityValue < 0)
            {
                maxIdentityValue = 0;
            }

            // Brackets are stripped because the name goes inside a quoted literal, so
            // "[dbo].[PropFormats]" becomes 'dbo.PropFormats'. The given value becomes the table's
            // current identity.
            _executor.ExecuteNonQuery($"DBCC CHECKIDENT ('{safeTableName.Replace("[", string.Empty).Replace("]", string.Empty)}', RESEED, {maxIdentityValue});");
        }

        /// <summary>
        /// Reseeds a table identity to its current maximum value after explicit-ID inserts.
        /// </summary>
        public void SynchronizeIdentity(string tableName)
        {
            if (string.IsNullOrWhiteSpace(tableName))
            {
                throw new ArgumentException(Resources.Error_TableNameRequired, nameof(tableName));
            }

            // RESEED without a value lets SQL Server raise the current identity to the column's
            // maximum when it is lower.
            _executor.ExecuteNonQuery($"DBCC CHECKIDENT ('{GetSafeTableName(tableName, "identity synchronization").Replace("[", string.Empty).Replace("]", string.Empty)}', RESEED);");
        }

        /// <summary>
        /// The operation text appears only in the error message.
        /// </summary>
        private static string GetSafeTableName(string tableName, string operation)
        {
            if (!AllowedTables.TryGetValue(tableName, out string safeTableName))
            {
                throw new InvalidOperationException($"Table '{tableName}' is not allowed for {operation} operations.");
            }

            return safeTableName;
        }
    }
}
