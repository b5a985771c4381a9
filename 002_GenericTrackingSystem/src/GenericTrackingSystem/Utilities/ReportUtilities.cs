/*
 * Maps a report file type, given as a name, an integer id or a FileTypesEnum value, to a file
 * extension, a MIME type or an enum value, and tidies Excel sheet names. Blank, non-positive or
 * unrecognised input resolves to Excel, and PDF resolves to PDF. CSV and Doc throw
 * NotImplementedException, except in the integer-to-enum lookup, which casts any positive id as
 * is.
 */
using GenericTrackingSystem.Repository.Model;
using System;
using static GenericTrackingSystem.Utilities.Constants;

namespace GenericTrackingSystem.Utilities
{
    public static class ReportUtilities
    {
        /// <summary>
        /// Matching ignores case through ToLower, so "PDF" and "pdf" both give ".pdf". Null, blank
        /// and unrecognised names fall back to ".xlsx".
        /// </summary>
        public static string GetFileTypeExtension(string type)
        {
            if (string.IsNullOrWhiteSpace(type))
                return ".xlsx";
            switch (type.ToLower())
            {
                case "excel":
                    return ".xlsx";
                case "pdf":
                    return ".pdf";
                case "csv":
                    throw new NotImplementedException();
                case "doc":
                    throw new NotImplementedException();
                default:
                    return ".xlsx";
            }
        }

        /// <summary>
        /// Zero and negative ids give ".xlsx" without a cast. A positive id that matches no case
        /// leaves the switch and also gives ".xlsx".
        /// </summary>
        public static string GetFileTypeExtension(int typeId)
        {
            if (typeId <= 0) return ".xlsx";
            var fileType = (FileTypesEnum)typeId;
            switch (fileType)
            {
                case FileTypesEnum.Excel: return ".xlsx";
                case FileTypesEnum.PDF: return ".pdf";
                case FileTypesEnum.CSV: throw new NotImplementedException();
                case FileTypesEnum.Doc: throw new NotImplementedException();
            }

            return ".xlsx";
        }

        /// <summary>
        /// Works the same way for an enum value; any member not listed falls to the ".xlsx"
        /// default.
        /// </summary>
        public static string GetFileTypeExtension(FileTypesEnum type)
        {
            switch (type)
            {
                case FileTypesEnum.Excel: return ".xlsx";
                case FileTypesEnum.PDF: return ".pdf";
                case FileTypesEnum.CSV: throw new NotImplementedException();
                case FileTypesEnum.Doc: throw new NotImplementedException();
                default: return ".xlsx";
            }
        }

        /// <summary>
        /// Mirrors the string extension lookup and returns the Office Open XML spreadsheet MIME
        /// type wherever that lookup returns ".xlsx".
        /// </summary>
        public static string GetFileMimeType(string type)
        {
            if (string.IsNullOrWhiteSpace(type))
                return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            switch (type.ToLower())
            {
                case "excel":
                    return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                case "pdf":
                    return "application/pdf";
                case "csv":
                    throw new NotImplementedException();
                case "doc":
                    throw new NotImplementedException();
                default:
                    return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            }
        }

        /// <summary>
        /// Uses the same fallbacks as the integer extension lookup.
        /// </summary>
        public static string GetFileMimeType(int typeId)
        {
            if (typeId <= 0) return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            var fileType = (FileTypesEnum)typeId;
            switch (fileType)
            {
                case FileTypesEnum.Excel: return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                case FileTypesEnum.PDF: return "application/pdf";
                case FileTypesEnum.CSV: throw new NotImplementedException();
                case FileTypesEnum.Doc: throw new NotImplementedException();
            }

            return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
        }

        public static string GetFileMimeType(FileTypesEnum type)
        {
            switch (type)
            {
                case FileTypesEnum.Excel: return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                case FileTypesEnum.PDF: return "application/pdf";
                case FileTypesEnum.CSV: throw new NotImplementedException();
                case FileTypesEnum.Doc: throw new NotImplementedException();
                default: return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            }
        }

        /// <summary>
        /// Resolves a name to the enum, with Excel as the fallback for blank or unknown names.
        /// "csv" and "doc" throw instead of returning a member.
        /// </summary>
        public static FileTypesEnum GetFileFormat(string type)
        {
            if (string.IsNullOrWhiteSpace(type))
                return FileTypesEnum.Excel;
            switch (type.ToLower())
            {
                case "excel":
                    return FileTypesEnum.Excel;
                case "pdf":
                    return FileTypesEnum.PDF;
                case "csv":
                    throw new NotImplementedException();
                case "doc":
                    throw new NotImplementedException();
                default:
                    return FileTypesEnum.Excel;
            }
        }

        /// <summary>
        /// Positive ids are cast without validation. An id with no matching member comes back as an
        /// undefined enum value, and CSV or Doc ids are returned rather than thrown.
        /// </summary>
        public static FileTypesEnum GetFileFormat(int typeId)
        {
            if (typeId <= 0) return FileTypesEnum.Excel;
            return (FileTypesEnum)typeId;
        }

        /// <summary>
        /// Removes *, : and ?, replaces [, ], \ and / with a hyphen, then applies Left(31), in line
        /// with Excel's ban on those seven characters and its 31-character limit on sheet names.
        /// For example, "Q1/Q2: Totals?" becomes "Q1-Q2 Totals". Null or empty input skips the
        /// replacements.
        /// </summary>
        public static string CleanExcelSheetName(string sheetName)
        {
            return !string.IsNullOrEmpty(sheetName)
                ? sheetName.Replace("*", "").Replace("[", "-").Replace("]", "-").Replace("\\", "-").Replace("/", "-").Replace(":", "").Replace("?", "").Left(31)
                : sheetName.Left(31);
        }
    }
}
