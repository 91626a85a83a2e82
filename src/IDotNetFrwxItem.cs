using System;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Catalogue entry for one known framework.
	/// </summary>
	public interface IDotNetFrwxItem
	{
		string FrameworkKey { get; }
		Version FrameworkVersion { get; }
		Int64 IrisVersionSortIndex { get; }
		Int32 FrameworkReleaseId { get; }
		DotNetFramework Framework { get; }
		bool IsDiscreetFramework { get; }
		bool HasClientFullOption { get; }
	}
}
