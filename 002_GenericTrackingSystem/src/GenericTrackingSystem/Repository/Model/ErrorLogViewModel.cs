/*
 * Gathers logged errors, whether the database connection succeeded, and error log files, each
 * given by file name and url.
 */
using System.Collections.Generic;


namespace GenericTrackingSystem.Repository.Model
{
    public class ErrorLogViewModel
    {
        public List<ErrorDTO> Errors { get; set; }
        public bool DatabaseConnectionSuccess { get; set; }
        public List<ErrorLogFileViewModel> ErrorLogFiles { get; set; }
      
    }

   
    public class ErrorLogFileViewModel
    {     
        public string Filename{ get; set; }     
        public string Url { get; set; }
    }
}
