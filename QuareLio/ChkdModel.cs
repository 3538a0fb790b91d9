/*
 * Holds one record as plain mutable properties, each reading and writing its own private field
 * with no checks or computed values. A new instance starts with zero for every numeric property
 * and null for SarDate, because the constructor sets nothing.
 */
namespace QuareLio
{
    public class ChkdModel
    {
        private int _ChkdID;

        private int _CheckNo;
        private string _SarDate;
        private decimal _CheckPrice;
        private decimal _EscontPrice;
        private int _TedadRooz;

        public ChkdModel()
        {
        }

        public int ChkdID
        {
            get { return _ChkdID; }
            set { _ChkdID = value; }
        }

        public int CheckNo
        {
            get { return _CheckNo; }
            set { _CheckNo = value; }
        }

        /// <summary>
        /// The date is kept as an unparsed string, and no format is enforced here.
        /// </summary>
        public string SarDate
        {
            get { return _SarDate; }
            set { _SarDate = value; }
        }

        public decimal CheckPrice
        {
            get { return _CheckPrice; }
            set { _CheckPrice = value; }
        }

        public decimal EscontPrice
        {
            get { return _EscontPrice; }
            set { _EscontPrice = value; }
        }

        public int TedadRooz
        {
            get { return _TedadRooz; }
            set { _TedadRooz = value; }
        }

    }

}
