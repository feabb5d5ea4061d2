/*
 * Computes the rate of change as a percentage ratio: each row's closing price divided by the close
 * NumOfDays rows earlier, times 100. The result goes with the row's date into a Date/Result table.
 * NumOfDays is set directly or through the one-element AllParameters array, both reads use the
 * Close column, and IsDrawnOnGraph reports false.
 */
using System;
using System.Data;

using System.ComponentModel;

using IndicatorAnalysis.Indicators;

namespace BasicIndicators
{
    public class R_O_C : IIndicator
    {
        private string mDisplayName = "R.O.C";
        private int mNumOfDays = 3;

        #region IIndicator Members

        [Browsable(false)]
        public bool IsDrawnOnGraph
        {
            get { return false; }
        }

        [Browsable(false)]
        public string DisplayName
        {
            get { return mDisplayName; }
        }

        [Browsable(false)]
        public string Name
        {
            get { return "Rate Of Change (ROC)"; }
        }

        [Category("Indicator parameters")]
        [DisplayName("Number of days")]
        [Description("Please choose number of days to calculate the rate of change(ROC)")]
        public int NumOfDays
        {
            get { return mNumOfDays; }
            set { mNumOfDays = value; }
        }

        #endregion

        [Browsable(false)]
        public string[] AllParameters
        {
            get
            {
                string[] res = new string[1];
                res[0] = mNumOfDays.ToString();
                return res;
            }
            // Element 0 must parse as an integer; a missing element or other text surfaces as
            // ArgumentException.
            set
            {
                try
                {
                    mNumOfDays = int.Parse(value[0]);
                }
                catch
                {
                    throw new ArgumentException("Invalid arguments for indicator");
                }
            }
        }
        #region IIndicator Members

        public DataTable ExecuteIndicator(DataTable data)
        {
            int numOfD = mNumOfDays;
            // creating a new table to present the indicator result
            DataTable dt = new DataTable("R_O_C");
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("Result", typeof(double));

            // Rows before index numOfD have no earlier price to compare with, so they produce no
            // output row.
            for (int i = numOfD; i < data.Rows.Count; i++)
            {
                // result = 100 * today's price / price numOfDays back
                double todayPrice = (double)data.Rows[i][(int)StockColumn.Close];
                double daysBackPrice = (double)data.Rows[i - numOfD][(int)StockColumn.Close];
                // Example: today 110 and 100 three rows back give 110, so 100 means no change,
                // above 100 a rise and below it a fall; a zero earlier close yields a double
                // infinity or NaN rather than an exception.
                double result = 100 * todayPrice / daysBackPrice;

                //adding the date and this calculation's result to the new result table
                dt.Rows.Add(new object[] { data.Rows[i][0], result });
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
