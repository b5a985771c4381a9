/*
 * Links a Questionnaire to a Prop, with audit stamps;
 * Questionnaire.QuestionnaireContainerProperties holds the other side.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


    namespace QuareRio.Repository.Domain
{
        public class QuestionnaireContainerProperty
        {
            public int QuestionnaireContainerPropertyId { get; set; }

            /// <summary>
            /// Both foreign keys are non-nullable ints, so each row needs a questionnaire and a
            /// prop.
            /// </summary>
            public int QuestionnaireId { get; set; }
            public Questionnaire Questionnaire { get; set; }

            public int PropId { get; set; }
            public Prop Prop { get; set; }

            public int CreatedById { get; set; }
            public DateTime CreatedDateTime { get; set; }
            public int LastUpdatedById { get; set; }
            public DateTime LastUpdatedDateTime { get; set; }
        }
    }
