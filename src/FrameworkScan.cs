using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Holds the frameworks one scan found, with error text and a status for the scan.
	/// </summary>
	internal class FrameworkScan : IFrameworkScan
	{
		readonly List<IDotNetScanItem> _installedItems = new List<IDotNetScanItem>();
		public FrameworkScan()
		{
			// The scan starts in the Intermediate state until it is given a result.
			IsScanOK = IsChecked.Intermediate;
			ScanErrors = new StringBuilder();
		}

		#region Interface IFrameworkScan members


		/// <summary>
		/// Adds the scan item to list of Installed .NET frameworks
		/// </summary>
		/// <param name="item">The item.</param>
		public void AddScanItem(IDotNetScanItem item)
		{
			_installedItems.Add(item);
		}

		public void InstalledFrameworksReport(StringBuilder report)
		{
			// The error block is written only when the scan failed (IsScanOK is Unchecked); every
			// other status writes the installed list alone.
			if (IsScanOK == IsChecked.Unchecked)
				report.AppendLine().AppendLine("===>Errors detected scanning for .NET framworks")
					.AppendLine(ScanErrors.ToString())
					.AppendLine("<=============================================")
					.AppendLine();

			// Items are written in the order they were added.
			_installedItems.ForEach(x => x.AppendFrameworkToReport(report));

		}


		/// <summary>
		/// A discrete framework must be found exactly; a non-discrete one, such as 4.5 or later,
		/// counts as found when any installed item has an equal or higher sort index.
		/// </summary>
		public bool HasInstalledFramework(DotNetFramework frwx)
		{
			bool toRet = false;
			// An enum value missing from the catalogue resolves to the unknown entry; that entry
			// is discrete, so only an exact match on it can succeed.
			var requiredFrwx = FrameworkInfoFactory.FrwxDictionary.GetFrameworkByDotNetEnum(frwx);
			if (requiredFrwx.IsDiscreetFramework)
				toRet = InstalledFrameworks.Where(f => f.Framework == requiredFrwx.Framework).FirstOrDefault() != null;
			else
				toRet = InstalledFrameworks.Where(f => f.IrisVersionSortIndex >= requiredFrwx.IrisVersionSortIndex).FirstOrDefault() != null;
			return toRet;
		}

		/// <summary>
		/// Compares by sort index only and ignores whether the framework is discrete; for example,
		/// asking for 3.5 is satisfied by an installed 4.0.
		/// </summary>
		public bool HasInstalledFrameworkOrHigher(DotNetFramework frwx)
		{
			var requiredFrwx = FrameworkInfoFactory.FrwxDictionary.GetFrameworkByDotNetEnum(frwx);
			return InstalledFrameworks.Where(f => f.IrisVersionSortIndex >= requiredFrwx.IrisVersionSortIndex).FirstOrDefault() != null;
		}


		/// <summary>
		/// Gets the list of installed allowed .NET Frameworks for this product.
		/// </summary>
		/// <value>
		/// The installed frameworks.
		/// </value>
		public IList<IDotNetScanItem> InstalledFrameworks
		{
			// Returns the live list, so callers can change the scan results directly.
			get { return _installedItems; }
		}


		#endregion

		#region Standard properties

		/// <summary>
		/// Gets a value indicating whether .NET framework version 1.1 is installed.
		/// </summary>
		/// <value>
		///   <c>true</c> if .NET framework version 1.1 is installed; otherwise, <c>false</c>.
		/// </value>
		public bool HasInstalled_DotNet_1_1
		{
			get { return FindFrameworkEntry(DotNetFramework.FRAMEWORK_1_1); }
		}

		/// <summary>
		/// Gets a value indicating whether .NET framework version 2.0 is installed.
		/// </summary>
		/// <value>
		///   <c>true</c> if .NET framework version 2.0 is installed; otherwise, <c>false</c>.
		/// </value>
		public bool HasInstalled_DotNet_2_0
		{
			get { return FindFrameworkEntry(DotNetFramework.FRAMEWORK_2_0); }
		}

		/// <summary>
		/// Gets a value indicating whether .NET framework version 3.0 is installed.
		/// </summary>
		/// <value>
		///   <c>true</c> if .NET framework version 3.0 is installed; otherwise, <c>false</c>.
		/// </value>
		public bool HasInstalled_DotNet_3_0
		{
			get { return FindFrameworkEntry(DotNetFramework.FRAMEWORK_3_0); }
		}

		/// <summary>
		/// Gets a value indicating whether .NET framework version 3.5 is installed.
		/// </summary>
		/// <value>
		///   <c>true</c> if .NET framework version 3.5 is installed; otherwise, <c>false</c>.
		/// </value>
		public bool HasInstalled_DotNet_3_5
		{
			get { return FindFrameworkEntry(DotNetFramework.FRAMEWORK_3_5); }
		}

		/// <summary>
		/// Gets a value indicating whether .NET framework version 4.0 is installed.
		/// </summary>
		/// <value>
		///   <c>true</c> if .NET framework version 4.0 is installed; otherwise, <c>false</c>.
		/// </value>
		public bool HasInstalled_DotNet_4_0
		{
			get { return FindFrameworkEntry(DotNetFramework.FRAMEWORK_4_0); }
		}



		/// <summary>
		/// Gets a value indicating whether the .NET framework version 4.0 client profile is installed.
		/// </summary>
		/// <value>
		///   <c>true</c> if the .NET framework version 4.0 client profile is installed; otherwise, <c>false</c>.
		/// </value>
		public bool HasInstalled_DotNet_4_0_Client
		{
			// Checks only 4.0 entries flagged with the client profile; a later framework does not
			// count.
			get { return InstalledFrameworks.Where(f => f.Framework == DotNetFramework.FRAMEWORK_4_0 && f.HasInstalledClient).FirstOrDefault() != null; }
		}

		/// <summary>
		/// Gets a value indicating whether the full .NET framework version 4.0 is installed.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the full .NET framework version 4.0 is installed; otherwise, <c>false</c>.
		/// </value>
		public bool HasInstalled_DotNet_4_0_Full
		{
			get { return InstalledFrameworks.Where(f => f.Framework == DotNetFramework.FRAMEWORK_4_0 && f.HasInstalledFull).FirstOrDefault() != null; }
		}


		/// <summary>
		/// Gets or sets a value indicating whether scan for dot net framework was OK.
		/// </summary>
		public IsChecked IsScanOK { get; set; }

		/// <summary>
		/// Gets or sets the scan errors.
		/// </summary>
		/// <value>
		/// The scan errors.
		/// </value>
		public StringBuilder ScanErrors { get; set; }
		#endregion


		#region Private methods
		/// <summary>
		/// Checks for an exact enum match only, so a higher framework does not satisfy it.
		/// </summary>
		private bool FindFrameworkEntry(DotNetFramework frwx)
		{
			return InstalledFrameworks.Where(f => f.Framework == frwx).FirstOrDefault() != null;
		}
		#endregion





	}
}
