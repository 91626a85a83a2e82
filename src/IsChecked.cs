namespace Iris.IfxLite.DotNetInfo
{
	/// <summary>
	/// Status of a check.
	/// </summary>
	public enum IsChecked
	{
		Unchecked,
		Checked,
		Intermediate
	}
}
