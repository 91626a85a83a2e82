/*
 * Describes the result of one scan. Items are added one at a time, then queried by exact
 * framework, by a minimum framework or by fixed version flags, and written to a report.
 */
using System.Collections.Generic;
using System.Text;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// The result of one scan for installed frameworks.
	/// </summary>
	public interface IFrameworkScan
	{
		void AddScanItem(IDotNetScanItem item);
		void InstalledFrameworksReport(StringBuilder report);
		bool HasInstalledFramework(DotNetFramework frwx);
		bool HasInstalledFrameworkOrHigher(DotNetFramework frwx);
		IList<IDotNetScanItem> InstalledFrameworks { get; }
		bool HasInstalled_DotNet_1_1 { get; }
		bool HasInstalled_DotNet_2_0 { get; }
		bool HasInstalled_DotNet_3_0 { get; }
		bool HasInstalled_DotNet_3_5 { get; }
		bool HasInstalled_DotNet_4_0 { get; }
		bool HasInstalled_DotNet_4_0_Client { get; }
		bool HasInstalled_DotNet_4_0_Full { get; }
		/// <summary>
		/// The scanner sets Checked after a full pass and Unchecked when a registry read throws.
		/// </summary>
		IsChecked IsScanOK { get; set; }
		StringBuilder ScanErrors { get; set; }
	}
}
