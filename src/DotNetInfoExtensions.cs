/*
 * Adds a string extension that returns the index of the nth occurrence of a substring, or -1.
 */
namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Dot Net Info specializations
	/// </summary>
	public static class DotNetInfoExtensions
	{
		public static int IndexOfNth(this string str, string value, int nth = 1)
		{
			if (nth <= 0)
				throw new System.ArgumentException("Can not find the zeroth index of substring in string. Must start with 1st");
			int offset = str.IndexOf(value);
			for (int i = 1; i < nth; i++)
			{
				if (offset == -1)
					return -1;
				// Searching from offset + 1 counts overlapping matches: "aa" in "aaa" with nth 2
				// gives 1.
				offset = str.IndexOf(value, offset + 1);
			}
			return offset;
		}
	}
}
