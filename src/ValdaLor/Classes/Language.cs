/*
 * Declares an empty class with no members.
 */
namespace ValdaLor.Classes
{
    public class Language
    {
    }
}
