/*
 * Id and name pair with no audit fields or relations.
 */
namespace QuareRio.Repository.Domain
{
    public class PropCalcActionType
    {
        public int PropCalcActionTypeId { get; set; }
        public string Name { get; set; }      
    }
}
