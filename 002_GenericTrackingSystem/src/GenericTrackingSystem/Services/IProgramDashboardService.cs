using QuareRio.Repository.Model;
using System.Collections.Generic;
using GenericTrackingSystem.Repository.Model;
using QuareRio.Repository.Model.ViewModels;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Defines a service for program dashboard pages and their page features.
    /// </summary>
    public interface IProgramDashboardService
    {
        /// <summary>
        /// Returns all page features as a DTO collection.
        /// </summary>
        /// <returns>A DTO collection of all page features.</returns>
        List<PageFeatureDTO> GetPageFeatureDTOs();
        /// <summary>
        /// Returns all program pages as a DTO collection.
        /// </summary>
        /// <returns>A DTO collection of all program pages with their stat counts.</returns>
        List<ProgramPageDTO> GetProgramPagesAndStatCounts();
        /// <summary>
        /// Returns all program pages as a DTO collection.
        /// </summary>
        /// <param name="programId">The program identifier.</param>
        /// <returns>A DTO collection of program pages associated with the specified program identifier.</returns>
        List<ProgramPageDTO> GetProgramPagesPerProgram(int programId);
        /// <summary>
        /// Returns the program page feature view model.
        /// </summary>
        /// <param name="programPageId">The program page identifier.</param>
        /// <param name="profileId">The profile identifier.</param>
        /// <returns>The program page feature view model.</returns>
        ProgramPageFeatureViewModel GetProgramPageFeaturesViewModel(int programPageId, int profileId);

        #region Program Page Features
        /// <summary>
        /// Returns page features as a DTO collection for the specified program page.
        /// </summary>
        /// <param name="programPageId">The program page identifier.</param>
        /// <returns>A DTO collection of page features.</returns>
        List<ProgramPageFeatureDTO> GetProgramPageFeatures(int programPageId);

        /// <summary>
        /// Returns the page feature assigned to a specific program page.
        /// </summary>
        /// <param name="programPageFeatureId">The program page feature identifier.</param>
        /// <returns>The page feature assigned to a program page.</returns>
        ProgramPageFeatureDTO GetProgramPageFeature(int programPageFeatureId);

        /// <summary>
        /// Returns program page feature details as a DTO collection for the specified program page.
        /// </summary>
        /// <param name="programPageFeatureId">The program page feature details identifier.</param>
        /// <returns>A DTO collection of page features.</returns>
        List<ProgramPageFeatureDetailDTO> GetProgramPageFeatureDetails(int programPageFeatureId);

        /// <summary>
        /// Returns the program page featuredetail assigned to a specific program page feature.
        /// </summary>
        /// <param name="programPageFeatureDetailId">The program page feature detail identifier.</param>
        /// <returns>The page feature assigned to a program page feature detail.</returns>
        ProgramPageFeatureDetailDTO GetProgramPageFeatureDetail(int programPageFeatureDetailId);

        /// <summary>
        /// Returns all the props associated with the program page as a DTO collection.
        /// </summary>
        /// <param name="programPageId">The program page identifier.</param>
        /// <returns>A DTO collection of props.</returns>
        List<PropDTO> GetProgramPageProps(int programPageId);

        /// <summary>
        /// Returns a specific program page by id.
        /// </summary>
        /// <param name="id">The program page identifier.</param>
        /// <returns>The matching program page.</returns>
        ProgramPageDTO GetProgramPageDTO(int id);

        /// <summary>
        /// Gets the program page to display on login for the given profile id and program id.
        /// If a program page for the default dashboard doesn't exist to be shown to the profile's id. A new one is created.
        /// </summary>
        /// <param name="profileId">The profile identifier.</param>
        /// <param name="programId">The program identifier.</param>
        /// <returns>A program page containinig the views and features to be shown for the current profile id.</returns>
        ProgramPageDTO GetProgramPageForProfile(int profileId, int programId);
        
        /// <summary>
        /// Gets the list of columns to build the main table on the dashboard.
        /// </summary>
        /// <returns>List of columns to be mapped on the main dashboard.</returns>
        List<ProgramPageFeatureDetailDTO> GetDashboardColumns(ProgramPageDTO programPage);
 
        /// <summary>
        /// Returns a program page feature as a DTO assigned to the specified program page and
        /// feature name.
        /// </summary>
        /// <param name="programPageId">The program page identifier.</param>
        /// <param name="featureName">The page feature name.</param>
        /// <returns>A program page feature.</returns>
        ProgramPageFeatureDTO GetProgramPageFeature(int programPageId, string featureName);

        /// <summary>
        /// Saves the program page.
        /// </summary>
        /// <param name="programPage">The program page to save.</param>
        /// <param name="peopleId">The peopleId.</param>
        /// <returns>A program page that was saved.</returns>
        ProgramPageDTO SaveProgramPage(ProgramPageDTO programPage, int peopleId);

        /// <summary>
        /// Saves a program page feature.
        /// </summary>
        /// <param name="programPageFeatureDto">The program page feature to save.</param>
        /// <param name="peopleId">The peopleId.</param>
        /// <returns>A program page feature saved.</returns>
        ProgramPageFeatureDTO SaveProgramPageFeature(ProgramPageFeatureDTO programPageFeatureDto, int peopleId);

        /// <summary>
        /// Saves a program page feature details.
        /// </summary>
        /// <param name="programPageFeatureDetailDto">The program page feature details to save.</param>
        /// <param name="peopleId">The peopleId.</param>
        /// <returns>A program page feature details saved.</returns>
        ProgramPageFeatureDetailDTO SaveProgramPageFeatureDetail(ProgramPageFeatureDetailDTO programPageFeatureDetailDto, int peopleId);
        #endregion

        /// <summary>
        /// Releases resources used by the service.
        /// </summary>
        void Dispose();

        /// <summary>
        /// Deletes a program page given a program page id.
        /// </summary>
        /// <param name="programPageId">The id of the page to delete.</param>
        void DeleteProgramPage(int programPageId);

        /// <summary>
        /// Deletes a program page feature given a program page feature id.
        /// </summary>
        /// <param name="programPageFeatureId">The id of the program page feature.</param>
        void DeleteProgramPageFeature(int programPageFeatureId);

        /// <summary>
        /// Deletes a program page feature detail given a program page feature detail id.
        /// </summary>
        /// <param name="programPageFeatureDetailId">The id of the program page feature detail.</param>
        void DeleteProgramPageFeatureDetail(int programPageFeatureDetailId);

        /// <summary>
        /// Determines if program page features exist that require a paging length feature to be added to the program page.
        /// </summary>
        /// <param name="programPageId">The id of the program page.</param>
        /// <returns>Whether a paging length feature should be added to the given program page</returns>
        bool ShouldAddPagingLengthFeature(int programPageId);

        /// <summary>
        /// Determines if program page features exist that require a paging feature to be added to the program page.
        /// </summary>
        /// <param name="programPageId">The id of the program page.</param>
        /// <returns>Whether a paging feature should be added to the given program page</returns>
        bool ShouldAddPagingFeature(int programPageId);

        /// <summary>
        /// Determines if program page features exist that require a search feature to be added to the program page.
        /// </summary>
        /// <param name="programPageId">The id of the program page.</param>
        /// <returns>Whether a search feature should be added to the given program page</returns>
        bool ShouldAddSearchFeature(int programPageId);

        /// <summary>
        /// Determines if program page features exist that require a drop down filter feature to be added to the program page.
        /// </summary>
        /// <param name="programPageId">The id of the program page.</param>
        /// <returns>Whether a dorp drown filter feature should be added to the given program page</returns>
        bool ShouldAddDropdownFilterFeature(int programPageId);

        /// <summary>
        /// Retrieves information relating to dashboard columns
        /// </summary>
        /// <param name="columns">The columns being used to display the dashboard.</param>
        /// <returns>The dashboard column info</returns>
        DashboardConfig GetDashboardColumnInfo(List<ProgramPageFeatureDetailDTO> columns);

        /// <summary>
        /// Retrieves list of application data formatted for datatables to read the row data.
        /// </summary>
        /// <param name="list">The list of applications to use for the dashboard.</param>
        /// <param name="columns">Configuration setting for each column used by the dashboard.</param>
        /// <returns>List of properly formatted data to use in dataTables.net for rows</returns>
        List<object> GetDashboardColumnData(List<ZENDALIXApplicationDTO> list, List<ProgramPageFeatureDetailDTO> columns);

        /// <summary>
        /// Retrieves list of column defintions for each column acordingly laid out
        /// </summary>
        /// <returns>List of properly formatted data to use in dataTables.net for column defs</returns>
        List<ColumnDef> GetDashboardColumnDefs();

        /// <summary>
        /// Aggregates the program page feature details in a list by the search term provided.
        /// </summary>
        /// <param name="programId">The programId of the dashboard.</param>
        /// <param name="profileId">The profileId for the logged in profile</param>
        /// <param name="pageFeatureSearchTerm">The search term to filter by. If the search term is {0}, NULL, or '', returns all columns visiable to profile id</param>
        /// <returns>A list of ProgramPageFeatureDetails that match the filter provided by pageFeatureSearchTerm</returns>
        List<ProgramPageFeatureDetailDTO> GetProgramPageFeatureDetailsBySearchTerm(int programId, int profileId, string pageFeatureSearchTerm);
    }
}
