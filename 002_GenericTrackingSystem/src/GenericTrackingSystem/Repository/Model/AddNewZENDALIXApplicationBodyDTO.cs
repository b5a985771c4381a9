/*
 * A plain property bag of four strings: grantee name, contract number, action and FEIN, with no
 * logic.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class AddNewZENDALIXApplicationBodyDTO
    {
        public string GranteeName { get; set; }
        public string ContractNumber { get; set; }
        public string Action { get; set; }
        public string FEIN { get; set; }
    }
}
