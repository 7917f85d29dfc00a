/*
 * Defines card type codes as public string constants, each equal to its name's numeric suffix, so
 * callers compare them as text rather than numbers.
 */
namespace examPrint
{
    public class cardType
    {
        /// <summary>
        /// Declaration order is not numeric, and 15, 16, 18 and 20 are absent; const values compile
        /// into callers, so changing one means rebuilding them.
        /// </summary>
        public const string strCardType5 = "5";
        public const string strCardType2 = "2";
        public const string strCardType4 = "4";
        public const string strCardType9 = "9";
        public const string strCardType7 = "7";
        public const string strCardType8 = "8";
        public const string strCardType6 = "6";
        public const string strCardType11 = "11";
        public const string strCardType12 = "12";
        public const string strCardType1 = "1";
        public const string strCardType3 = "3";
        public const string strCardType10 = "10";
        public const string strCardType13 = "13";
        public const string strCardType14 = "14";
        public const string strCardType17 = "17";
        public const string strCardType19 = "19";
        public const string strCardType21 = "21";
        public const string strCardType22 = "22";
    }     ////答题卡类型

}
