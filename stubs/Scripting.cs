// Stand-in for the engine's scripting namespace, which the index imports and uses nothing from.
namespace UnityEngine.Scripting
{
}
