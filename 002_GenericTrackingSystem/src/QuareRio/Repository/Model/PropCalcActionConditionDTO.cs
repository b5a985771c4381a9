/*
 * A plain data carrier for a PropCalcAction condition: an integer id, a name and a code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Model
{
    public class PropCalcActionConditionDTO
    {
        public int PropCalcActionConditionId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
