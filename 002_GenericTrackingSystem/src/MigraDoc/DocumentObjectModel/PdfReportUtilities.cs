/*
 * Provides helpers for building landscape Letter PDF reports with MigraDoc. These include fixed
 * colors parsed from hex strings, a style set applied to each new document, page setup for
 * sections, and a routine that breaks words too wide for a table cell. CreateReport applies the
 * styles before returning the document, and CreateSection passes its new section through
 * SetUpPage, which can also prepare sections made elsewhere.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;

namespace MigraDoc.DocumentObjectModel
{
    /// <summary>
    /// Each property parses its hex string anew on every read, so each call returns a freshly
    /// parsed Color.
    /// </summary>
    public static class CustomColor
    {
        public static Color DarkGray
        {
            get
            {
                return Color.Parse("#808080");
            }
        }
        public static Color LightGray
        {
            get
            {
                return Color.Parse("#cccccc");
            }
        }
        public static Color Black
        {
            get
            {
                return Color.Parse("#000000");
            }
        }
        public static Color White
        {
            get
            {
                return Color.Parse("#ffffff");
            }
        }
        public static Color Red
        {
            get { return Color.Parse("#ff0000"); }
        }
        public static Color Lime
        {
            get { return Color.Parse("#00FF00"); }
        }
        public static Color Green
        {
            get { return Color.Parse("#008000"); }
        }
        public static Color Blue
        {
            get { return Color.Parse("#0000FF"); }
        }
        public static Color Yellow
        {
            get { return Color.Parse("#FFFF00"); }
        }
        public static Color Silver
        {
            get { return Color.Parse("#C0C0C0"); }
        }
        public static Color Purple
        {
            get { return Color.Parse("#800080"); }
        }
        /// <summary>
        /// Null, empty or whitespace input is rejected with ArgumentNullException before parsing.
        /// Other malformed strings are left to Color.Parse.
        /// </summary>
        public static Color GetColor(string hexColor)
        {
            if (string.IsNullOrWhiteSpace(hexColor))
                throw new System.ArgumentNullException(nameof(hexColor));

            return Color.Parse(hexColor);
        }

        /// <summary>
        /// Gets the color from RGB components (0-255)
        /// </summary>
        public static Color GetColor(int red, int green, int blue)
        {
            // Only negative values are checked here. A component above 255 passes and then
            // Convert.ToByte throws OverflowException, for example when red is 256.
            if (red < 0)
                throw new System.ArgumentOutOfRangeException(nameof(red));
            if (green < 0)
                throw new System.ArgumentOutOfRangeException(nameof(green));
            if (blue < 0)
                throw new System.ArgumentOutOfRangeException(nameof(blue));

            return Color.FromRgb(
                System.Convert.ToByte(red),
                System.Convert.ToByte(green),
                System.Convert.ToByte(blue));
        }
    }

    internal class CustomStyles
    {

        public static void Define(Document doc)
        {
            // Default page setup
            Style style = doc.Styles["Normal"];
            style.Font.Name = "Verdana";

            // Table Defaults
            Style styleTable = doc.Styles.AddStyle("Table", "Normal");
            styleTable.Font.Name = "Verdana";
            styleTable.Font.Size = 6;

            // Report Title
            Style styleTitle = doc.Styles["Heading1"];
            // Heading1 and Heading2 are rebased on Normal, so they inherit the Verdana font set
            // above.
            styleTitle.BaseStyle = "Normal";
            styleTitle.Font.Size = 24;
            styleTitle.ParagraphFormat.SpaceBefore = 20;

            // Section Header
            Style styleH2 = doc.Styles["Heading2"];
            styleH2.BaseStyle = "Normal";
            // Heading2 draws white bold text on a black band. Both indents and the border distance
            // share one padding value, so changing Size.TableCellPadding moves all three together.
            styleH2.ParagraphFormat.Shading.Color = CustomColor.Black;
            styleH2.ParagraphFormat.Font.Color = CustomColor.White;
            styleH2.ParagraphFormat.Font.Bold = true;
            styleH2.ParagraphFormat.SpaceBefore = 10;
            styleH2.ParagraphFormat.LeftIndent = Size.TableCellPadding;
            styleH2.ParagraphFormat.RightIndent = Size.TableCellPadding;
            styleH2.ParagraphFormat.Borders.Distance = Size.TableCellPadding;
        }
    }

    public static class PdfReportUtilities
    {
        /// <summary>
        /// Text is split on single spaces. Each distinct word wider than the column width, minus
        /// the table and cell border widths, is broken with carriage returns by ForceTextFit, and
        /// words that already fit are left unchanged.
        /// </summary>
        public static string AdjustToFitCell(Font font, Cell cell, string text)
        {
            TextMeasurement tm = new TextMeasurement(font);

            Column col = cell.Column;
            Unit availableWidth = col.Width - col.Table.Borders.Width - cell.Borders.Width;
            // Distinct keeps a repeated wide word from being measured and split twice. The Replace
            // below then swaps every occurrence at once.
            IEnumerable<string> wideWords = text.Split(" ".ToCharArray())
                .Distinct().Where(s => IsWideText(tm, s, availableWidth));

            StringBuilder sb = new StringBuilder(text);
            foreach (string wideWord in wideWords)
            {
                string forcedWord = ForceTextFit(tm, wideWord, availableWidth);
                sb.Replace(wideWord, forcedWord);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The word is measured in points and compared with the width's point value, so both sides
        /// share a unit whatever unit the width was given in.
        /// </summary>
        private static bool IsWideText(TextMeasurement tm, string word, Unit width)
        {
            double wordWidth = tm.MeasureString(word, UnitType.Point).Width;
            return wordWidth > width.Point;
        }

        /// <summary>
        /// Works greedily: characters are added to the current line until one more would exceed the
        /// width, then the line is closed with '\r' and that character starts the next line. For
        /// example, if the width fits three characters, "ABCDEFG" becomes "ABC\rDEF\rG". If even
        /// the first character is too wide, the output begins with '\r' after an empty line.
        /// </summary>
        private static string ForceTextFit(TextMeasurement tm, string word, Unit width)
        {
            StringBuilder sb = new StringBuilder();
            string currStr = string.Empty;
            foreach (char c in word)
            {
                if (IsWideText(tm, currStr + c, width))
                {
                    sb.Append(currStr);
                    sb.Append('\r');
                    currStr = c.ToString();
                }
                else
                {
                    currStr += c;
                }
            }
            sb.Append(currStr);
            return sb.ToString();
        }

        /// <summary>
        /// A null section is replaced with a new one, so callers should use the returned section
        /// rather than their argument.
        /// </summary>
        public static Section SetUpPage(Section section)
        {
            if (section == null)
                section = new Section();

            section.PageSetup.Orientation = Orientation.Landscape;
            section.PageSetup.PageFormat = PageFormat.Letter;
            section.PageSetup.LeftMargin = Size.LeftRightPageMargin;
            section.PageSetup.TopMargin = Size.TopBottomPageMargin;
            section.PageSetup.RightMargin = Size.LeftRightPageMargin;
            section.PageSetup.BottomMargin = Size.TopBottomPageMargin;
            section.PageSetup.HeaderDistance = Size.HeaderFooterMargin;
            section.PageSetup.FooterDistance = Size.HeaderFooterMargin;

            return section;
        }

        /// <summary>
        /// Only orientation is set on DefaultPageSetup. Letter format and margins are applied per
        /// section by SetUpPage.
        /// </summary>
        public static Document CreateReport()
        {
            Document doc = new Document();
            CustomStyles.Define(doc);  // Define custom styles

            doc.DefaultPageSetup.Orientation = Orientation.Landscape;

            return doc;
        }

        /// <summary>
        /// The returned section is not attached to any document, so the caller must add it for it
        /// to appear in a report.
        /// </summary>
        public static Section CreateSection()
        {
            Section section = new Section();
            SetUpPage(section);
            return section;
        }
    }
}
