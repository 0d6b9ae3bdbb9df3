// Stand-ins for libraries that the game's scripts name only in `using` lines: the localization
// package (SmartLocalization, Assets.SmartLocalization) and the engine's SceneManagement and
// SocialPlatforms namespaces. Nothing of them is called, so each holds no more than that line needs.
namespace SmartLocalization
{
	internal static class NamespaceMarker
	{
	}
}

namespace Assets.SmartLocalization
{
	internal static class NamespaceMarker
	{
	}
}

namespace UnityEngine.SceneManagement
{
	internal static class NamespaceMarker
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	internal static class NamespaceMarker
	{
	}
}
