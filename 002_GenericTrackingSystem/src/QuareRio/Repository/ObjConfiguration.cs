/*
 * Declares an empty class with no members in this namespace.
 */
using QuareRio;

namespace QuareRio.Repository
{
    public class ObjConfiguration
    {

    }
}
