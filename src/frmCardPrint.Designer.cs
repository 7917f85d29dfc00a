namespace examPrint
{
    partial class frmCardPrint
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCardPrint));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvCardInfo = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIDCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPersonType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrainUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTestTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuthority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCertification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClassCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTestCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJobType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvaluationType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecheckDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpecialityType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirstDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOnceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSecondDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValidTimeBegin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValidTimeEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhoto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBoolSelected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstInfo = new System.Windows.Forms.ListBox();
            this.pgbMakeCard = new System.Windows.Forms.ProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnBreak = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.txtRemainCount = new System.Windows.Forms.TextBox();
            this.txtCurrentCard = new System.Windows.Forms.TextBox();
            this.txtSumCount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtPrinterStatus = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUsb = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoUsb = new System.Windows.Forms.RadioButton();
            this.rdoPrinter = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCardInfo)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvCardInfo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 562);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "制证人员信息";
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
            this.colName,
            this.colIDCard,
            this.colPersonType,
            this.colStatus,
            this.colSex,
            this.colCompany,
            this.colClassName,
            this.colTypeName,
            this.colPost,
            this.colTrainUnit,
            this.colTestTime,
            this.colScore,
            this.colAuthority,
            this.colCertification,
            this.colClassCode,
            this.colTestCode,
            this.colJobType,
            this.colEvaluationType,
            this.colPersonCode,
            this.colOperation,
            this.RecheckDate,
            this.colSpecialityType,
            this.colFirstDate,
            this.colOnceDate,
            this.colSecondDate,
            this.colValidTimeBegin,
            this.colValidTimeEnd,
            this.colPhoto,
            this.colQrCode,
            this.colBoolSelected});
            this.dgvCardInfo.Location = new System.Drawing.Point(6, 21);
            this.dgvCardInfo.Name = "dgvCardInfo";
            this.dgvCardInfo.ReadOnly = true;
            this.dgvCardInfo.RowTemplate.Height = 23;
            this.dgvCardInfo.Size = new System.Drawing.Size(418, 529);
            this.dgvCardInfo.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "name";
            this.colName.HeaderText = "姓名";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colIDCard
            // 
            this.colIDCard.DataPropertyName = "IDNumber";
            this.colIDCard.HeaderText = "身份证号码";
            this.colIDCard.Name = "colIDCard";
            this.colIDCard.ReadOnly = true;
            this.colIDCard.Width = 150;
            // 
            // colPersonType
            // 
            this.colPersonType.DataPropertyName = "personType";
            this.colPersonType.HeaderText = "人员类别";
            this.colPersonType.Name = "colPersonType";
            this.colPersonType.ReadOnly = true;
            this.colPersonType.Width = 160;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "status";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colStatus.DefaultCellStyle = dataGridViewCellStyle1;
            this.colStatus.HeaderText = "证书状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colSex
            // 
            this.colSex.DataPropertyName = "sex";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSex.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSex.HeaderText = "性别";
            this.colSex.Name = "colSex";
            this.colSex.ReadOnly = true;
            this.colSex.Width = 60;
            // 
            // colCompany
            // 
            this.colCompany.DataPropertyName = "company";
            this.colCompany.HeaderText = "工作单位";
            this.colCompany.Name = "colCompany";
            this.colCompany.ReadOnly = true;
            // 
            // colClassName
            // 
            this.colClassName.DataPropertyName = "className";
            this.colClassName.HeaderText = "培训班";
            this.colClassName.Name = "colClassName";
            this.colClassName.ReadOnly = true;
            // 
            // colTypeName
            // 
            this.colTypeName.DataPropertyName = "typeName";
            this.colTypeName.HeaderText = "培训类别";
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.ReadOnly = true;
            // 
            // colPost
            // 
            this.colPost.DataPropertyName = "post";
            this.colPost.HeaderText = "职务";
            this.colPost.Name = "colPost";
            this.colPost.ReadOnly = true;
            // 
            // colTrainUnit
            // 
            this.colTrainUnit.DataPropertyName = "trainUnit";
            this.colTrainUnit.HeaderText = "培训单位";
            this.colTrainUnit.Name = "colTrainUnit";
            this.colTrainUnit.ReadOnly = true;
            // 
            // colTestTime
            // 
            this.colTestTime.DataPropertyName = "testTime";
            this.colTestTime.HeaderText = "考试时间";
            this.colTestTime.Name = "colTestTime";
            this.colTestTime.ReadOnly = true;
            // 
            // colScore
            // 
            this.colScore.DataPropertyName = "score";
            this.colScore.HeaderText = "考试成绩";
            this.colScore.Name = "colScore";
            this.colScore.ReadOnly = true;
            // 
            // colAuthority
            // 
            this.colAuthority.DataPropertyName = "authority";
            this.colAuthority.HeaderText = "签发机关";
            this.colAuthority.Name = "colAuthority";
            this.colAuthority.ReadOnly = true;
            // 
            // colCertification
            // 
            this.colCertification.DataPropertyName = "certification";
            this.colCertification.HeaderText = "发证机构";
            this.colCertification.Name = "colCertification";
            this.colCertification.ReadOnly = true;
            // 
            // colClassCode
            // 
            this.colClassCode.DataPropertyName = "classCode";
            this.colClassCode.HeaderText = "培训班编号";
            this.colClassCode.Name = "colClassCode";
            this.colClassCode.ReadOnly = true;
            this.colClassCode.Visible = false;
            // 
            // colTestCode
            // 
            this.colTestCode.DataPropertyName = "testCode";
            this.colTestCode.HeaderText = "考试编号";
            this.colTestCode.Name = "colTestCode";
            this.colTestCode.ReadOnly = true;
            this.colTestCode.Visible = false;
            // 
            // colJobType
            // 
            this.colJobType.DataPropertyName = "jobType";
            this.colJobType.HeaderText = "作业类别";
            this.colJobType.Name = "colJobType";
            this.colJobType.ReadOnly = true;
            this.colJobType.Visible = false;
            // 
            // colEvaluationType
            // 
            this.colEvaluationType.DataPropertyName = "evaluationType";
            this.colEvaluationType.HeaderText = "考评作业类别";
            this.colEvaluationType.Name = "colEvaluationType";
            this.colEvaluationType.ReadOnly = true;
            this.colEvaluationType.Visible = false;
            // 
            // colPersonCode
            // 
            this.colPersonCode.DataPropertyName = "personCode";
            this.colPersonCode.HeaderText = "人员类别代码";
            this.colPersonCode.Name = "colPersonCode";
            this.colPersonCode.ReadOnly = true;
            this.colPersonCode.Visible = false;
            // 
            // colOperation
            // 
            this.colOperation.DataPropertyName = "operation";
            this.colOperation.HeaderText = "操作项目";
            this.colOperation.Name = "colOperation";
            this.colOperation.ReadOnly = true;
            this.colOperation.Visible = false;
            // 
            // RecheckDate
            // 
            this.RecheckDate.DataPropertyName = "recheckDate";
            this.RecheckDate.HeaderText = "应复审日期";
            this.RecheckDate.Name = "RecheckDate";
            this.RecheckDate.ReadOnly = true;
            this.RecheckDate.Visible = false;
            // 
            // colSpecialityType
            // 
            this.colSpecialityType.DataPropertyName = "specialityType";
            this.colSpecialityType.HeaderText = "专业类别";
            this.colSpecialityType.Name = "colSpecialityType";
            this.colSpecialityType.ReadOnly = true;
            this.colSpecialityType.Visible = false;
            // 
            // colFirstDate
            // 
            this.colFirstDate.DataPropertyName = "firstDate";
            this.colFirstDate.HeaderText = "初领日期";
            this.colFirstDate.Name = "colFirstDate";
            this.colFirstDate.ReadOnly = true;
            // 
            // colOnceDate
            // 
            this.colOnceDate.DataPropertyName = "onceDate";
            this.colOnceDate.HeaderText = "一次再教育";
            this.colOnceDate.Name = "colOnceDate";
            this.colOnceDate.ReadOnly = true;
            // 
            // colSecondDate
            // 
            this.colSecondDate.DataPropertyName = "secondDate";
            this.colSecondDate.HeaderText = "二次再教育";
            this.colSecondDate.Name = "colSecondDate";
            this.colSecondDate.ReadOnly = true;
            // 
            // colValidTimeBegin
            // 
            this.colValidTimeBegin.DataPropertyName = "validTimeBegin";
            this.colValidTimeBegin.HeaderText = "有效期限开始";
            this.colValidTimeBegin.Name = "colValidTimeBegin";
            this.colValidTimeBegin.ReadOnly = true;
            this.colValidTimeBegin.Visible = false;
            // 
            // colValidTimeEnd
            // 
            this.colValidTimeEnd.DataPropertyName = "validTimeEnd";
            this.colValidTimeEnd.HeaderText = "有效期限结束";
            this.colValidTimeEnd.Name = "colValidTimeEnd";
            this.colValidTimeEnd.ReadOnly = true;
            this.colValidTimeEnd.Visible = false;
            // 
            // colPhoto
            // 
            this.colPhoto.DataPropertyName = "photo";
            this.colPhoto.HeaderText = "照片";
            this.colPhoto.Name = "colPhoto";
            this.colPhoto.ReadOnly = true;
            this.colPhoto.Visible = false;
            // 
            // colQrCode
            // 
            this.colQrCode.DataPropertyName = "qrCode";
            this.colQrCode.HeaderText = "二维码";
            this.colQrCode.Name = "colQrCode";
            this.colQrCode.ReadOnly = true;
            this.colQrCode.Visible = false;
            // 
            // colBoolSelected
            // 
            this.colBoolSelected.DataPropertyName = "boolSelected";
            this.colBoolSelected.HeaderText = "选取状态";
            this.colBoolSelected.Name = "colBoolSelected";
            this.colBoolSelected.ReadOnly = true;
            this.colBoolSelected.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstInfo);
            this.groupBox2.Controls.Add(this.pgbMakeCard);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.btnBack);
            this.groupBox2.Controls.Add(this.btnBreak);
            this.groupBox2.Controls.Add(this.btnPause);
            this.groupBox2.Controls.Add(this.btnStart);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(430, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(354, 562);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "制卡详细信息";
            // 
            // lstInfo
            // 
            this.lstInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstInfo.FormattingEnabled = true;
            this.lstInfo.Location = new System.Drawing.Point(6, 428);
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.Size = new System.Drawing.Size(335, 121);
            this.lstInfo.TabIndex = 5;
            // 
            // pgbMakeCard
            // 
            this.pgbMakeCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgbMakeCard.Location = new System.Drawing.Point(5, 399);
            this.pgbMakeCard.Name = "pgbMakeCard";
            this.pgbMakeCard.Size = new System.Drawing.Size(336, 23);
            this.pgbMakeCard.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 383);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "当前制证进度";
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(260, 346);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 34);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "返回";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnBreak
            // 
            this.btnBreak.Location = new System.Drawing.Point(179, 346);
            this.btnBreak.Name = "btnBreak";
            this.btnBreak.Size = new System.Drawing.Size(75, 34);
            this.btnBreak.TabIndex = 2;
            this.btnBreak.Text = "中断";
            this.btnBreak.UseVisualStyleBackColor = true;
            this.btnBreak.Click += new System.EventHandler(this.btnBreak_Click);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(98, 346);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(75, 34);
            this.btnPause.TabIndex = 2;
            this.btnPause.Text = "暂停";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(17, 346);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 34);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "开始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.txtTime);
            this.groupBox4.Controls.Add(this.txtRemainCount);
            this.groupBox4.Controls.Add(this.txtCurrentCard);
            this.groupBox4.Controls.Add(this.txtSumCount);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(6, 197);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(342, 143);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 113);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "大约剩余时间";
            // 
            // txtTime
            // 
            this.txtTime.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTime.Location = new System.Drawing.Point(115, 110);
            this.txtTime.Name = "txtTime";
            this.txtTime.ReadOnly = true;
            this.txtTime.Size = new System.Drawing.Size(221, 22);
            this.txtTime.TabIndex = 1;
            this.txtTime.Text = "0";
            // 
            // txtRemainCount
            // 
            this.txtRemainCount.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemainCount.Location = new System.Drawing.Point(115, 82);
            this.txtRemainCount.Name = "txtRemainCount";
            this.txtRemainCount.ReadOnly = true;
            this.txtRemainCount.Size = new System.Drawing.Size(221, 22);
            this.txtRemainCount.TabIndex = 1;
            this.txtRemainCount.Text = "0";
            // 
            // txtCurrentCard
            // 
            this.txtCurrentCard.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCurrentCard.Location = new System.Drawing.Point(115, 54);
            this.txtCurrentCard.Name = "txtCurrentCard";
            this.txtCurrentCard.ReadOnly = true;
            this.txtCurrentCard.Size = new System.Drawing.Size(221, 22);
            this.txtCurrentCard.TabIndex = 1;
            // 
            // txtSumCount
            // 
            this.txtSumCount.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSumCount.Location = new System.Drawing.Point(115, 26);
            this.txtSumCount.Name = "txtSumCount";
            this.txtSumCount.ReadOnly = true;
            this.txtSumCount.Size = new System.Drawing.Size(221, 22);
            this.txtSumCount.TabIndex = 1;
            this.txtSumCount.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "剩余制证数量";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "当前制证姓名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "本次制证总数";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.txtPrinterStatus);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtUsb);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cmbPrinter);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.rdoUsb);
            this.groupBox3.Controls.Add(this.rdoPrinter);
            this.groupBox3.Location = new System.Drawing.Point(6, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(342, 170);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // txtPrinterStatus
            // 
            this.txtPrinterStatus.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPrinterStatus.ForeColor = System.Drawing.Color.Red;
            this.txtPrinterStatus.Location = new System.Drawing.Point(115, 120);
            this.txtPrinterStatus.Multiline = true;
            this.txtPrinterStatus.Name = "txtPrinterStatus";
            this.txtPrinterStatus.ReadOnly = true;
            this.txtPrinterStatus.Size = new System.Drawing.Size(221, 34);
            this.txtPrinterStatus.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(4, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "当前打印机状态";
            // 
            // txtUsb
            // 
            this.txtUsb.Enabled = false;
            this.txtUsb.Location = new System.Drawing.Point(115, 89);
            this.txtUsb.Name = "txtUsb";
            this.txtUsb.ReadOnly = true;
            this.txtUsb.Size = new System.Drawing.Size(221, 22);
            this.txtUsb.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(55, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "USB连接";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Location = new System.Drawing.Point(115, 55);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(221, 21);
            this.cmbPrinter.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "当前打印机";
            // 
            // rdoUsb
            // 
            this.rdoUsb.AutoSize = true;
            this.rdoUsb.Location = new System.Drawing.Point(128, 21);
            this.rdoUsb.Name = "rdoUsb";
            this.rdoUsb.Size = new System.Drawing.Size(98, 17);
            this.rdoUsb.TabIndex = 1;
            this.rdoUsb.TabStop = true;
            this.rdoUsb.Text = "USB打印支持";
            this.rdoUsb.UseVisualStyleBackColor = true;
            this.rdoUsb.CheckedChanged += new System.EventHandler(this.rdoUsb_CheckedChanged);
            // 
            // rdoPrinter
            // 
            this.rdoPrinter.AutoSize = true;
            this.rdoPrinter.Location = new System.Drawing.Point(6, 21);
            this.rdoPrinter.Name = "rdoPrinter";
            this.rdoPrinter.Size = new System.Drawing.Size(116, 17);
            this.rdoPrinter.TabIndex = 0;
            this.rdoPrinter.TabStop = true;
            this.rdoPrinter.Text = "打印机品牌选择";
            this.rdoPrinter.UseVisualStyleBackColor = true;
            this.rdoPrinter.CheckedChanged += new System.EventHandler(this.rdoPrinter_CheckedChanged);
            // 
            // frmCardPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCardPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "制证";
            this.Load += new System.EventHandler(this.frmCardPrint_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCardInfo)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvCardInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtRemainCount;
        private System.Windows.Forms.TextBox txtCurrentCard;
        private System.Windows.Forms.TextBox txtSumCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtPrinterStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUsb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoUsb;
        private System.Windows.Forms.RadioButton rdoPrinter;
        private System.Windows.Forms.ProgressBar pgbMakeCard;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnBreak;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ListBox lstInfo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIDCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPersonType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPost;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrainUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTestTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScore;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuthority;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCertification;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClassCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTestCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJobType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvaluationType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPersonCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecheckDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpecialityType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOnceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSecondDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValidTimeBegin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValidTimeEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhoto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBoolSelected;
    }
}
