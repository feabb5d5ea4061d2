namespace IndicatorAnalysis.IndicatorAnalysisHelper
{
	/// <summary>
	/// Enumeration type defines some obviously named colors
	/// </summary>
	public enum indicatorColor
	{
		/// <summary>
		/// Red :)
		/// </summary>
		Red,
		/// <summary>
		/// Black
		/// </summary>
		Black,
		/// <summary>
		/// Green
		/// </summary>
		Green,
		/// <summary>
		/// Yellow
		/// </summary>
		Yellow,
		/// <summary>
		/// Orange
		/// </summary>
		Orange,
		/// <summary>
		/// Cyan
		/// </summary>
		cyan,
		/// <summary>
		/// GreenYellow
		/// </summary>
		greenYellow,
		/// <summary>
		/// Maroon
		/// </summary>
		maroon
	}
}
