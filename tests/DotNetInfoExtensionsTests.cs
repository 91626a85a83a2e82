/*
 * Checks that IndexOfNth counts occurrences from 1, gives -1 past the last one and throws on 0.
 */
using System;
using Xunit;

namespace Iris.IfxLite.DotNetInfo.Tests
{
	public class DotNetInfoExtensionsTests
	{
		[Fact]
		public void IndexOfNth_FindsNthOccurrence()
		{
			Assert.Equal(3, "a.b.c".IndexOfNth(".", 2));
			Assert.Equal(-1, "a.b.c".IndexOfNth(".", 3));
			Assert.Throws<ArgumentException>(() => "a.b.c".IndexOfNth(".", 0));
		}
	}
}
