using System;
using System.Collections.Generic;
using System.Linq;

namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Fixed catalogue of known frameworks, indexed by enum value, release id, version text and
	/// sort index.
	/// </summary>
	public class FrameworkDictionary
	{
		readonly List<DotNetFrwxItem> _frameworks = new List<DotNetFrwxItem>();
		readonly Dictionary<DotNetFramework, DotNetFrwxItem> _frameworksByDotNetEnum = new Dictionary<DotNetFramework, DotNetFrwxItem>();
		readonly Dictionary<Int32, DotNetFrwxItem> _frameworksById = new Dictionary<Int32, DotNetFrwxItem>();
		readonly Dictionary<Int64, DotNetFrwxItem> _frameworksBySortIndex = new Dictionary<Int64, DotNetFrwxItem>();
		readonly Dictionary<string, DotNetFrwxItem> _frameworksByVersionText = new Dictionary<string, DotNetFrwxItem>(StringComparer.OrdinalIgnoreCase);
		public static readonly DotNetFrwxItem UNKNOWN_FRWX_ITEM = new DotNetFrwxItem(DotNetFramework.FRAMEWORK_UNKNOWN, true, false);
		/// <summary>
		/// Initializes a new instance of the <see cref="FrameworkDictionary"/> class.
		/// </summary>
		public FrameworkDictionary()
		{
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_1_1, true, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_2_0, true, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_3_0, true, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_3_5, true, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_0, true, true));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_5, false, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_5_1, false, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_5_2, false, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_6, false, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_6_1, false, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_6_2, false, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_7, false, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_7_1, false, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_7_2, false, false));
			_frameworks.Add(new DotNetFrwxItem(DotNetFramework.FRAMEWORK_4_8, false, false));


			// Dictionary.Add throws on a duplicate key, so every entry needs a distinct enum
			// value, release id, version text and sort index, or the constructor fails.
			_frameworks.ForEach(x => _frameworksByDotNetEnum.Add(x.Framework, x));
			_frameworks.ForEach(x => _frameworksById.Add(x.FrameworkReleaseId, x));
			_frameworks.ForEach(x => _frameworksByVersionText.Add(x.FrameworkKey, x));
			_frameworks.ForEach(x => _frameworksBySortIndex.Add(x.IrisVersionSortIndex, x));
		}

		/// <summary>
		/// Gets the framework entry for the specified <paramref name="frwx"/>
		/// </summary>
		/// <param name="frwx">The .net framework to get entry for</param>
		/// <returns>framework entry</returns>
		public DotNetFrwxItem GetFrameworkByDotNetEnum(DotNetFramework frwx)
		{
			// A framework that is not in the catalogue gives the shared unknown entry, never null.
			var toRet = UNKNOWN_FRWX_ITEM;
			if (_frameworksByDotNetEnum.ContainsKey(frwx))
				toRet = _frameworksByDotNetEnum[frwx];
			return toRet;
		}

		/// <summary>
		/// Finds the entry for an exact release id, or else the entry with the largest id below it;
		/// if nothing is lower, the unknown entry is returned.
		/// </summary>
		public DotNetFrwxItem GetFrameworkByReleaseId(Int32 releaseId)
		{
			var toRet = UNKNOWN_FRWX_ITEM;
			if (_frameworksById.ContainsKey(releaseId))
				toRet = _frameworksById[releaseId];
			else
			{
				var newKey = _frameworksById.Keys.Where(k => k < releaseId).OrderByDescending(x => x).FirstOrDefault();
				// A key of 0 here also means "nothing found", so an entry whose release id is 0
				// could never be picked as the fallback.
				if (newKey != default(Int32))
					toRet = _frameworksById[newKey];
			}
			return toRet;
		}

		/// <summary>
		/// Gets the framework entry by version as text.
		/// </summary>
		/// <remarks>
		/// When there is no exact match, the closest known framework at or below the given version is returned.
		/// </remarks>
		/// <param name="versionAsText">The version as text.</param>
		/// <returns></returns>
		public DotNetFrwxItem GetFrameworkByVersionAsText(string versionAsText)
		{
			var toRet = UNKNOWN_FRWX_ITEM;
			// Version text is matched without regard to case before any parsing is tried.
			if (_frameworksByVersionText.ContainsKey(versionAsText))
				toRet = _frameworksByVersionText[versionAsText];
			else
			{
				var inputVersion = new IrisVersionEx(versionAsText, false);
				var newKey = _frameworksBySortIndex.Keys
					.Where(k => k <= inputVersion.SortIndex)
					.OrderByDescending(x => x)
					.FirstOrDefault();
				// A zero sort index is treated as "no match" and gives the unknown entry.
				if (newKey != default(Int64))
					toRet = _frameworksBySortIndex[newKey];
			}
			return toRet;
		}

		/// <summary>
		/// Only discrete entries, sorted by release id; a new list is built on every read, so
		/// changes to it do not affect the catalogue.
		/// </summary>
		public IList<DotNetFrwxItem> DiscreteFrameworks
		{
			get
			{
				// NOTE : Return all the 'real' frameworks.
				//        Generic versions allow us to deal with .net packaging strategies
				//			  but not exposed as an installed framework.

				return _frameworks
						.Where(frx => frx.IsDiscreetFramework)
						.OrderBy(x => x.FrameworkReleaseId)
						.ToList();
			}
		}
	}
}
