using System;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Parses version text into a single number that sorts as the versions do.
	/// </summary>
	public class IrisVersionEx
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IrisVersionEx"/> class.
		/// </summary>
		/// <param name="versionText">The version text, such as 4.0.30319.</param>
		/// <param name="throwOnError">If true, text that does not parse throws; otherwise the sort index is 0.</param>
		public IrisVersionEx(string versionText, bool throwOnError)
		{
			Version ver;
			if (throwOnError)
				ver = new Version(versionText);
			else if (!Version.TryParse(versionText, out ver))
				return;

			// Missing parts are -1 in a Version and count as 0 here.
			SortIndex = Math.Max(ver.Major, 0) * 1000000000000000L
				+ Math.Max(ver.Minor, 0) * 10000000000L
				+ Math.Max(ver.Build, 0) * 100000L
				+ Math.Max(ver.Revision, 0);
		}

		/// <summary>
		/// Gets the sort index: major*10^15 + minor*10^10 + build*10^5 + revision.
		/// </summary>
		public Int64 SortIndex { get; private set; }
	}
}
