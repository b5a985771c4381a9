/*
 * Wraps the person being edited as User.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class EditPeopleViewModel
    {
        public PeopleDTO User { get; set; }
    }
}
