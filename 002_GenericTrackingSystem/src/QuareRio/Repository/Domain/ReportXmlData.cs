/*
 * Stores an XML string for a record entity name and a person, with a creation date and an Id key.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using AutoMapper.Configuration.Annotations;





namespace QuareRio.Repository.Domain
{
    public class ReportXmlData

    {
        public int Id { get; set; }
        public int PeopleId { get; set; }
        public string RecordEntityName { get; set; }
        public string Xml { get; set; }
        public DateTime CreatedDate { get; set; }

  
    }
}
