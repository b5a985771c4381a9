/*
 * Base result holding a success flag and a message, which the import and login responses extend.
 */
namespace GenericTrackingSystem.Repository.Model.Response
{
    public class GenericResponse
    {
        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
