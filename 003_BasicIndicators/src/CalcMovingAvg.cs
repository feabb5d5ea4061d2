using System;
using System.Data;

using System.ComponentModel;

using IndicatorAnalysis.Indicators;

namespace BasicIndicators
{
	/// <summary>
	/// this indicator calculates the stocks' moving average using a special formula that
	/// gives more weight to the more recent days than to the eariler days.
	/// </summary>
    public class CalcMovingAvg : IIndicator
    {
        private string mDisplayName = "Calculated Moving Average";
        private StockColumn mDataToUse = StockColumn.Close;
        private int mNumOfDays = 3;

        #region IIndicator Members

        [Browsable(false)]
        public bool IsDrawnOnGraph
        {
            get { return true; }
        }

        [Browsable(false)]
        public string DisplayName
        {
            get { return mDisplayName; }
        }

        [Browsable(false)]
        public string Name
        {
            get { return "Weighted moving average"; }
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
        #endregion

        #region IIndicator Members

        public DataTable ExecuteIndicator(DataTable data)
        {
            // get indicator's required parameters
            int colToUse = (int)mDataToUse;
            int numOfD = mNumOfDays;

            double currAvg, sum;
            int i, j;

            // create a new table for the results of this indicator
            DataTable dt = new DataTable("CalcMovingAvg");
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("Average", typeof(double));

            // a variable to hold the sum of the numbers in the group
            int sumOfNumbers = 0;

            // calculate the sum of numbers in this group
            for (i = 1; i <= numOfD; i++)
                sumOfNumbers += i;

            // crreate the moving average for all the relevant days
            for (i = data.Rows.Count - 1; i >= numOfD - 1; i--)
            {
                // calculate the sum of relevants days
                sum = 0;
                // The newest row in the window gets weight numOfD and each older row gets one
                // less. With numOfD = 3 the result is (3*p[i] + 2*p[i-1] + 1*p[i-2]) / 6.
                int w = numOfD;

                for (j = 0; j < numOfD; j++)
                {
                    sum += (double)data.Rows[i - j][colToUse] * w;
                    w--;
                }
                //results
                currAvg = sum / sumOfNumbers;

                // create a new row with the date and the calculated average
                dt.Rows.Add(new object[] { data.Rows[i][0], currAvg });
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
