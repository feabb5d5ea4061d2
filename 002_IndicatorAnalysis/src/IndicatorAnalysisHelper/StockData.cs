/*
 * Holds one stock's regular and adjusted price tables together with their metadata. An instance is
 * built either from ready values, from an XML file path, or from a DataSet. The last two paths
 * both go through ReadDataFromDS, which takes the tables by name and parses the extended
 * properties into typed fields. After construction, the state is only exposed through getters.
 */
using System;
using System.Data;
using IndicatorAnalysis.IndicatorAnalysisHelper;

namespace IndicatorAnalysisHelper
{
	/// <summary>
	/// Data for a single stock
	/// </summary>
	public class StockData
	{
		#region Constants
		/// <summary>
		/// A DataSet missing either of these table names leaves the matching field null instead of
		/// failing.
		/// </summary>
		public const string StockDataRegularTableName = "Regular";
		public const string StockDataAdjustedTableName = "Adjusted";
		public const string ExtendedPropertiesSplitDates = "SplitDates";
		public const string ExtendedPropertiesSymbol = "Symbol";
		public const string ExtendedPropertiesFirstDate = "FirstDate";
		public const string ExtendedPropertiesLastDate = "LastDate";
		public const string ExtendedPropertiesIsFromStart = "IsFromStart";
		public const string ExtendedPropertiesFileDownloadTime = "FileDownloadTime";
		#endregion Constants
		#region Fields
		private DataTable mStockDataRegular;
		private DataTable mStockDataAdjusted;
		/// <summary>
		/// Null when no split dates were stored, so callers must check for null before iterating.
		/// </summary>
		private DateTime[] mSplitDates;
		private string mSymbol;
		private DateTime mFirstDate;
		private DateTime mLastDate;
		private bool mIsFromStart;
		private DateTime mFileDownloadTime;
		#endregion Fields

		#region Constructors
		/// <summary>
		/// Constructor from all data
		/// </summary>
		/// <param name="stockDataRegular"></param>
		/// <param name="stockDataAdjusted"></param>
		/// <param name="splitDates"></param>
		/// <param name="symbol"></param>
		/// <param name="firstDate"></param>
		/// <param name="lastDate"></param>
		/// <param name="isFromStart"></param>
		/// <param name="fileDownloadTime"></param>
		public StockData(DataTable stockDataRegular, DataTable stockDataAdjusted, DateTime[] splitDates, string symbol, DateTime firstDate, DateTime lastDate, bool isFromStart, DateTime fileDownloadTime)
		{
			mStockDataRegular = stockDataRegular;
			mStockDataAdjusted = stockDataAdjusted;
			mSplitDates = splitDates;
			mSymbol = symbol;
			mFirstDate = firstDate;
			mLastDate = lastDate;
			mIsFromStart = isFromStart;
			mFileDownloadTime = fileDownloadTime;
		}

		/// <summary>
		/// Constructor from a file name (full path)
		/// </summary>
		/// <param name="symbolFile"></param>
		public StockData(string symbolFile) 
		{
			DataSet stockDS = new DataSet();
			// The file holds the whole stock DataSet, and parsing is shared with the DataSet
			// constructor.
			stockDS.ReadXml(symbolFile);

			ReadDataFromDS(stockDS);
		}

		/// <summary>
		/// Constructor from a Stock Dataset object
		/// </summary>
		/// <param name="stockDS"></param>
		public StockData(DataSet stockDS)
		{
			ReadDataFromDS(stockDS);
		}
		#endregion Constructors

		#region Helper Methods
		/// <summary>
		/// Every extended-property key must be present, because ToString on a missing key's null
		/// value throws a NullReferenceException before any parsing happens.
		/// </summary>
		private void ReadDataFromDS(DataSet stockDS)
		{
			mStockDataRegular = stockDS.Tables[StockDataRegularTableName];
			mStockDataAdjusted = stockDS.Tables[StockDataAdjustedTableName];

			string temp = stockDS.ExtendedProperties[ExtendedPropertiesSplitDates].ToString();
			// An empty string means there were no splits, and it yields a null array rather than
			// an empty one.
			if ((temp == null) || (temp == ""))
			{
				mSplitDates = null;
			}
			else
			{
				//Need to parse the split dates
				string[] splitDates = temp.Split(new Char[] {','});
				int length = splitDates.Length;
				mSplitDates = new DateTime[length];

				for(int i = 0; i < length; i++)
				{
					mSplitDates[i] = DateTime.Parse(splitDates[i]);
				}
			}

			mSymbol = stockDS.ExtendedProperties[ExtendedPropertiesSymbol].ToString();
			// Convert.ToDateTime parses using the current culture, so a date written under a
			// different culture may misparse or throw.
			mFirstDate = Convert.ToDateTime(stockDS.ExtendedProperties[ExtendedPropertiesFirstDate].ToString());
			mLastDate = Convert.ToDateTime(stockDS.ExtendedProperties[ExtendedPropertiesLastDate].ToString());
			mFileDownloadTime = Convert.ToDateTime(stockDS.ExtendedProperties[ExtendedPropertiesFileDownloadTime].ToString());
			string fromStartString = stockDS.ExtendedProperties[ExtendedPropertiesIsFromStart].ToString();
			// The check is exact and case-sensitive: only the text "true" gives true.
			mIsFromStart = (fromStartString == ConstsDataDownloader.dtTrue) ? true : false;
		}
		#endregion Helper Methods

		#region Properties
		/// <summary>
		/// Each getter returns the stored table or array itself, so changes a caller makes are seen
		/// by this instance.
		/// </summary>
		public DataTable StockDataRegular { get { return mStockDataRegular; }}
		public DataTable StockDataAdjusted { get { return mStockDataAdjusted; }}
		public DateTime[] SplitDates { get { return mSplitDates; }}
		public string Symbol { get { return mSymbol; }}
		/// <summary>
		/// ToString gives only the symbol, so lists that display objects by ToString show the
		/// stock's symbol.
		/// </summary>
		public override string ToString() { return mSymbol; }
		public DateTime FirstDate { get { return mFirstDate; }}
		public DateTime LastDate { get { return mLastDate; }}
		public bool IsFromStart { get { return mIsFromStart; }}
		public DateTime FileDownloadTime { get { return mFileDownloadTime; }}
		#endregion Properties
	}
}
