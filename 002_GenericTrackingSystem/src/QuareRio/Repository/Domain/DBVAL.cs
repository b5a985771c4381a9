/*
 * Plain row of integer coordinates (object, row id, prop, column and row) with a string DBValue;
 * it declares no navigations or audit fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class DBVAL
    {
        public int ObjId { get; set; }

        public int RowID { get; set; }
        public int PropId { get; set; }

        public int Col { get; set; }
        public int Row { get; set; }
        public string DBValue { get; set; }
    }
}
