namespace examPrint.model
{
    /// <summary>
    /// Centre record with a string id, unlike the long id in userType.
    /// </summary>
    public class orgInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 中心编码
        /// </summary>
        public string unitCode { get; set; }
        /// <summary>
        /// 中心名称
        /// </summary>
        public string unitName { get; set; }
    }
}
