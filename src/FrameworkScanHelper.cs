using System;
using Microsoft.Win32;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Reads the installed frameworks from the registry's NDP setup key.
	/// </summary>
	public class FrameworkScanHelper : IFrameworkScanHelper
	{
		const string NDP_KEY = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";

		/// <summary>
		/// Scans the registry; a read error is kept in ScanErrors and leaves IsScanOK Unchecked.
		/// </summary>
		public IFrameworkScan ScanInstalledFrameworks()
		{
			var toRet = new FrameworkScan();
			try
			{
				using (var ndpKey = Registry.LocalMachine.OpenSubKey(NDP_KEY))
				{
					// No NDP key at all means no framework is installed.
					if (ndpKey != null)
					{
						foreach (var name in ndpKey.GetSubKeyNames())
						{
							using (var frwxKey = ndpKey.OpenSubKey(name))
							{
								if (name == "v4")
									AddFramework4(toRet, frwxKey);
								else if (name.StartsWith("v") && IsInstalled(frwxKey))
								{
									// v1.1.4322 has no Version value, so its key name stands in.
									var versionText = (string)frwxKey.GetValue("Version", name.Substring(1));
									AddScanItem(toRet, FrameworkInfoFactory.FrwxDictionary.GetFrameworkByVersionAsText(versionText), false, true);
								}
							}
						}
					}
				}
				toRet.IsScanOK = IsChecked.Checked;
			}
			catch (Exception ex)
			{
				toRet.ScanErrors.AppendLine(ex.Message);
				toRet.IsScanOK = IsChecked.Unchecked;
			}
			return toRet;
		}

		#region Private methods
		/// <summary>
		/// Adds one item for v4's Client and Full keys; 4.5 and later are told by Full's Release.
		/// </summary>
		private void AddFramework4(FrameworkScan scan, RegistryKey v4Key)
		{
			using (var clientKey = v4Key.OpenSubKey("Client"))
			using (var fullKey = v4Key.OpenSubKey("Full"))
			{
				bool hasClient = IsInstalled(clientKey);
				bool hasFull = IsInstalled(fullKey);
				if (!hasClient && !hasFull)
					return;

				var release = fullKey == null ? null : fullKey.GetValue("Release");
				var frwxItem = release == null
					? FrameworkInfoFactory.FrwxDictionary.GetFrameworkByDotNetEnum(DotNetFramework.FRAMEWORK_4_0)
					: FrameworkInfoFactory.FrwxDictionary.GetFrameworkByReleaseId((int)release);
				AddScanItem(scan, frwxItem, hasClient, hasFull);
			}
		}

		private void AddScanItem(FrameworkScan scan, DotNetFrwxItem frwxItem, bool hasClient, bool hasFull)
		{
			if (frwxItem != FrameworkDictionary.UNKNOWN_FRWX_ITEM)
				scan.AddScanItem(new DotNetScanItem(frwxItem, hasClient, hasFull));
		}

		private bool IsInstalled(RegistryKey key)
		{
			return key != null && Equals(1, key.GetValue("Install"));
		}
		#endregion
	}
}
