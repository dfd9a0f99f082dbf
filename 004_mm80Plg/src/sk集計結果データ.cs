/*
 * Holds one tabulated count, its denominator and the ratio between them.
 */
namespace mm80Plg集計
{
    public class sk集計結果データ
    {
        public string title = null;
        public long Count = 0;
        public long NNCount = 0;
        public double Percentage = 0;

        public sk集計結果データ()
        {
        }
            
        public void setData(long n, long nn)
        {
            this.Count = n;
            this.NNCount = nn;
            // -9999 marks a missing ratio when nn is zero or negative. For example, n=3 and nn=12
            // give 0.25, which PercentageTitle shows as "25.0%".
            this.Percentage = nn > 0 ? (double)n / (double)nn : -9999;
        }

        public string PercentageTitle()
        {
            return (this.NNCount <= 0 ? "-" : (string.Format("{0:f1}", this.Percentage * 100) + "%"));
        }

    }

}
