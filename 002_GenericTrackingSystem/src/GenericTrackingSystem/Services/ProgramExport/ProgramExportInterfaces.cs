using System;
using GenericTrackingSystem.Services.ProgramExport.DTOs;

namespace GenericTrackingSystem.Services.ProgramExport
{
    /// <summary>
    /// Computes the checksums that let an import detect an edited package.
    /// </summary>
    public interface IPackageChecksumService
    {
        PackageChecksumDto ComputeChecksums(ProgramExportPackage package);

        string ComputeChecksum(object value);
    }

    /// <summary>
    /// Writes a program package as JSON.
    /// </summary>
    public interface IProgramPackageWriter
    {
        string Serialize(ProgramExportPackage package);
    }

    /// <summary>
    /// Reads a program package from its JSON.
    /// </summary>
    public interface IProgramPackageReader
    {
        ProgramPackageReadResultDto Read(string rawJson);
    }

    /// <summary>
    /// Runs one SQL command on the unit of work's connection.
    /// </summary>
    public interface IIdentityInsertCommandExecutor
    {
        void ExecuteNonQuery(string sql);
    }

    /// <summary>
    /// Inserts rows with their own identity values and re-seeds the identity afterwards.
    /// </summary>
    public interface IIdentityInsertService
    {
        void ExecuteWithIdentityInsert(string tableName, Action insertAction);

        void ReseedIdentity(string tableName, int maxIdentityValue);

        void SynchronizeIdentity(string tableName);
    }

    /// <summary>
    /// Validates a program package before it is imported.
    /// </summary>
    public interface IProgramImportValidationService
    {
    }

    /// <summary>
    /// Validates a program package before it is imported.
    /// </summary>
    public class ProgramImportValidationService : IProgramImportValidationService
    {
    }

    /// <summary>
    /// Opens the transaction a program import runs in.
    /// </summary>
    public interface IProgramImportTransactionFactory
    {
    }

    /// <summary>
    /// Opens the transaction a program import runs in.
    /// </summary>
    public class ProgramImportTransactionFactory : IProgramImportTransactionFactory
    {
    }

    /// <summary>
    /// Exports a program as a package.
    /// </summary>
    public interface IProgramExportService
    {
    }

    /// <summary>
    /// Exports a program as a package.
    /// </summary>
    public class ProgramExportService : IProgramExportService
    {
    }

    /// <summary>
    /// Imports a program package as a clone with new ids.
    /// </summary>
    public interface IProgramCloneImportService
    {
    }

    /// <summary>
    /// Imports a program package as a clone with new ids.
    /// </summary>
    public class ProgramCloneImportService : IProgramCloneImportService
    {
    }

    /// <summary>
    /// Imports a program package keeping its ids.
    /// </summary>
    public interface IProgramPreserveIdImportService
    {
    }

    /// <summary>
    /// Imports a program package keeping its ids.
    /// </summary>
    public class ProgramPreserveIdImportService : IProgramPreserveIdImportService
    {
    }
}
