/*
 * Contract with one delete by data-grid collection id plus Dispose; IDatagridService is a separate
 * interface whose name differs only in letter case.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
using Microsoft.ApplicationInsights;
using GenericTrackingSystem.Repository.Model;
using NLog;

namespace GenericTrackingSystem.Services
{
    public interface IDataGridService {
        void DeleteDataGridCollection(int dataGridCollectionId);
        void Dispose();
    }
}
