// Replacement for MigraDoc's MigraDoc.DocumentObjectModel(.Tables) (PDFsharp-MigraDoc is not to be used here): the
// members that MigraDoc/DocumentObjectModel/PdfReportUtilities.cs calls, handing on to MigraDocCore.DocumentObjectModel
// 1.3.67 (MigraDoc 1.32 under the namespace MigraDocCore). Section derives from MigraDocCore's Section; Document, Style,
// Font, Cell, Column and TextMeasurement wrap MigraDocCore objects (sealed, or typed differently there); Color and Unit
// wrap MigraDocCore's structs and convert to them implicitly, so they go straight into MigraDocCore's PageSetup,
// ParagraphFormat, Shading and Font. Orientation, PageFormat and UnitType name MigraDocCore's enum values.
// Color.Parse reads "#RRGGBB" (opaque) and "#AARRGGBB" itself: MigraDocCore only reads names and "0x" numbers.
// TextMeasurement measures through a PdfSharpCore measuring context (managed code, no GDI+) with the fonts installed
// on the machine; a font that is not installed (Verdana on Debian) is measured in the one PdfSharpCore falls back to.
using System;
using System.Globalization;
using System.Resources;
using PdfSharpCore.Drawing;
using Dom = MigraDocCore.DocumentObjectModel;

namespace MigraDoc.DocumentObjectModel
{
    public struct Color
    {
        private readonly Dom.Color _color;

        private Color(Dom.Color color)
        {
            _color = color;
        }

        public static Color Parse(string color)
        {
            if (color != null && color.StartsWith("#"))
            {
                string hex = color.Substring(1);
                if ((hex.Length == 6 || hex.Length == 8)
                    && uint.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uint argb))
                    return new Color(new Dom.Color(hex.Length == 6 ? 0xFF000000 | argb : argb));
                throw new ArgumentException("Invalid color: " + color, nameof(color));
            }
            try
            {
                return new Color(Dom.Color.Parse(color));
            }
            catch (MissingManifestResourceException)
            {
                // MigraDocCore's package lacks the text of its own error message.
                throw new ArgumentException("Invalid color: " + color, nameof(color));
            }
        }

        public static Color FromRgb(byte red, byte green, byte blue)
        {
            return new Color(new Dom.Color(red, green, blue));
        }

        public static implicit operator Dom.Color(Color color) => color._color;
    }

    public struct Unit
    {
        private readonly Dom.Unit _unit;

        private Unit(Dom.Unit unit)
        {
            _unit = unit;
        }

        public double Point => _unit.Point;

        public static Unit FromInch(double inch) => Dom.Unit.FromInch(inch);

        public static Unit operator -(Unit left, Unit right) => Dom.Unit.FromPoint(left.Point - right.Point);

        public static implicit operator Unit(Dom.Unit unit) => new Unit(unit);

        public static implicit operator Dom.Unit(Unit unit) => unit._unit;
    }

    public static class UnitType
    {
        public const Dom.UnitType Point = Dom.UnitType.Point;
    }

    public static class Orientation
    {
        public const Dom.Orientation Landscape = Dom.Orientation.Landscape;
    }

    public static class PageFormat
    {
        public const Dom.PageFormat Letter = Dom.PageFormat.Letter;
    }

    public sealed class Font
    {
        internal Font(Dom.Font font)
        {
            Inner = font;
        }

        internal Dom.Font Inner { get; }

        public string Name
        {
            get => Inner.Name;
            set => Inner.Name = value;
        }

        public Dom.Unit Size
        {
            get => Inner.Size;
            set => Inner.Size = value;
        }
    }

    public sealed class Style
    {
        private readonly Dom.Style _style;

        private Style(Dom.Style style)
        {
            _style = style;
        }

        public Font Font => new Font(_style.Font);

        public string BaseStyle
        {
            get => _style.BaseStyle;
            set => _style.BaseStyle = value;
        }

        public Dom.ParagraphFormat ParagraphFormat => _style.ParagraphFormat;

        public static implicit operator Style(Dom.Style style) => style == null ? null : new Style(style);
    }

    public sealed class Document
    {
        private readonly Dom.Document _document = new Dom.Document();

        public Dom.Styles Styles => _document.Styles;

        public Dom.PageSetup DefaultPageSetup => _document.DefaultPageSetup;

        // The MigraDocCore document, to add sections to and render.
        public static implicit operator Dom.Document(Document document) => document._document;
    }

    public class Section : Dom.Section
    {
    }

    public sealed class TextMeasurement
    {
        private readonly Dom.TextMeasurement _measurement;

        public TextMeasurement(Font font)
        {
            // The page size of a measuring context does not change what it measures.
            XGraphics graphics = XGraphics.CreateMeasureContext(new XSize(612, 792), XGraphicsUnit.Point, XPageDirection.Downwards);
            _measurement = new Dom.TextMeasurement(graphics, font?.Inner);
        }

        public XSize MeasureString(string text, Dom.UnitType unitType) => _measurement.MeasureString(text, unitType);
    }
}

namespace MigraDoc.DocumentObjectModel.Tables
{
    public sealed class Cell
    {
        private readonly Dom.Tables.Cell _cell;

        private Cell(Dom.Tables.Cell cell)
        {
            _cell = cell;
        }

        public Column Column => new Column(_cell.Column);

        public Dom.Borders Borders => _cell.Borders;

        // A cell of a MigraDocCore table (row.Cells[i]).
        public static implicit operator Cell(Dom.Tables.Cell cell) => cell == null ? null : new Cell(cell);
    }

    public sealed class Column
    {
        private readonly Dom.Tables.Column _column;

        internal Column(Dom.Tables.Column column)
        {
            _column = column;
        }

        public Unit Width => _column.Width;

        public Dom.Tables.Table Table => _column.Table;
    }
}
