/*
 * Contract for CSV import by program: build a template as bytes, parse an uploaded stream, process
 * a request, and list importable properties; CsvProcessRequestDTO is the same request type that
 * ICsvBulkImportService takes.
 */
using System.Collections.Generic;
using System.IO;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    public interface ICsvImportService
    {
        byte[] GenerateCsvTemplate(int programId, List<int> selectedAppIds, List<int> selectedPropIds);
        CsvUploadResponseDTO UploadAndParse(Stream fileStream, int programId);
        CsvProcessResultDTO ProcessImport(CsvProcessRequestDTO request, int peopleId);
        List<CsvPropertyDTO> GetImportableProperties(int programId);
    }
}
