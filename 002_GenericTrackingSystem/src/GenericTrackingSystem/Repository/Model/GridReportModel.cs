/*
 * Shapes a grid report: Columns list the headers, and each row holds one application's cells. A
 * cell carries display text and, through CellInfo, either a single value or a nested grid made of
 * column names and rows of string values.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class GridReportModel
    {
        public List<GridReportModelColumn> Columns { get; set; }
        public List<GridReportModelRow> Rows { get; set; }
    }

    public class GridReportModelColumn
    {
        /// <summary>
        /// These lowercase property names are kept as written, so serializers that use declared
        /// names emit them in lowercase.
        /// </summary>
        public string data { get; set; }
        public string title { get; set; }
        public bool selected { get; set; }
    }

    public class GridReportModelRow
    {
        public int ApplicationId { get; set; }
        public List<GridReportModelCell> Cells { get; set; }
    }

    public class GridReportModelCell
    {
        public string Data { get; set; }
        public GridReportModelCellInfo CellInfo { get; set; }
    }

    public class GridReportModelCellInfo
    {
        public string Value { get; set; }
        public List<string> ColumnNames { get; set; }
        public List<RepeatableGridRowValues> Rows { get; set; }
    }

    public class RepeatableGridRowValues
    {
        public List<string> Values { get; set; }
    }
}
