using System;
using System.ComponentModel;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Reads the <see cref="DescriptionAttribute"/> of enum members.
	/// </summary>
	public static class EnumDescHelper
	{
		/// <summary>
		/// Returns the description text of the enum member, or its name if it has none.
		/// </summary>
		public static string ToDescription(Enum value)
		{
			var field = value.GetType().GetField(value.ToString());
			var attr = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
			return attr == null ? value.ToString() : attr.Description;
		}
	}
}
