/*
 * Holds a Message per PropCalcActionId; StringLength(400) sets the column length and is checked by
 * EF validation on save.
 */
using System.ComponentModel.DataAnnotations;

namespace QuareRio.Repository.Domain
{
    public class PropCalcActionMessage
    {
        public int PropCalcActionMessageId { get; set; }
        public int PropCalcActionId { get; set; }
        [StringLength(400)]
        public string Message { get; set; }
        public bool Active { get; set; }
    }
}
