/*
 * Deletes a data grid collection together with every record that depends on it, working from the
 * leaves upward so that children go before their parents. The collection owns headers and
 * properties. Each header owns header items and header rows, each header row owns grid rows, and
 * each property owns values. Every repository comes from the one unit of work passed to the
 * constructor, and the service also disposes that unit of work.
 */
using System;
using System.Linq;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;

namespace GenericTrackingSystem.Services
{
    public class DataGridService : IDataGridService
    {
        /// <summary>
        /// Guards Dispose(bool) so that the unit of work is disposed at most once, even when
        /// Dispose is called more than once.
        /// </summary>
        private bool _disposed;
        public IRepoUnitOfWork _unitOfWork { get; set; }

        public DataGridService(IRepoUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true when called from Dispose() and false when called from the finalizer.
        /// Only the first path touches the unit of work, because during finalization other managed
        /// objects may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _unitOfWork?.Dispose();
                }

                _disposed = true;
            }
        }

        ~DataGridService()
        {
            Dispose(false);
        }

        public void DeleteDataGridCollection(int dataGridCollectionId)
        {
            // Single throws if no collection has this id, or if more than one does, so nothing is
            // deleted for an unknown id.
            var DataGridCollection = _unitOfWork.GetRepository<QuareRio.Repository.Domain.DataGridCollection>().GetAsQueryable()
                .Single(c => c.DataGridCollectionId == dataGridCollectionId);

            var DataGridHdrList = _unitOfWork.GetRepository<DataGridHdr>().GetAsQueryable()
                .Where(h => h.DataGridCollectionId == DataGridCollection.DataGridCollectionId).ToList();

            // For each header, its items and the grid rows under each of its header rows are
            // removed before the header rows themselves. The headers are removed only after the
            // loop ends.
            foreach (var dataGridHdr in DataGridHdrList)
            {
                var dataGridHdrItemList = _unitOfWork.GetRepository<DataGridHdrItem>().GetAsQueryable()
                    .Where(h => h.DataGridHdrId == dataGridHdr.DataGridHdrId).ToList();
                _unitOfWork.GetRepository<DataGridHdrItem>().DeleteRange(dataGridHdrItemList);

                var dataGridHdrRowList = _unitOfWork.GetRepository<DataGridHdrRow>().GetAsQueryable()
                    .Where(r => r.DataGridHdrId == dataGridHdr.DataGridHdrId).ToList();

                foreach (var dataGridHdrRow in dataGridHdrRowList)
                {
                    var dataGridRowList = _unitOfWork.GetRepository<DataGridRow>().GetAsQueryable()
                        .Where(r => r.DataGridHdrRowId == dataGridHdrRow.DataGridHdrRowId).ToList();
                    _unitOfWork.GetRepository<DataGridRow>().DeleteRange(dataGridRowList);
                }

                _unitOfWork.GetRepository<DataGridHdrRow>().DeleteRange(dataGridHdrRowList);
            }

            _unitOfWork.GetRepository<DataGridHdr>().DeleteRange(DataGridHdrList);

            // Properties follow the same leaf-first order: their values are removed first, then
            // the properties, and the collection itself last.
            var DataGridPropList = _unitOfWork.GetRepository<DataGridProp>().GetAsQueryable()
                .Where(p => p.DataGridCollectionId == DataGridCollection.DataGridCollectionId).ToList();

            foreach (var dataGridProp in DataGridPropList)
            {
                var dataGridValueList = _unitOfWork.GetRepository<DataGridValue>().GetAsQueryable()
                    .Where(v => v.DataGridPropId == dataGridProp.DataGridPropId).ToList();
                _unitOfWork.GetRepository<DataGridValue>().DeleteRange(dataGridValueList);
            }

            _unitOfWork.GetRepository<DataGridProp>().DeleteRange(DataGridPropList);

            _unitOfWork.GetRepository<QuareRio.Repository.Domain.DataGridCollection>().Delete(DataGridCollection);
        }
    }
}
