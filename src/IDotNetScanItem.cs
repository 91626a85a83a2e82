using System;
using System.Text;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// One framework found installed by a scan.
	/// </summary>
	public interface IDotNetScanItem
	{
		DotNetFramework Framework { get; }
		Int64 IrisVersionSortIndex { get; }
		bool HasInstalledClient { get; }
		bool HasInstalledFull { get; }

		/// <summary>
		/// Appends one line describing this framework to the report.
		/// </summary>
		void AppendFrameworkToReport(StringBuilder report);
	}
}
