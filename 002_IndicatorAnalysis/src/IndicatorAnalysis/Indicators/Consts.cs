namespace IndicatorAnalysis.Indicators
{
	/// <summary>
	/// Constant values related to indicators
	/// </summary>
	public class Consts
	{
		/// <summary>
		/// These strings are shown as category and description text for indicator parameters.
		/// </summary>
		public const string	CatagoryParams = "Indicator parameters";
		public const string CatagoryConsts = "Read only values";

		public const string DesciptionIsOnGraph = "Is the indicator drawn on the stock graph";
		public const string DesciptionName = "The indicator's name";
		public const string DesciptionChooseCol = "The stock data you wish to perform the calculation on";

		public const string DisplayNameDataToUse = "Data to use";
	}

	/// <summary>
	/// Column to perform the indicator on
	/// Open = 1
	/// High = 2
	/// Low = 3
	/// Close = 4
	/// </summary>
	public enum StockColumn
	{
		/// <summary>
		/// The values equal the column numbers in ConstsDataDownloader, so a member can be cast
		/// straight to a column index.
		/// </summary>
		Open = 1,
		High = 2,
		Low = 3,
		Close = 4
	}
}
