using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.Response;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Defines service operations for importing prop list values from URLs and uploaded files.
    /// </summary>
    public interface IImportPropListValuesService
    {
        /// <summary>
        /// Asynchronously imports prop list values from the URL configured on the prop list.
        /// </summary>
        /// <param name="propList">The prop list containing the source URL and import configuration.</param>
        /// <returns>An <see cref="ImportPropListValueResponse"/> describing the import result.</returns>
        Task<ImportPropListValueResponse> ImportPropListValuesFromUrlAsync(PropListDTO propList);

        /// <summary>
        /// Imports prop list values from an uploaded file.
        /// </summary>
        /// <param name="file">The uploaded file content.</param>
        /// <param name="propListId">The identifier of the target prop list.</param>
        /// <param name="hasHeaders">Whether the file contains a header row.</param>
        /// <returns>An <see cref="ImportPropListValueResponse"/> describing the import result.</returns>
        ImportPropListValueResponse ImportPropListValuesFromFile(HttpContent file, int propListId, bool hasHeaders);

        /// <summary>
        /// Releases resources used by the service.
        /// </summary>
        void Dispose();
    }
}
