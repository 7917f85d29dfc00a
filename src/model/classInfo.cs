namespace examPrint.model
{
    /// <summary>
    /// Training class record. classDate is a string, so no date format is enforced.
    /// </summary>
    public class classInfo
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 班级编码
        /// </summary>
        public string classCode { get; set; }

        /// <summary>
        /// 班级名称
        /// </summary>
        public string className { get; set; }

        /// <summary>
        /// 培训日期
        /// </summary>
        public string classDate { get; set; }
    }
}
