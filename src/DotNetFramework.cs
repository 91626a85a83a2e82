using System.ComponentModel;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Known .NET frameworks; the numeric value is the release id, and the description is the
	/// version text.
	/// </summary>
	public enum DotNetFramework
	{
		[Description("0.0")]
		FRAMEWORK_UNKNOWN = 0,
		[Description("1.1")]
		FRAMEWORK_1_1 = 1,
		[Description("2.0")]
		FRAMEWORK_2_0 = 2,
		[Description("3.0")]
		FRAMEWORK_3_0 = 3,
		[Description("3.5")]
		FRAMEWORK_3_5 = 4,
		[Description("4.0")]
		FRAMEWORK_4_0 = 5,
		[Description("4.5")]
		FRAMEWORK_4_5 = 378389,
		[Description("4.5.1")]
		FRAMEWORK_4_5_1 = 378675,
		[Description("4.5.2")]
		FRAMEWORK_4_5_2 = 379893,
		[Description("4.6")]
		FRAMEWORK_4_6 = 393295,
		[Description("4.6.1")]
		FRAMEWORK_4_6_1 = 394254,
		[Description("4.6.2")]
		FRAMEWORK_4_6_2 = 394802,
		[Description("4.7")]
		FRAMEWORK_4_7 = 460798,
		[Description("4.7.1")]
		FRAMEWORK_4_7_1 = 461308,
		[Description("4.7.2")]
		FRAMEWORK_4_7_2 = 461808,
		[Description("4.8")]
		FRAMEWORK_4_8 = 528040
	}
}
