using System;
using System.ComponentModel;
using System.Data;

using IndicatorAnalysis.Indicators;

namespace BasicIndicators
{
	/// <summary>
	/// this indicator calculates the regular moving average of the stock in a given time period
	/// </summary>
    public class RegMovingAvg : IIndicator
    {
        private string mDisplayName = "Regular moving average";
        private StockColumn mDataToUse = StockColumn.Close;
        private int mNumOfDays = 3;

        #region IIndicator Members
        /// <summary>
        /// The average placed on row i covers rows i-numOfD through i-1, so today's own value is
        /// not included. Example with numOfD = 3: row 3 gets the average of rows 0 to 2, and row 4
        /// gets the average of rows 1 to 3.
        /// </summary>
        public DataTable ExecuteIndicator(DataTable data)
        {
            // create a new data table for the indicator's results
            DataTable dt = new DataTable("RegMoveAvgIndicator");
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("Average", typeof(double));

            // use a variable to remember the sum of the last calculation
            bool firstCalc = true;
            double lastSum = 0;
            double currAvg;
            int i, j;
            // get the required parameters
            int numOfD = mNumOfDays;
            int colToUse = (int)mDataToUse;

            // No output is produced when there are numOfD rows or fewer. The first output row is
            // row numOfD.
            for (i = numOfD; i < data.Rows.Count; i++)
            {
                // calculate the number sum for the results
                if (firstCalc)
                {
                    // The first window is summed in full just once. Every later row updates it by
                    // one subtraction and one addition instead of re-adding numOfD values.
                    for (j = 0; j < numOfD; j++)
                        lastSum += (double)data.Rows[j][colToUse];
                    firstCalc = false;
                }
                else
                {
                    //subtract the first record of the last calc
                    lastSum -= (double)data.Rows[i - numOfD - 1][colToUse];
                    //add the new record
                    lastSum += (double)data.Rows[i - 1][(int)colToUse];
                }
                //calculating this calc's average
                currAvg = lastSum / numOfD;
                //add this date's average to the result table
                dt.Rows.Add(new object[] { data.Rows[i][0], currAvg });
            }

            return dt;
        }

        [Browsable(false)]
        public string DisplayName
        {
            get { return mDisplayName; }
        }

        [Browsable(false)]
        public bool IsDrawnOnGraph
        {
            get { return true; }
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

        /// <summary>
        /// The order is fixed: [0] is the day count and [1] is the StockColumn name. If the enum
        /// parse fails, the day count has already been changed before the ArgumentException is
        /// thrown.
        /// </summary>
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

        [Browsable(false)]
        public string Name
        {
            get { return "Regular moving average"; }
        }
        #endregion

        public override string ToString()
        {
            return string.Format("{0} {1} days back", Name, NumOfDays);
        }
    }
}
