/*
 * Fills a Word template by copying it to the output file and replacing placeholder text in the
 * copy. Both paths are virtual paths resolved through the current HTTP request, so a live request
 * context is required.
 */
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;

namespace GenericTrackingSystem.Features.FieldMerge
{
    public class WordDocumentFieldMerge : IDocumentFieldMerge
    {
        public void MergeFields(string templatePath, string outputPath, Dictionary<string, string> mergeFields)
        {
            string fullTemplatePath = HttpContext.Current.Server.MapPath(templatePath);
            string fullOutputPath = HttpContext.Current.Server.MapPath(outputPath);

            // Copy the template to the output path so we don't modify the original
            File.Copy(fullTemplatePath, fullOutputPath, true);

            // The document is opened editable, and the replaced text is written back when it is
            // disposed at the end of this block.
            using (WordprocessingDocument doc = WordprocessingDocument.Open(fullOutputPath, true))
            {
                var body = doc.MainDocumentPart;
                foreach (var mergeField in mergeFields)
                {
                    // Matching happens inside each single Text element only. Keys are applied in
                    // dictionary order, so if a value contains a later key, that key is replaced
                    // as well.
                    foreach (var text in body.Document.Descendants<DocumentFormat.OpenXml.Wordprocessing.Text>())
                    {
                        if (text.Text.Contains(mergeField.Key))
                        {
                            text.Text = text.Text.Replace(mergeField.Key, mergeField.Value);
                        }
                    }
                }
            }
        }
    }
}
