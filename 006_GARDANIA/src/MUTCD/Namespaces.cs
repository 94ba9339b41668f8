// Namespaces named in usings (Characters/Word.cs, Characters/CharacterDefinitions.17.cs) from which nothing is used.
namespace GARDANIA.MUTCD.ACAD
{
}

namespace GARDANIA.MUTCD.Shapes
{
}

namespace GARDANIA.MUTCD.Support
{
}
