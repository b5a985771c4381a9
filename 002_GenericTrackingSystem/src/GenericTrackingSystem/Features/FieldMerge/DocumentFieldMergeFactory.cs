/*
 * Maps a template type to the class that fills its merge fields. The short name is lowercased
 * before matching, so "Word" and "WORD" both give a Word merger, and any other name throws
 * NotSupportedException.
 */
using QuareRio.Repository.Domain;
using System;

namespace GenericTrackingSystem.Features.FieldMerge
{
    public class DocumentFieldMergeFactory
    {
        public static IDocumentFieldMerge GetDocumentFieldMerge(TemplateType templateType)
        {
            switch (templateType.ShortName.ToLower())
            {
                case "word":
                    return new WordDocumentFieldMerge();
                default:
                    throw new NotSupportedException("Template type not supported");
            }
        }
    }
}
