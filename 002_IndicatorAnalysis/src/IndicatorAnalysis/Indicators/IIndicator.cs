using System;
using System.Data;

namespace IndicatorAnalysis.Indicators
{
	/// <summary>
	/// Indicator Column enumeration type.
	/// 'Parameter' for a parameter
	/// 'Int' for an integer
	/// 'Double' for a double
	/// 'DateTime' for a DateTime
	/// </summary>
	public enum IndicatorParameterType
	{
		/// <summary>
		/// indicator parameter of type string
		/// </summary>
		ParameterString,
		/// <summary>
		/// indicator parameter of type int
		/// </summary>
		ParameterInt,
		/// <summary>
		/// indicator parameter of type double
		/// </summary>
		ParameterDouble,
		/// <summary>
		/// indicator parameter of type System.DateTime
		/// </summary>
		ParameterDateTime,
		/// <summary>
		/// indicator parameter of type int
		/// represents the column on which we want to perform the indicator calculation
		/// </summary>
		ParameterColNum
	}

	/// <summary>
	/// Interface for an Indicator
	/// </summary>
	public interface IIndicator
	{
		/// <summary>
		/// Tells whether the result is drawn over the stock chart or in a separate one.
		/// </summary>
		bool IsDrawnOnGraph{get;}
		string Name{get;}
		/// <summary>
		/// The parameters are passed as strings, so each implementation parses its own values.
		/// </summary>
		string[] AllParameters{get; set;}
		/// <summary>
		/// Takes a stock table laid out by the StockDS column constants and should return a table
		/// with date and result columns.
		/// </summary>
		System.Data.DataTable ExecuteIndicator(System.Data.DataTable stockData);
		string DisplayName{get;}
	}
}
