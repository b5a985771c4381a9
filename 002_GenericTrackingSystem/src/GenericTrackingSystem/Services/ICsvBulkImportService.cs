/*
 * One call processes a CSV import request for the acting person, with a batch size that defaults
 * to 500.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using NLog;

namespace GenericTrackingSystem.Services
{
    public interface ICsvBulkImportService
    {
        CsvProcessResultDTO ProcessImportBatch(CsvProcessRequestDTO request, int peopleId, int batchSize = 500);
    }
}
