namespace examPrint.model
{
    /// <summary>
    /// Category whose id is a long, unlike the string ids of the other records.
    /// </summary>
    public class userType
    {
        /// <summary>
        /// 类别id
        /// </summary>
        public long id { get; set; }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string name { get; set; }
    }
}
