/*
 * Holds the shared framework dictionary and scanner in settable static properties; the static
 * constructor and Reset both replace them with new default instances.
 */
using Microsoft.Win32;


namespace Iris.IfxLite.DotNetInfo
{
	public static class FrameworkInfoFactory
	{
		static FrameworkInfoFactory()
		{
			Reset();
		}

		public static IFrameworkScanHelper FrameworkScanner { get; set; }
		public static FrameworkDictionary FrwxDictionary { get; set; }

		public static void Reset()
		{
			FrwxDictionary = new FrameworkDictionary();
			FrameworkScanner = new FrameworkScanHelper();
		}
	}
}
