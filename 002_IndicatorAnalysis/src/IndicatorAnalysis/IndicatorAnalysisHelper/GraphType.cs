using System;

namespace IndicatorAnalysis.IndicatorAnalysisHelper
{
	/// <summary>
	/// Type of graph - Candle stick/american bar chart/high-low chart/indicator-line graph
	/// </summary>
	public enum GraphType
	{
		/// <summary>
		/// This indicator has been or should be graphed as a chart of candle sticks
		/// </summary>
		Candles,
		/// <summary>
		/// This indicator has been or should be graphed as a chart of high and low lines
		/// </summary>
		HighLow,
		/// <summary>
		/// This indicator as been or should be graphed as a histogram chart
		/// </summary>
		Indicator,
		/// <summary>
		/// Has no doc comment of its own; the summary above calls it an indicator-line graph.
		/// </summary>
		Line
	}
}
