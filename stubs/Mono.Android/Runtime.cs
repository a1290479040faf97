// Stand-in for Android.Runtime. The device, the host's part, reaches the stand-in's internals.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Device")]

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		// Gives the resource ids of referenced libraries the app's values; no library has any.
		public static void UpdateIdValues()
		{
		}
	}
}
