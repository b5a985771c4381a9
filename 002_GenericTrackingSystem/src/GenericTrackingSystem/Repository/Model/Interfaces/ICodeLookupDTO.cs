/*
 * Contract for code lookup rows: id, short name, display text, deleted and default flags, and who
 * created and last updated the row, and when.
 */
namespace GenericTrackingSystem.Repository.Model.Interfaces
{
    public interface ICodeLookupDTO
    {
        int CodeLookupId { get; set; }

        string ShortName { get; set; }

        string DisplayText { get; set; }

        bool IsDeleted { get; set; }

        bool IsDefault { get; set; }

        int CreatedById { get; set; }

        System.DateTime CreatedDateTime { get; set; }

        int LastUpdatedById { get; set; }

        System.DateTime LastUpdatedDateTime { get; set; }
    }
}
