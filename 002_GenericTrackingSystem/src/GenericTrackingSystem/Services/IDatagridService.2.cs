/*
 * Contract for data-grid values by container property and application: paged reads in a DataTables
 * request shape, grid config, cell, row and batch upserts, row creation and deletion, and distinct
 * column values for a field key. Each save answers its own result DTO.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Datagrid;
using DocumentFormat.OpenXml.VariantTypes;
using NLog;
using System.Collections.Generic;
using System.Data.Entity;
using System.Web;
using System.Web.SessionState;

namespace GenericTrackingSystem.Services
{
    public interface IDatagridService
    {
        DataTablesResponseDTO GetPagedValues(DataTablesRequestDTO request);
        /// <summary>
        /// sectionId and profileId are optional and default to 0; accessLevel and isInternal are
        /// required.
        /// </summary>
        DatagridGridConfigDTO GetGridConfig(int gridRepeatableId, int accessLevel, bool isInternal, int sectionId = 0, int profileId = 0);
        CellSaveResultDTO UpsertCellValue(CellSaveDTO dto);
        RowSaveResultDTO UpsertRowValues(RowSaveDTO dto);
        BatchSaveResultDTO BulkUpsertValues(BatchSaveDTO dto);
        /// <summary>
        /// Rows are named by their row numbers within one container property and application; the
        /// call answers nothing.
        /// </summary>
        void DeleteRows(int containerPropertyId, int applicationId, List<int> rowNumbers);
        CreateRowResultDTO CreateRow(CreateRowDTO dto);
        DatagridConfigDTO GetDatagridConfig(int gridRepeatableId);
        DatagridConfigDTO SaveDatagridConfig(DatagridConfigDTO dto, int peopleId);
        /// <summary>
        /// Values come back as strings whatever the field's type.
        /// </summary>
        List<string> GetDistinctColumnValues(int containerPropertyId, int applicationId, string fieldKey);
    }
}
