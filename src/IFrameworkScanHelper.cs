namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Scans the machine for installed frameworks.
	/// </summary>
	public interface IFrameworkScanHelper
	{
		IFrameworkScan ScanInstalledFrameworks();
	}
}
