/*
 * Holds one comment on an application, with its author, timestamp and links to the person and
 * application, plus a Date string built from the timestamp for display.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class CommentDTO
    {
        public int Id { get; set; }
        public string Comment { get; set; }
        public int PeopleId { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Date is computed on every read. A timestamp in the current local year uses the
        /// single-letter "M" standard format, which gives month and day, and any other year uses
        /// "M/d/yyyy". An HTML line break and the short time pattern "t" follow, all in the current
        /// culture.
        /// </summary>
        public string Date
        {
            get
            {
                string monthPrefix = "M/d/yyyy";
                if(TimeStamp.Year == DateTime.Now.Year)
                    monthPrefix = "M";

                return TimeStamp.ToString(monthPrefix) + "<br>" + TimeStamp.ToString("t");
            }
        }
        public int ZENDALIXApplicationID { get; set; }
        public bool Active { get; set; }

        public virtual PeopleDTO People { get; set; }
        public virtual ZENDALIXApplicationDTO ZENDALIXApplication { get; set; }
        public int PropId { get; set; }
        public int SectionId { get; set; }
        public string User { get; set; }
    }
}
