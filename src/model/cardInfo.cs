namespace examPrint.model
{
    /// <summary>
    /// One card's printed data. Dates such as firstDate, validTimeBegin and validTimeEnd are plain
    /// strings, so nothing here checks their format or their order.
    /// </summary>
    public class cardInfo
    {
        /// <summary>
        /// 培训班code
        /// </summary>
        public string classCode { get; set; }

        /// <summary>
        /// 培训班名称
        /// </summary>
        public string className { get; set; }

        /// <summary>
        /// 准考证号
        /// </summary>
        public string testCode { get; set; }

        /// <summary>
        /// 培训类别
        /// </summary>
        public string typeName { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 证件号
        /// </summary>
        public string IDNumber { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string sex { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string company { get; set; }

        /// <summary>
        /// 培训单位名称
        /// </summary>
        public string trainUnit { get; set; }

        /// <summary>
        /// 工种/专业岗位
        /// </summary>
        public string jobType { get; set; }

        /// <summary>
        /// 专业技术
        /// </summary>
        public string specialityType { get; set; }

        /// <summary>
        /// 首发日期
        /// </summary>
        public string firstDate { get; set; }

        /// <summary>
        /// 初训时间
        /// </summary>
        public string onceDate { get; set; }

        /// <summary>
        /// 二培日期
        /// </summary>
        public string secondDate { get; set; }

        /// <summary>
        /// 有效期起始日
        /// </summary>
        public string validTimeBegin { get; set; }

        /// <summary>
        /// 有效期结束日
        /// </summary>
        public string validTimeEnd { get; set; }

        /// <summary>
        /// 发证机关
        /// </summary>
        public string authority { get; set; }

        /// <summary>
        /// 合格证种类
        /// </summary>
        public string certification { get; set; }

        /// <summary>
        /// 考核方式
        /// </summary>
        public string evaluationType { get; set; }

        /// <summary>
        /// 人员类别
        /// </summary>
        public string personType { get; set; }

        /// <summary>
        /// 人员类别code
        /// </summary>
        public string personCode { get; set; }

        /// <summary>
        /// 岗位/职务
        /// </summary>
        public string post { get; set; }
        public string operation { get; set; }

        /// <summary>
        /// 复训截止日
        /// </summary>
        public string recheckDate { get; set; }

        /// <summary>
        /// 照片
        /// </summary>
        public string photo { get; set; }

        /// <summary>
        /// 二维码
        /// </summary>
        public string qrCode { get; set; }

        /// <summary>
        /// 制卡状态
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// A bool flag alongside the string fields. It is not among the described card fields.
        /// </summary>
        public bool boolSelected { get; set; }

        public string testTime { get; set; }

        public string score { get; set; }

        /// <summary>
        /// Raw image bytes are held apart from the photo string. Nothing here keeps the two in
        /// step.
        /// </summary>
        public byte[] photoImgData { get; set; }

        public string field1 { get; set; }

        /// <summary>
        /// Raw image bytes are held apart from the qrCode string, with no link enforced between
        /// them.
        /// </summary>
        public byte[] qrcodeImgData { get; set; }

        public string CardNo { get; set; }

        public string field4 { get; set; }
    }
}
