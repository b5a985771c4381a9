/*
 * One operation fills a template with named string values: it takes the template path, an output
 * path and a dictionary of field name to value, and returns nothing.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using MigraDoc.DocumentObjectModel;
using NLog.Fluent;

namespace GenericTrackingSystem.Features.FieldMerge
{
    public interface IDocumentFieldMerge
    {
         void MergeFields(string templatePath, string outputPath,
                                 Dictionary<string, string> mergeFields);
    }


}
