using System;
using System.Linq;
using Iris.IfxLite.DotNetInfo;


namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Catalogue entry for one DotNetFramework value; every field is fixed at construction and
	/// derived from the enum.
	/// </summary>
	public class DotNetFrwxItem :IDotNetFrwxItem
	{
		public DotNetFrwxItem(DotNetFramework frwx, bool isDiscreteFwx, bool hasClientFullOption)
		{
			Framework = frwx;
			IsDiscreetFramework = isDiscreteFwx;
			HasClientFullOption = hasClientFullOption;

			// The release id is the enum's numeric value, so lookups by release number depend on
			// how the enum is numbered.
			FrameworkReleaseId = (int)frwx;
			FrameworkKey = EnumDescHelper.ToDescription(frwx);
			// The description text must parse as a Version, or construction throws;
			// FrameworkDictionary builds all entries at once, so one bad description stops the
			// whole catalogue.
			FrameworkVersion = new Version(FrameworkKey);
			IrisVersionSortIndex = new IrisVersionEx(FrameworkKey, false).SortIndex;

		}

		#region Interface IDotNetFrwxItem members

		public string FrameworkKey { get; private set; }
		public Version FrameworkVersion { get; private set; }

		/// <summary>
		/// Gets the version sort index.
		/// </summary>
		/// <value>
		/// A number derived from the framework version that allows installations to be compared.
		/// </value>
		public Int64 IrisVersionSortIndex { get; private set; }

		public Int32 FrameworkReleaseId { get; private set; }
		public DotNetFramework Framework { get; private set; }
		public bool IsDiscreetFramework { get; private set; }
		public bool HasClientFullOption { get; private set; }
		#endregion

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// The report prints the opposite of IsDiscreetFramework, so a non-discrete entry shows
			// as IsAggregateFwx=[True].
			return string.Format("[{0}], ReleaseId=[{1}], SortIdx=[{2}] IsAggregateFwx=[{3}], Has Client/Full Mode=[{4}]",
				FrameworkKey, FrameworkReleaseId, IrisVersionSortIndex, !IsDiscreetFramework, HasClientFullOption);
		}
	}


}
