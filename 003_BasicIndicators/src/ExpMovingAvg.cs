/*
 * Computes an exponential moving average of one chosen stock column from a DataTable whose column
 * 0 holds the date and whose other columns are indexed by the StockColumn value. The day count and
 * column come from the properties or, as strings, from AllParameters. ExecuteIndicator seeds with
 * a plain average of the first rows, then smooths each later row into a new Date/Average table.
 */
using System;

using System.Data;
using System.ComponentModel;
using IndicatorAnalysis.Indicators;

namespace BasicIndicators
{
	/// <summary>
	/// this indicator performs an exponential moving average calculation on the stock
	/// </summary>
	public class ExpMovingAvg : IIndicator
	{
		private string mDisplayName = "Exponential moving average";
		private StockColumn mDataToUse = StockColumn.Close;
		private int mNumOfDays = 3;

		#region IIndicator Members

		[Browsable(false)]
		public bool IsDrawnOnGraph
		{
			get { return true; }
		}

		[Browsable(false)]
		public string Name
		{
			get { return "exponential moving average"; }
		}

		[Category("Indicator parameters")]
		[DisplayName("Data to use")]
		[Description("The stock data you wish to perform the calculation on")]
		public StockColumn DataToUse
		{
			get { return mDataToUse; }
			set { mDataToUse = value; }
		}

		[Category("Indicator parameters")]
		[DisplayName("Number of days")]
		[Description("Please choose number of backward days to calculate")]
		public int NumOfDays
		{
			get { return mNumOfDays; }
			set { mNumOfDays = value; }
		}

		#endregion

		#region IIndicator Members

		[Browsable(false)]
		public string DisplayName
		{
			get { return mDisplayName; }
		}

		[Browsable(false)]
		public string[] AllParameters
		{
			get
			{
                string[] res = new string[2];
                res[0] = mNumOfDays.ToString();
                res[1] = mDataToUse.ToString();
                return res;
			}
			// Element 0 must parse as an integer and element 1 as a StockColumn name; any failure,
			// including a too-short array, becomes ArgumentException, and the day count stays
			// stored if only the column name fails.
			set
			{
                try
                {
                    mNumOfDays = int.Parse(value[0]);
                    mDataToUse = (StockColumn)Enum.Parse(typeof(StockColumn), value[1]);
                }
                catch
                {
                    throw new ArgumentException("Invalid arguments for indicator");
                }
			}
		}
		#endregion

		#region IIndicator Members

		public DataTable ExecuteIndicator(DataTable data)
		{
			int i;
			int colToUse = (int) mDataToUse;
			double numOfD =(double) mNumOfDays;
			// for calculating the first day
			double sum = 0;
			double currAvg, lastAvg;
			// numOfD is a double, so this divides in floating point; with 3 days the smoothing
			// factor a is 2/4 = 0.5.
			double a = 2 / (numOfD + 1);

			//creating a new table for this indicator's result
			DataTable dt = new DataTable("ExpMovingAvg");
			dt.Columns.Add("Date", typeof(DateTime));
			dt.Columns.Add("Average", typeof(double));

			// Fewer rows than days give no result, as with the other indicators.
			if (data.Rows.Count < numOfD)
				return dt;

			// calculating the first day that we can use
			for (i= 0; i < numOfD; i++)
				sum += (double)data.Rows[i][colToUse];
			// The seed covers rows 0 to numOfD-1 and writes no output row, so results start at row
			// numOfD and number Rows.Count - numOfD.
			lastAvg = sum / numOfD;

			//calculating the rest of the days
			for (i = (int) numOfD; i < data.Rows.Count; i++)
			{
				// Example with a = 0.5: lastAvg 10 and today's value 14 give 14*0.5 + 10*0.5 = 12,
				// which is the lastAvg for the next row.
				currAvg = (double)data.Rows[i][colToUse] * a + lastAvg * (1 - a);

				dt.Rows.Add(new object[] { data.Rows[i][0], currAvg });
				lastAvg = currAvg;
			}
	
			return dt;
		}
		#endregion

		public override string ToString()
		{
			return string.Format("{0} {1} days back", Name, NumOfDays);
		}
	}
}
