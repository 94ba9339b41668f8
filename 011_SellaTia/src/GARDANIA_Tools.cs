// GARDANIA_Configure imports this namespace and uses nothing from it.
namespace GARDANIA_Tools
{
}
