/*
 * Link entity pairing one Template with one PersonProfile, holding each foreign key id beside its
 * navigation.
 */
namespace QuareRio.Repository.Domain
{
    public class TemplatePersonProfile
    {
        public int TemplatePersonProfileId { get; set; }

        public int TemplateId { get; set; }
        public Template Template { get; set; }

        public int PersonProfileId { get; set; }
        public PersonProfile PersonProfile { get; set; }

    }
}
