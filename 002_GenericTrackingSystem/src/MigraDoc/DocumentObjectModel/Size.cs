namespace MigraDoc.DocumentObjectModel
{
    /// <summary>
    /// Fixed measures of the PDF reports, which PdfReportUtilities lays out on landscape Letter pages.
    /// </summary>
    public static class Size
    {
        /// <summary>
        /// Inset of the Heading2 band and its text (indents and border distance).
        /// </summary>
        public static Unit TableCellPadding
        {
            get { return Unit.FromInch(0.1); }
        }

        public static Unit LeftRightPageMargin
        {
            get { return Unit.FromInch(0.5); }
        }

        public static Unit TopBottomPageMargin
        {
            get { return Unit.FromInch(0.5); }
        }

        /// <summary>
        /// Header and footer distance from the page edge; less than TopBottomPageMargin, so they sit inside the margins.
        /// </summary>
        public static Unit HeaderFooterMargin
        {
            get { return Unit.FromInch(0.3); }
        }
    }
}
