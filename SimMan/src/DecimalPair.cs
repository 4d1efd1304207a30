using UtilLib;

namespace SimMan
{
    /// <summary>
    /// A range of two decimal values, such as a drug's lowest and highest dose.
    /// </summary>
    public class DecimalPair : Pair<decimal, decimal>
    {
        public DecimalPair()
        {
        }

        public DecimalPair(decimal first, decimal second) : base(first, second)
        {
        }
    }
}
