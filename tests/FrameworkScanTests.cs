/*
 * Writes NDP setup keys into the registry, runs the factory's scanner and checks what it finds and
 * reports. The constructor and Dispose both wipe the NDP key, so each test starts from an empty
 * tree. WriteFrameworksAndScan writes 2.0, 3.5, a bare v4.0 key and a v4 Full key before it scans.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace Iris.IfxLite.DotNetInfo.Tests
{
	/// <summary>
	/// Scans keys written under Registry.LocalMachine; under Mono, MONO_REGISTRY_PATH keeps them in a scratch folder.
	/// </summary>
	public class FrameworkScanTests : IDisposable
	{
		const string NDP_KEY = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";

		public FrameworkScanTests()
		{
			// The tests delete the whole NDP key, so they must never reach a real registry.
			Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")), "set MONO_REGISTRY_PATH to a scratch folder");
			Dispose();
		}

		public void Dispose()
		{
			// The false argument makes deleting a missing key do nothing, which the constructor
			// needs when no key exists yet.
			Registry.LocalMachine.DeleteSubKeyTree(NDP_KEY, false);
		}

		static void WriteKey(string name, params object[] nameValues)
		{
			// Value names and values follow the key name in pairs; CreateSubKey also makes any
			// missing parent keys, such as v4.
			using (var key = Registry.LocalMachine.CreateSubKey(NDP_KEY + @"\" + name))
				for (int i = 0; i < nameValues.Length; i += 2)
					key.SetValue((string)nameValues[i], nameValues[i + 1]);
		}

		static IFrameworkScan WriteFrameworksAndScan()
		{
			WriteKey("v2.0.50727", "Install", 1, "Version", "2.0.50727.4927");
			WriteKey("v3.5", "Install", 1, "Version", "3.5.30729.4926");
			// v4.0 has no Install value, so the scanner skips it.
			WriteKey("v4.0", "Version", "4.0.0.0");
			// Release 528049 is above the 4.8 id 528040, so it maps to 4.8.
			WriteKey(@"v4\Full", "Install", 1, "Release", 528049);
			return FrameworkInfoFactory.FrameworkScanner.ScanInstalledFrameworks();
		}

		[Fact]
		public void Scan_FindsInstalledFrameworks()
		{
			var scan = FrameworkInfoFactory.FrameworkScanner.ScanInstalledFrameworks();
			Assert.Equal(IsChecked.Checked, scan.IsScanOK);
			Assert.Empty(scan.InstalledFrameworks);

			scan = WriteFrameworksAndScan();
			Assert.Equal(IsChecked.Checked, scan.IsScanOK);
			Assert.Equal(new[] { DotNetFramework.FRAMEWORK_2_0, DotNetFramework.FRAMEWORK_3_5, DotNetFramework.FRAMEWORK_4_8 },
				scan.InstalledFrameworks.Select(f => f.Framework).OrderBy(f => f).ToArray());
			Assert.True(scan.HasInstalledFramework(DotNetFramework.FRAMEWORK_2_0));
			Assert.False(scan.HasInstalledFramework(DotNetFramework.FRAMEWORK_3_0));
			// Only 2.0, 3.5 and 4.8 are present, but 4.8 is above 3.0, so the or-higher check
			// passes.
			Assert.True(scan.HasInstalledFrameworkOrHigher(DotNetFramework.FRAMEWORK_3_0));
			// HasInstalledFramework holds for 4.5 even though only 4.8 was found.
			Assert.True(scan.HasInstalledFramework(DotNetFramework.FRAMEWORK_4_5));
			Assert.True(scan.HasInstalled_DotNet_2_0 && scan.HasInstalled_DotNet_3_5);
			Assert.False(scan.HasInstalled_DotNet_1_1 || scan.HasInstalled_DotNet_4_0);

			Registry.LocalMachine.DeleteSubKeyTree(NDP_KEY + @"\v4");
			// With a Client key and no Full key, no Release is read, so the item falls back to 4.0
			// and both 4.0 flags come into play.
			WriteKey(@"v4\Client", "Install", 1);
			scan = FrameworkInfoFactory.FrameworkScanner.ScanInstalledFrameworks();
			Assert.True(scan.HasInstalled_DotNet_4_0 && scan.HasInstalled_DotNet_4_0_Client);
			Assert.False(scan.HasInstalled_DotNet_4_0_Full);
			Assert.False(scan.HasInstalledFrameworkOrHigher(DotNetFramework.FRAMEWORK_4_5));
		}

		[Fact]
		public void Report_ListsItemsInOrderAndErrorsOnlyForFailedScan()
		{
			var scan = WriteFrameworksAndScan();
			var report = new StringBuilder();
			scan.InstalledFrameworksReport(report);
			var lines = report.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(scan.InstalledFrameworks.Select(f => EnumDescHelper.ToDescription(f.Framework)),
				lines.Select(l => l.Substring(1, l.IndexOf(']') - 1)));
			Assert.Contains(lines, l => l.StartsWith("[4.8]") && l.EndsWith("Client Installed=[False], Full Installed=[True]"));

			// A string Release makes the int cast throw, so the scan records the message and ends
			// Unchecked.
			WriteKey(@"v4\Full", "Release", "not a number");
			scan = FrameworkInfoFactory.FrameworkScanner.ScanInstalledFrameworks();
			report.Clear();
			scan.InstalledFrameworksReport(report);
			Assert.Equal(IsChecked.Unchecked, scan.IsScanOK);
			Assert.Contains("===>Errors detected scanning for .NET framworks" + Environment.NewLine + scan.ScanErrors, report.ToString());
		}

		[Fact]
		public void Reset_PutsDefaultScannerBack()
		{
			FrameworkInfoFactory.FrameworkScanner = null;
			// Reset must restore the default FrameworkScanHelper after the scanner was set to
			// null.
			FrameworkInfoFactory.Reset();
			Assert.IsType<FrameworkScanHelper>(FrameworkInfoFactory.FrameworkScanner);
		}
	}
}
