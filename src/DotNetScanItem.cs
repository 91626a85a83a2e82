/*
 * Wraps a catalogue entry together with the client and full install flags that a scan found.
 * Framework and sort index are forwarded to that entry, and the item writes one line of the scan
 * report.
 */
using System;
using System.Text;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// A catalogue entry found installed by a scan, with its client and full install flags.
	/// </summary>
	public class DotNetScanItem : IDotNetScanItem
	{
		readonly IDotNetFrwxItem _frwxItem;

		public DotNetScanItem(IDotNetFrwxItem frwxItem, bool hasInstalledClient, bool hasInstalledFull)
		{
			_frwxItem = frwxItem;
			HasInstalledClient = hasInstalledClient;
			HasInstalledFull = hasInstalledFull;
		}

		#region Interface IDotNetScanItem members

		public DotNetFramework Framework
		{
			get { return _frwxItem.Framework; }
		}

		public Int64 IrisVersionSortIndex
		{
			get { return _frwxItem.IrisVersionSortIndex; }
		}

		public bool HasInstalledClient { get; private set; }
		public bool HasInstalledFull { get; private set; }

		public void AppendFrameworkToReport(StringBuilder report)
		{
			// The entry part of the line comes from the catalogue item's own text, and the two
			// flags follow it, for example ", Client Installed=[False], Full Installed=[True]".
			report.AppendFormat("{0}, Client Installed=[{1}], Full Installed=[{2}]", _frwxItem, HasInstalledClient, HasInstalledFull)
				.AppendLine();
		}
		#endregion
	}
}
