/*
 * Contract for administering data grids by grid repeatable id: list and edit view models, saving
 * the grid and its properties, deletion, a duplicate-title check, and reading or saving its
 * config.
 */
using QuareRio.Repository.Domain;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using GenericTrackingSystem.Repository.Model.Datagrid;
using NLog;

namespace GenericTrackingSystem.Services
{
    public interface IDatagridAdminService
    {
        DatagridAdminListViewModel GetDatagridAdminListViewModel();
        DatagridAdminEditViewModel GetDatagridEditViewModel(int gridRepeatableId);
        /// <summary>
        /// SaveDatagrid answers an int, while SaveDatagridProps takes the same DTO and answers
        /// nothing.
        /// </summary>
        int SaveDatagrid(DatagridAdminSaveDTO dto, int peopleId);
        void SaveDatagridProps(DatagridAdminSaveDTO dto, int peopleId);
        void DeleteDatagrid(int gridRepeatableId);
        bool DatagridTitleExists(string title, int gridRepeatableId);
        /// <summary>
        /// These two share their signatures with GetDatagridConfig and SaveDatagridConfig on
        /// IDatagridService.
        /// </summary>
        DatagridConfigDTO GetDatagridConfig(int gridRepeatableId);
        DatagridConfigDTO SaveDatagridConfig(DatagridConfigDTO dto, int peopleId);
    }
}
