/*
 * Contract for blob operations by file name and container name: fetch one entry, list a container,
 * upload from a local path, download as bytes, and delete.
 */
using System.Web;
using Azure.Storage.Blobs;
using System.Threading.Tasks;
using Azure.Storage.Blobs.Models;
using Azure.Core.Serialization;
using NLog.Fluent;
using NLog;
using System.Collections.Generic;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Wrapper for all Azure Blob storage attachment functions
    /// </summary>
    public interface IAzureBlobService
    {
        /// <summary>
        /// Despite the suffix, this and ListBlobAsync return their values directly rather than as
        /// tasks; only upload, download and delete can be awaited.
        /// </summary>
        string GetBlobAsync(string fileName, string conatinerName);
        List<string> ListBlobAsync(string conatinerName);
        Task<bool> UploadBlobAsync(string fileName, string filePath, string containerName);
        Task<byte[]> DownloadBlobAsync(string filename, string containerName);
        Task<bool> DeleteBlobAsync(string fileName, string conatinerName);
        void Dispose();
    }
}
