/*
 * Shared settings for storing downloaded stock data: default flags, key names for extended
 * properties, the earliest allowed data date, default storage paths, the text form of boolean
 * values, and zero-based column positions for the stock, indicator and symbol tables.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IndicatorAnalysis.IndicatorAnalysisHelper
{
	/// <summary>
	/// Global class for use with the downloader dll
	/// </summary>
	public class ConstsDataDownloader
	{		

		////////////////////////////////////
		// Constructors for this class
		////////////////////////////////////
		public ConstsDataDownloader()
		{
		}

		/////////////////////////////////////////
		// Fields
		/////////////////////////////////////////

		public const bool DefaultDeleteTempFiles = true;
		public const bool DefaultAdjustForSplits = true;

		/// <summary>
		/// These key strings match StockData's ExtendedProperties constants, so values stored under
		/// one set of keys can be read back with the other.
		/// </summary>
		public const string DTExtendedPropertiesFileDownloadTime = "FileDownloadTime";
		public const string DTExtendedPropertiesFirstDate = "FirstDate";
		public const string DTExtendedPropertiesLastDate = "LastDate";
		public const string DTExtendedPropertiesIsFromStart = "IsFromStart";
		public const string DTExtendedPropertiesIsAdjusted = "IsAdjusted";
		public const string DTExtendedPropertiesSplitDates = "SplitDates";

		public static DateTime EarliestStockDataDate = new DateTime(1901, 1, 1);

		/// <summary>
		/// These are static fields rather than constants because Application.StartupPath is only
		/// known at run time; a startup folder of C:\App gives C:\App\HistoricalData.
		/// </summary>
		public static string DefaultXMLDataFilesPath = Application.StartupPath + "\\HistoricalData";
		public static string DefaultTempFilesPath = Application.StartupPath + "\\TempData";
		public static string DefaultSymbolListXMLFileName = Application.StartupPath + "\\Symbols.xml";

		/// <summary>
		/// StockData compares the IsFromStart text exactly against dtTrue, so "True" or "1" would
		/// read as false.
		/// </summary>
		public const string dtTrue = "true";
		public const string dtFalse = "false";

		//Stock data columns
		public const int StockDSDateColNum = 0;
		/// <summary>
		/// Open through Close use the same numbers as the StockColumn enum values.
		/// </summary>
		public const int StockDSOpenColNum = 1;
		public const int StockDSHighColNum = 2;
		public const int StockDSLowColNum = 3;
		public const int StockDSCloseColNum = 4;
		public const int StockDSVolumeColNum = 5;
		public const int StockDSAdjCloseColNum = 6;

		//Indicator data columns
		public const int IndicatorDateColNum = 0;
		public const int IndicatorResultColNum = 1;

		//Symbols data columns
		public const int SymbolsDSStockSymbolColNum = 0;
		public const int SymbolsDSStockDescriptionColNum  = 1;

	}
}
