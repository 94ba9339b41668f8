/*
 * Declares an empty class with no members in ZalsaLor.Classes.
 */
namespace ZalsaLor.Classes
{
    class NamespaceDoc
    {
    }
}
