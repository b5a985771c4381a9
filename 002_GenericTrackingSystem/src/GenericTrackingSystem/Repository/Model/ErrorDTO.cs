/*
 * Properties only, with no behaviour: the logged message and exception, where the error was
 * raised, and the request, machine and person it came with.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// A row of the error log.
    /// </summary>
    public class ErrorDTO
    {
        public int ErrorId { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string Level { get; set; }
        public string Message { get; set; }
        public string Exception { get; set; }
        public string ExceptionMessage { get; set; }
        public string StackTrace { get; set; }
        public string Logger { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Nullable, so a row can leave the position and the client flag unset, and null stays
        /// distinct from 0 or false.
        /// </summary>
        public int? LineNumber { get; set; }
        public int? ColumnNumber { get; set; }
        public bool? IsClientError { get; set; }
        /// <summary>
        /// Nullable, so an error can be stored when no person is known.
        /// </summary>
        public int? PeopleId { get; set; }
        public int? CreatedById { get; set; }
        public string Username { get; set; }
        public string HttpMethod { get; set; }
        public string RequestUrl { get; set; }
        public string Parameters { get; set; }
        public string MachineName { get; set; }
        public string UserAgent { get; set; }
        public string IPAddress { get; set; }
        public string ControllerName { get; set; }
        public string ActionName { get; set; }
    }
}
