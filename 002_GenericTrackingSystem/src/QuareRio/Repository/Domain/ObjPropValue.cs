namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A prop's value as a questionnaire section row holds it.
    /// </summary>
    public class ObjPropValue
    {
    }
}
