/*
 * Checks the shared catalogue's lookups. Lookups by enum, by release id and by version text give
 * the exact entry or the next lower one, and the shared unknown entry when nothing matches. The
 * tests also cover the discrete list and an entry's text.
 */
using System.Linq;
using Xunit;

namespace Iris.IfxLite.DotNetInfo.Tests
{
	public class FrameworkDictionaryTests
	{
		readonly FrameworkDictionary _dictionary = FrameworkInfoFactory.FrwxDictionary;

		[Fact]
		public void GetFrameworkByDotNetEnum_GivesEntryOrUnknown()
		{
			Assert.Equal("4.6.1", _dictionary.GetFrameworkByDotNetEnum(DotNetFramework.FRAMEWORK_4_6_1).FrameworkKey);
			// 12345 is not a declared member, so the lookup returns the shared unknown item,
			// checked here by reference.
			Assert.Same(FrameworkDictionary.UNKNOWN_FRWX_ITEM, _dictionary.GetFrameworkByDotNetEnum((DotNetFramework)12345));
		}

		[Fact]
		public void GetFrameworkByReleaseId_GivesExactOrNextLower()
		{
			Assert.Equal(DotNetFramework.FRAMEWORK_4_0, _dictionary.GetFrameworkByReleaseId(5).Framework);
			// 394000 lies between the 4.6 id 393295 and the 4.6.1 id 394254, so the next lower
			// entry, 4.6, is chosen.
			Assert.Equal(DotNetFramework.FRAMEWORK_4_6, _dictionary.GetFrameworkByReleaseId(394000).Framework);
			Assert.Same(FrameworkDictionary.UNKNOWN_FRWX_ITEM, _dictionary.GetFrameworkByReleaseId(0));
		}

		[Fact]
		public void GetFrameworkByVersionAsText_GivesExactOrNextLower()
		{
			Assert.Equal(DotNetFramework.FRAMEWORK_4_5_1, _dictionary.GetFrameworkByVersionAsText("4.5.1").Framework);
			// 4.0.30319 sorts above 4.0 but below 4.5, so it maps to 4.0; text that does not parse
			// gives the unknown item.
			Assert.Equal(DotNetFramework.FRAMEWORK_4_0, _dictionary.GetFrameworkByVersionAsText("4.0.30319").Framework);
			Assert.Same(FrameworkDictionary.UNKNOWN_FRWX_ITEM, _dictionary.GetFrameworkByVersionAsText("not a version"));
		}

		[Fact]
		public void DiscreteFrameworks_AreTheDiscreteOnesByReleaseId()
		{
			var expected = new[] { DotNetFramework.FRAMEWORK_1_1, DotNetFramework.FRAMEWORK_2_0, DotNetFramework.FRAMEWORK_3_0, DotNetFramework.FRAMEWORK_3_5, DotNetFramework.FRAMEWORK_4_0 };
			Assert.Equal(expected, _dictionary.DiscreteFrameworks.Select(f => f.Framework).ToArray());
		}

		[Fact]
		public void FrwxItemToString_ShowsEntry()
		{
			// The sort index is 4*10^15 + 8*10^10, following IrisVersionEx's formula for 4.8.
			Assert.Equal("[4.8], ReleaseId=[528040], SortIdx=[4000080000000000] IsAggregateFwx=[True], Has Client/Full Mode=[False]",
				_dictionary.GetFrameworkByDotNetEnum(DotNetFramework.FRAMEWORK_4_8).ToString());
		}
	}
}
