// Stand-in for the Unity engine, which can't be had outside Unity: the plug-in's files import
// UnityEngine and UnityEngine.UI but use none of their types, so the namespaces only need to exist.
namespace UnityEngine
{
}

namespace UnityEngine.UI
{
}
