namespace examPrint
{
    partial class frmMainPrint
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainPrint));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoStatusNotSend = new System.Windows.Forms.RadioButton();
            this.rdoStatusSend = new System.Windows.Forms.RadioButton();
            this.rdoStatusAll = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnGetData = new System.Windows.Forms.Button();
            this.btnMakeCard = new System.Windows.Forms.Button();
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.cmbUserType = new System.Windows.Forms.ComboBox();
            this.cmbOrg = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtIDNum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoSub = new System.Windows.Forms.RadioButton();
            this.dgvCardInfo = new System.Windows.Forms.DataGridView();
            this.colCheckAll = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvaluationType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClassCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrainUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJobType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpecialityType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirstDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOnceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSecondDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValidTimeBegin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValidTimeEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuthority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCertification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecheckDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhoto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTestTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTestCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhotoData = new System.Windows.Forms.DataGridViewImageColumn();
            this.colField1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQrcodeImg = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colField4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSearchCnt = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCardInfo)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoStatusNotSend);
            this.groupBox1.Controls.Add(this.rdoStatusSend);
            this.groupBox1.Controls.Add(this.rdoStatusAll);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbYear);
            this.groupBox1.Controls.Add(this.cmbMonth);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnGetData);
            this.groupBox1.Controls.Add(this.btnMakeCard);
            this.groupBox1.Controls.Add(this.cmbClass);
            this.groupBox1.Controls.Add(this.cmbUserType);
            this.groupBox1.Controls.Add(this.cmbOrg);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 217);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "按班级查询打印";
            // 
            // rdoStatusNotSend
            // 
            this.rdoStatusNotSend.AutoSize = true;
            this.rdoStatusNotSend.Location = new System.Drawing.Point(225, 152);
            this.rdoStatusNotSend.Name = "rdoStatusNotSend";
            this.rdoStatusNotSend.Size = new System.Drawing.Size(64, 17);
            this.rdoStatusNotSend.TabIndex = 9;
            this.rdoStatusNotSend.Text = "未制证";
            this.rdoStatusNotSend.UseVisualStyleBackColor = true;
            // 
            // rdoStatusSend
            // 
            this.rdoStatusSend.AutoSize = true;
            this.rdoStatusSend.Location = new System.Drawing.Point(149, 152);
            this.rdoStatusSend.Name = "rdoStatusSend";
            this.rdoStatusSend.Size = new System.Drawing.Size(64, 17);
            this.rdoStatusSend.TabIndex = 9;
            this.rdoStatusSend.Text = "已制证";
            this.rdoStatusSend.UseVisualStyleBackColor = true;
            // 
            // rdoStatusAll
            // 
            this.rdoStatusAll.AutoSize = true;
            this.rdoStatusAll.Checked = true;
            this.rdoStatusAll.Location = new System.Drawing.Point(86, 152);
            this.rdoStatusAll.Name = "rdoStatusAll";
            this.rdoStatusAll.Size = new System.Drawing.Size(51, 17);
            this.rdoStatusAll.TabIndex = 9;
            this.rdoStatusAll.TabStop = true;
            this.rdoStatusAll.Text = "全部";
            this.rdoStatusAll.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "制证状态";
            // 
            // cmbYear
            // 
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new System.Drawing.Point(86, 21);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(86, 21);
            this.cmbYear.TabIndex = 7;
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.cmbYear_SelectedIndexChanged);
            // 
            // cmbMonth
            // 
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.Items.AddRange(new object[] {
            "",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.cmbMonth.Location = new System.Drawing.Point(198, 21);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(53, 21);
            this.cmbMonth.TabIndex = 7;
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(178, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "-";
            // 
            // btnGetData
            // 
            this.btnGetData.Location = new System.Drawing.Point(186, 175);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(126, 32);
            this.btnGetData.TabIndex = 5;
            this.btnGetData.Text = "获取制证数据";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // btnMakeCard
            // 
            this.btnMakeCard.Location = new System.Drawing.Point(318, 175);
            this.btnMakeCard.Name = "btnMakeCard";
            this.btnMakeCard.Size = new System.Drawing.Size(83, 32);
            this.btnMakeCard.TabIndex = 5;
            this.btnMakeCard.Text = "制证";
            this.btnMakeCard.UseVisualStyleBackColor = true;
            this.btnMakeCard.Click += new System.EventHandler(this.btnMakeCard_Click);
            // 
            // cmbClass
            // 
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(86, 115);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(315, 21);
            this.cmbClass.TabIndex = 4;
            // 
            // cmbUserType
            // 
            this.cmbUserType.FormattingEnabled = true;
            this.cmbUserType.Location = new System.Drawing.Point(86, 82);
            this.cmbUserType.Name = "cmbUserType";
            this.cmbUserType.Size = new System.Drawing.Size(315, 21);
            this.cmbUserType.TabIndex = 3;
            this.cmbUserType.SelectedIndexChanged += new System.EventHandler(this.cmbOrg_SelectedIndexChanged);
            // 
            // cmbOrg
            // 
            this.cmbOrg.FormattingEnabled = true;
            this.cmbOrg.Location = new System.Drawing.Point(86, 51);
            this.cmbOrg.Name = "cmbOrg";
            this.cmbOrg.Size = new System.Drawing.Size(315, 21);
            this.cmbOrg.TabIndex = 3;
            this.cmbOrg.SelectedIndexChanged += new System.EventHandler(this.cmbOrg_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 86);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "人员类别";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "培训班级";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "培训单位";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "选择年月";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSearch);
            this.groupBox2.Controls.Add(this.txtIDNum);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rdoAll);
            this.groupBox2.Controls.Add(this.rdoSub);
            this.groupBox2.Location = new System.Drawing.Point(441, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(333, 217);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "按身份证号查询打印";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(209, 76);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(118, 31);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "身份证查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtIDNum
            // 
            this.txtIDNum.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtIDNum.Location = new System.Drawing.Point(82, 48);
            this.txtIDNum.Name = "txtIDNum";
            this.txtIDNum.Size = new System.Drawing.Size(245, 22);
            this.txtIDNum.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "身份证号";
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(116, 21);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(77, 17);
            this.rdoAll.TabIndex = 1;
            this.rdoAll.Text = "全库查询";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // rdoSub
            // 
            this.rdoSub.AutoSize = true;
            this.rdoSub.Checked = true;
            this.rdoSub.Location = new System.Drawing.Point(9, 21);
            this.rdoSub.Name = "rdoSub";
            this.rdoSub.Size = new System.Drawing.Size(90, 17);
            this.rdoSub.TabIndex = 0;
            this.rdoSub.TabStop = true;
            this.rdoSub.Text = "批次内查询";
            this.rdoSub.UseVisualStyleBackColor = true;
            // 
            // dgvCardInfo
            // 
            this.dgvCardInfo.AllowUserToAddRows = false;
            this.dgvCardInfo.AllowUserToDeleteRows = false;
            this.dgvCardInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCardInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCardInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckAll,
            this.colName,
            this.colIdCard,
            this.colSex,
            this.colUserType,
            this.colTypeName,
            this.colStatus,
            this.colEvaluationType,
            this.colClassCode,
            this.colClassName,
            this.colCompany,
            this.colTrainUnit,
            this.colJobType,
            this.colSpecialityType,
            this.colFirstDate,
            this.colOnceDate,
            this.colSecondDate,
            this.colValidTimeBegin,
            this.colValidTimeEnd,
            this.colAuthority,
            this.colCertification,
            this.colPersonCode,
            this.colPost,
            this.colOperation,
            this.colRecheckDate,
            this.colPhoto,
            this.colQrCode,
            this.colTestTime,
            this.colScore,
            this.colTestCode,
            this.colPhotoData,
            this.colField1,
            this.colQrcodeImg,
            this.colCardNo,
            this.colField4});
            this.dgvCardInfo.Location = new System.Drawing.Point(12, 235);
            this.dgvCardInfo.Name = "dgvCardInfo";
            this.dgvCardInfo.ReadOnly = true;
            this.dgvCardInfo.RowHeadersWidth = 62;
            this.dgvCardInfo.RowTemplate.Height = 23;
            this.dgvCardInfo.Size = new System.Drawing.Size(762, 284);
            this.dgvCardInfo.TabIndex = 2;
            this.dgvCardInfo.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCardInfo_CellMouseClick);
            this.dgvCardInfo.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCardInfo_ColumnHeaderMouseClick);
            // 
            // colCheckAll
            // 
            this.colCheckAll.DataPropertyName = "boolSelected";
            this.colCheckAll.DividerWidth = 1;
            this.colCheckAll.HeaderText = "全选";
            this.colCheckAll.MinimumWidth = 8;
            this.colCheckAll.Name = "colCheckAll";
            this.colCheckAll.ReadOnly = true;
            this.colCheckAll.Width = 40;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "name";
            this.colName.DividerWidth = 1;
            this.colName.HeaderText = "姓名";
            this.colName.MinimumWidth = 8;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 150;
            // 
            // colIdCard
            // 
            this.colIdCard.DataPropertyName = "IDNumber";
            this.colIdCard.DividerWidth = 1;
            this.colIdCard.HeaderText = "身份证号码";
            this.colIdCard.MinimumWidth = 8;
            this.colIdCard.Name = "colIdCard";
            this.colIdCard.ReadOnly = true;
            this.colIdCard.Width = 150;
            // 
            // colSex
            // 
            this.colSex.DataPropertyName = "sex";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSex.DefaultCellStyle = dataGridViewCellStyle1;
            this.colSex.DividerWidth = 1;
            this.colSex.HeaderText = "性别";
            this.colSex.MinimumWidth = 8;
            this.colSex.Name = "colSex";
            this.colSex.ReadOnly = true;
            this.colSex.Width = 60;
            // 
            // colUserType
            // 
            this.colUserType.DataPropertyName = "personType";
            this.colUserType.DividerWidth = 1;
            this.colUserType.HeaderText = "人员类别";
            this.colUserType.MinimumWidth = 8;
            this.colUserType.Name = "colUserType";
            this.colUserType.ReadOnly = true;
            this.colUserType.Width = 200;
            // 
            // colTypeName
            // 
            this.colTypeName.DataPropertyName = "typeName";
            this.colTypeName.DividerWidth = 1;
            this.colTypeName.HeaderText = "培训类型";
            this.colTypeName.MinimumWidth = 8;
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.ReadOnly = true;
            this.colTypeName.Width = 150;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "status";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle2;
            this.colStatus.DividerWidth = 1;
            this.colStatus.HeaderText = "制证状态";
            this.colStatus.MinimumWidth = 8;
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 150;
            // 
            // colEvaluationType
            // 
            this.colEvaluationType.DataPropertyName = "evaluationType";
            this.colEvaluationType.DividerWidth = 1;
            this.colEvaluationType.HeaderText = "作业类别";
            this.colEvaluationType.MinimumWidth = 8;
            this.colEvaluationType.Name = "colEvaluationType";
            this.colEvaluationType.ReadOnly = true;
            this.colEvaluationType.Visible = false;
            this.colEvaluationType.Width = 150;
            // 
            // colClassCode
            // 
            this.colClassCode.DataPropertyName = "classCode";
            this.colClassCode.HeaderText = "培训班编号";
            this.colClassCode.MinimumWidth = 8;
            this.colClassCode.Name = "colClassCode";
            this.colClassCode.ReadOnly = true;
            this.colClassCode.Visible = false;
            this.colClassCode.Width = 150;
            // 
            // colClassName
            // 
            this.colClassName.DataPropertyName = "className";
            this.colClassName.HeaderText = "培训班名称";
            this.colClassName.MinimumWidth = 8;
            this.colClassName.Name = "colClassName";
            this.colClassName.ReadOnly = true;
            this.colClassName.Visible = false;
            this.colClassName.Width = 150;
            // 
            // colCompany
            // 
            this.colCompany.DataPropertyName = "company";
            this.colCompany.HeaderText = "工作单位";
            this.colCompany.MinimumWidth = 8;
            this.colCompany.Name = "colCompany";
            this.colCompany.ReadOnly = true;
            this.colCompany.Width = 200;
            // 
            // colTrainUnit
            // 
            this.colTrainUnit.DataPropertyName = "trainUnit";
            this.colTrainUnit.HeaderText = "培训单位";
            this.colTrainUnit.MinimumWidth = 8;
            this.colTrainUnit.Name = "colTrainUnit";
            this.colTrainUnit.ReadOnly = true;
            this.colTrainUnit.Visible = false;
            this.colTrainUnit.Width = 150;
            // 
            // colJobType
            // 
            this.colJobType.DataPropertyName = "jobType";
            this.colJobType.HeaderText = "作业类别";
            this.colJobType.MinimumWidth = 8;
            this.colJobType.Name = "colJobType";
            this.colJobType.ReadOnly = true;
            this.colJobType.Visible = false;
            this.colJobType.Width = 150;
            // 
            // colSpecialityType
            // 
            this.colSpecialityType.DataPropertyName = "specialityType";
            this.colSpecialityType.HeaderText = "专业类别";
            this.colSpecialityType.MinimumWidth = 8;
            this.colSpecialityType.Name = "colSpecialityType";
            this.colSpecialityType.ReadOnly = true;
            this.colSpecialityType.Visible = false;
            this.colSpecialityType.Width = 150;
            // 
            // colFirstDate
            // 
            this.colFirstDate.DataPropertyName = "firstDate";
            this.colFirstDate.HeaderText = "初领日期";
            this.colFirstDate.MinimumWidth = 8;
            this.colFirstDate.Name = "colFirstDate";
            this.colFirstDate.ReadOnly = true;
            this.colFirstDate.Visible = false;
            this.colFirstDate.Width = 150;
            // 
            // colOnceDate
            // 
            this.colOnceDate.DataPropertyName = "onceDate";
            this.colOnceDate.HeaderText = "一次再教育";
            this.colOnceDate.MinimumWidth = 8;
            this.colOnceDate.Name = "colOnceDate";
            this.colOnceDate.ReadOnly = true;
            this.colOnceDate.Visible = false;
            this.colOnceDate.Width = 150;
            // 
            // colSecondDate
            // 
            this.colSecondDate.DataPropertyName = "secondDate";
            this.colSecondDate.HeaderText = "二次再教育";
            this.colSecondDate.MinimumWidth = 8;
            this.colSecondDate.Name = "colSecondDate";
            this.colSecondDate.ReadOnly = true;
            this.colSecondDate.Visible = false;
            this.colSecondDate.Width = 150;
            // 
            // colValidTimeBegin
            // 
            this.colValidTimeBegin.DataPropertyName = "validTimeBegin";
            this.colValidTimeBegin.HeaderText = "有效期限开始";
            this.colValidTimeBegin.MinimumWidth = 8;
            this.colValidTimeBegin.Name = "colValidTimeBegin";
            this.colValidTimeBegin.ReadOnly = true;
            this.colValidTimeBegin.Visible = false;
            this.colValidTimeBegin.Width = 150;
            // 
            // colValidTimeEnd
            // 
            this.colValidTimeEnd.DataPropertyName = "validTimeEnd";
            this.colValidTimeEnd.HeaderText = "有效期限结束";
            this.colValidTimeEnd.MinimumWidth = 8;
            this.colValidTimeEnd.Name = "colValidTimeEnd";
            this.colValidTimeEnd.ReadOnly = true;
            this.colValidTimeEnd.Visible = false;
            this.colValidTimeEnd.Width = 150;
            // 
            // colAuthority
            // 
            this.colAuthority.DataPropertyName = "authority";
            this.colAuthority.HeaderText = "签发机关";
            this.colAuthority.MinimumWidth = 8;
            this.colAuthority.Name = "colAuthority";
            this.colAuthority.ReadOnly = true;
            this.colAuthority.Visible = false;
            this.colAuthority.Width = 150;
            // 
            // colCertification
            // 
            this.colCertification.DataPropertyName = "certification";
            this.colCertification.HeaderText = "发证机构";
            this.colCertification.MinimumWidth = 8;
            this.colCertification.Name = "colCertification";
            this.colCertification.ReadOnly = true;
            this.colCertification.Visible = false;
            this.colCertification.Width = 150;
            // 
            // colPersonCode
            // 
            this.colPersonCode.DataPropertyName = "personCode";
            this.colPersonCode.HeaderText = "人员类别代码";
            this.colPersonCode.MinimumWidth = 8;
            this.colPersonCode.Name = "colPersonCode";
            this.colPersonCode.ReadOnly = true;
            this.colPersonCode.Visible = false;
            this.colPersonCode.Width = 150;
            // 
            // colPost
            // 
            this.colPost.DataPropertyName = "post";
            this.colPost.HeaderText = "职务";
            this.colPost.MinimumWidth = 8;
            this.colPost.Name = "colPost";
            this.colPost.ReadOnly = true;
            this.colPost.Visible = false;
            this.colPost.Width = 150;
            // 
            // colOperation
            // 
            this.colOperation.DataPropertyName = "operation";
            this.colOperation.HeaderText = "操作项目";
            this.colOperation.MinimumWidth = 8;
            this.colOperation.Name = "colOperation";
            this.colOperation.ReadOnly = true;
            this.colOperation.Visible = false;
            this.colOperation.Width = 150;
            // 
            // colRecheckDate
            // 
            this.colRecheckDate.DataPropertyName = "recheckDate";
            this.colRecheckDate.HeaderText = "应复审日期";
            this.colRecheckDate.MinimumWidth = 8;
            this.colRecheckDate.Name = "colRecheckDate";
            this.colRecheckDate.ReadOnly = true;
            this.colRecheckDate.Visible = false;
            this.colRecheckDate.Width = 150;
            // 
            // colPhoto
            // 
            this.colPhoto.DataPropertyName = "photo";
            this.colPhoto.HeaderText = "照片";
            this.colPhoto.MinimumWidth = 8;
            this.colPhoto.Name = "colPhoto";
            this.colPhoto.ReadOnly = true;
            this.colPhoto.Visible = false;
            this.colPhoto.Width = 150;
            // 
            // colQrCode
            // 
            this.colQrCode.DataPropertyName = "qrCode";
            this.colQrCode.HeaderText = "二维码";
            this.colQrCode.MinimumWidth = 8;
            this.colQrCode.Name = "colQrCode";
            this.colQrCode.ReadOnly = true;
            this.colQrCode.Visible = false;
            this.colQrCode.Width = 150;
            // 
            // colTestTime
            // 
            this.colTestTime.DataPropertyName = "testTime";
            this.colTestTime.HeaderText = "考试时间";
            this.colTestTime.MinimumWidth = 8;
            this.colTestTime.Name = "colTestTime";
            this.colTestTime.ReadOnly = true;
            this.colTestTime.Width = 150;
            // 
            // colScore
            // 
            this.colScore.DataPropertyName = "score";
            this.colScore.HeaderText = "考试成绩";
            this.colScore.MinimumWidth = 8;
            this.colScore.Name = "colScore";
            this.colScore.ReadOnly = true;
            this.colScore.Visible = false;
            this.colScore.Width = 150;
            // 
            // colTestCode
            // 
            this.colTestCode.DataPropertyName = "testCode";
            this.colTestCode.HeaderText = "考试编号";
            this.colTestCode.MinimumWidth = 8;
            this.colTestCode.Name = "colTestCode";
            this.colTestCode.ReadOnly = true;
            this.colTestCode.Visible = false;
            this.colTestCode.Width = 150;
            // 
            // colPhotoData
            // 
            this.colPhotoData.DataPropertyName = "photoImgData";
            this.colPhotoData.HeaderText = "照片数据";
            this.colPhotoData.MinimumWidth = 8;
            this.colPhotoData.Name = "colPhotoData";
            this.colPhotoData.ReadOnly = true;
            this.colPhotoData.Visible = false;
            this.colPhotoData.Width = 150;
            // 
            // colField1
            // 
            this.colField1.DataPropertyName = "field1";
            this.colField1.HeaderText = "国家局二维码";
            this.colField1.MinimumWidth = 8;
            this.colField1.Name = "colField1";
            this.colField1.ReadOnly = true;
            this.colField1.Visible = false;
            this.colField1.Width = 150;
            // 
            // colQrcodeImg
            // 
            this.colQrcodeImg.DataPropertyName = "qrcodeImgData";
            this.colQrcodeImg.HeaderText = "国家局二维码图片";
            this.colQrcodeImg.MinimumWidth = 8;
            this.colQrcodeImg.Name = "colQrcodeImg";
            this.colQrcodeImg.ReadOnly = true;
            this.colQrcodeImg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colQrcodeImg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colQrcodeImg.Visible = false;
            this.colQrcodeImg.Width = 150;
            // 
            // colCardNo
            // 
            this.colCardNo.DataPropertyName = "CardNo";
            this.colCardNo.HeaderText = "证号";
            this.colCardNo.MinimumWidth = 8;
            this.colCardNo.Name = "colCardNo";
            this.colCardNo.ReadOnly = true;
            this.colCardNo.Width = 150;
            // 
            // colField4
            // 
            this.colField4.DataPropertyName = "field4";
            this.colField4.HeaderText = "国家题库考试规则";
            this.colField4.MinimumWidth = 8;
            this.colField4.Name = "colField4";
            this.colField4.ReadOnly = true;
            this.colField4.Visible = false;
            this.colField4.Width = 150;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(596, 528);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "查询数量：";
            // 
            // txtSearchCnt
            // 
            this.txtSearchCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchCnt.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearchCnt.Location = new System.Drawing.Point(674, 525);
            this.txtSearchCnt.Name = "txtSearchCnt";
            this.txtSearchCnt.ReadOnly = true;
            this.txtSearchCnt.Size = new System.Drawing.Size(100, 22);
            this.txtSearchCnt.TabIndex = 4;
            this.txtSearchCnt.Text = "0";
            this.txtSearchCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsslVersion});
            this.statusStrip1.Location = new System.Drawing.Point(0, 561);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(68, 17);
            this.toolStripStatusLabel1.Text = "当前版本：";
            // 
            // tsslVersion
            // 
            this.tsslVersion.Name = "tsslVersion";
            this.tsslVersion.Size = new System.Drawing.Size(0, 17);
            // 
            // frmMainPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 583);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.txtSearchCnt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dgvCardInfo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmMainPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "制证人员信息获取";
            this.Load += new System.EventHandler(this.frmMainPrint_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCardInfo)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvCardInfo;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.ComboBox cmbOrg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnGetData;
        private System.Windows.Forms.Button btnMakeCard;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtIDNum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.RadioButton rdoSub;
        private System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdoStatusNotSend;
        private System.Windows.Forms.RadioButton rdoStatusSend;
        private System.Windows.Forms.RadioButton rdoStatusAll;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSearchCnt;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsslVersion;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvaluationType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClassCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrainUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJobType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpecialityType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOnceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSecondDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValidTimeBegin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValidTimeEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuthority;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCertification;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPersonCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPost;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecheckDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhoto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTestTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScore;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTestCode;
        private System.Windows.Forms.DataGridViewImageColumn colPhotoData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField1;
        private System.Windows.Forms.DataGridViewImageColumn colQrcodeImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField4;
        private System.Windows.Forms.ComboBox cmbUserType;
        private System.Windows.Forms.Label label8;
    }
}
