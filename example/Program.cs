using System;
using System.Text;
using Iris.IfxLite.DotNetInfo;

namespace Iris.IfxLite.DotNetInfo.Example
{
	/// <summary>
	/// Prints the report of the frameworks installed on this machine.
	/// </summary>
	class Program
	{
		static void Main()
		{
			var report = new StringBuilder();
			FrameworkInfoFactory.FrameworkScanner.ScanInstalledFrameworks().InstalledFrameworksReport(report);
			Console.Write(report);
		}
	}
}
