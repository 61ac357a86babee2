using System;

namespace KGBArchiver2net
{
	internal static class Module1
	{
		/// <summary>
		/// The running system's version, packed as Windows' GetVersion packs it: the major
		/// version in the low byte and the minor in the byte above.
		/// </summary>
		internal static int GetVersion()
		{
			Version version = Environment.OSVersion.Version;
			return (version.Minor & 0xFF) << 8 | (version.Major & 0xFF);
		}
	}
}
