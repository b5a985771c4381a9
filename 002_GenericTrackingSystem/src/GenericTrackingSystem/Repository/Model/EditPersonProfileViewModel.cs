/*
 * Pairs a person profile with a program list, which stays null until assigned.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class EditPersonProfileViewModel
    {
        public PersonProfileDTO PersonProfile { get; set; }
        public List<ZENDALIXProgramDTO> Programs { get; set; }

    }
}
