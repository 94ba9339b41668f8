// Namespaces named in usings (Characters/Word.cs, Characters/CharacterDefinitions.VWX.cs) from which nothing is used.
namespace GARDANIA.MUTCD.ACAD
{
}

namespace GARDANIA.MUTCD.Shapes
{
}

namespace GARDANIA.MUTCD.Support
{
}
