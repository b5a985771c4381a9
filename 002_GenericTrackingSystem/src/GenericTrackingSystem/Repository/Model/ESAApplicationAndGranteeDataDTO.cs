/*
 * Holds application and grantee data bound with Newtonsoft.Json, whose JsonProperty attributes map
 * incoming names EntityName, Contact and ProgramName onto GranteeName, ContactName and
 * ESAProgramName. These mappings apply only to Newtonsoft.Json; System.Text.Json would use the
 * property names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace GenericTrackingSystem.Repository.Model
{
    public class ESAApplicationAndGranteeDataDTO
    {
      
            public string AppId { get; set; }
        public string EsaId { get; set; }
        public string LinkedEsaId { get; set; }
        public string ProjectDescription { get; set; }

        /// <summary>
        /// Arrives as "ProgramId". Kept separate from ZendalixProgramId, which is not renamed.
        /// </summary>
        [JsonProperty("ProgramId")]
        public int MelbenexProgramId { get; set; }
        /// <summary>
        /// Has no JsonProperty, so it binds to a member named ZendalixProgramId, matched without
        /// regard to case when deserializing.
        /// </summary>
        public int ZendalixProgramId { get; set; }
        public string ContractNumber { get; set; }

        public string Address { get; set;  }
        public string Address2 { get; set; }
        public string FEIN { get; set; }

        [JsonProperty("EntityName")]
        public string GranteeName { get; set; }

        [JsonProperty("Contact")]
        public string ContactName { get; set; }

        public string ContactPhone{ get; set; }

        public string ContactTitle { get; set; }
        public string ContactEmail { get; set; }
        public int PeopleId { get; set; }

        [JsonProperty("ProgramName")]
        public string ESAProgramName { get; set; }
    }
}
