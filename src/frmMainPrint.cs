/*
 * Main window that loads training units, personnel types and classes from the server, fetches card
 * records for a chosen class or ID number, lets the user tick rows, and opens the print form. Load
 * fills the combo boxes. Any later change to year, month, unit or personnel type reloads the class
 * list through initClassList, which does nothing until both year and month have a selection.
 * btnGetData_Click fills the grid and keeps a snapshot in srcList, which in-batch ID searches
 * filter. iCheckData counts ticked rows and decides whether the make-card button is enabled, so
 * each successful path that gives the grid a new list resets it to zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using examPrint.util;
using examPrint.model;
namespace examPrint
{
    public partial class frmMainPrint : Form
    {
        /// <summary>
        /// Number of rows currently ticked in the first grid column. The two grid click handlers
        /// keep it, it is reset to zero whenever the grid gets a new list, and the click handlers
        /// enable btnMakeCard only while it is above zero.
        /// </summary>
        private int iCheckData = 0;
        /// <summary>
        /// Copy of the list last shown by btnGetData_Click after status filtering. In-batch ID
        /// searches filter this list, so it stays null until a fetch succeeds, and searches do not
        /// change it.
        /// </summary>
        private List<cardInfo> srcList = null;
        public frmMainPrint()
        {
            InitializeComponent();
        }

        private void frmMainPrint_Load(object sender, EventArgs e)
        {
            // Order matters here. Unit and personnel type are bound before the year and month
            // boxes have selections, so the initClassList calls they trigger return early; the
            // class list is first fetched once the month box is bound and selected.
            initOrgList();
            initUserTypeList();
            initYear();
            cmbYear.SelectedIndex = 0;
            initCmbMonth();
            btnMakeCard.Enabled = false;
            // Shows the executing assembly's version in the status bar.
            tsslVersion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        /// <summary>
        /// 初始化单位机构信息
        /// </summary>
        private void initOrgList()
        {
            try
            {
                List<orgInfo> infos = new List<orgInfo>();
                string errMsg = string.Empty;
                // On success the units returned for common.userCode are bound, with id as the
                // value and unitName as the display text. On failure the helper's errMsg is shown
                // and the box stays unbound, and initClassList later reports the missing selection
                // through its catch.
                if (serverApiHelper.getOrgInfo(common.userCode, ref errMsg, ref infos))
                {
                    cmbOrg.DataSource = infos;
                    cmbOrg.ValueMember = "id";
                    cmbOrg.DisplayMember = "unitName";
                    cmbOrg.SelectedIndex = 0;
                    initClassList();
                }
                else
                {
                    MessageBox.Show(errMsg, "警告", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("取得培训单位信息异常：" + ex.Message, "错误", MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 初始化人员类别信息
        /// </summary>
        private void initUserTypeList()
        {
            try
            {
                List<userType> infos = new List<userType>();
                string errMsg = string.Empty;
                if (serverApiHelper.getUserTypeList(ref errMsg, ref infos))
                {
                    cmbUserType.ValueMember = "id";
                    cmbUserType.DisplayMember = "name";
                    cmbUserType.DataSource = infos;
                    cmbUserType.SelectedIndex = 0;
                    // The same early return applies here during Load. Later changes to this box
                    // reach initClassList through cmbOrg_SelectedIndexChanged, which the designer
                    // wires to both this box and cmbOrg.
                    initClassList();
                }
                else
                {
                    MessageBox.Show(errMsg, "警告", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("取得人员类别信息异常：" + ex.Message, "错误", MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 初始化培训班信息
        /// </summary>
        private void initClassList()
        {
            try
            {
                List<classInfo> infos = new List<classInfo>();
                string errMsg = string.Empty;
                // Guard for the Load sequence: year and month get their selections last, so calls
                // raised while the other boxes are being bound stop here instead of reading null
                // selections.
                if (cmbYear.SelectedItem == null || cmbMonth.SelectedItem == null)
                {
                    return;
                }
                string currentYear = cmbYear.SelectedItem.ToString();
                // The month value is the listItem id from initCmbMonth: an empty string for 全部, or
                // a two-digit month such as "03". The year is the int added by initYear, converted
                // to text.
                string currentMonth = cmbMonth.SelectedValue.ToString();
                string orgId = cmbOrg.SelectedValue.ToString();
                string userTypeId = cmbUserType.SelectedValue.ToString();
                // 获取培训班信息
                if (serverApiHelper.getClassInfo(currentYear, currentMonth, common.userCode, orgId,userTypeId, ref errMsg, ref infos))
                {
                    // An empty result unbinds the class box so that no class from a previous
                    // filter stays selected; btnGetData_Click then sends an empty class code.
                    if (infos.Count == 0)
                    {
                        cmbClass.DataSource = null;
                    }
                    else
                    {
                        cmbClass.DataSource = infos;
                        cmbClass.ValueMember = "classCode";
                        cmbClass.DisplayMember = "className";
                        if (infos.Count > 0)
                        {
                            cmbClass.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(errMsg, "警告", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("取得培训班信息异常：" + ex.Message, "错误", MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
          
        }
        /// <summary>
        /// 单位机构信息变更产生的活动 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOrg_SelectedIndexChanged(object sender, EventArgs e)
        {            
            // Handles changes in both cmbOrg and cmbUserType; either one reloads the classes with
            // the current year, month, unit and type.
            initClassList();
        }
        /// <summary>
        /// 获取制证数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled during the server call and re-enabled after the
                // try/catch, so it comes back even when an exception message was shown.
                btnGetData.Enabled = false;
                List<cardInfo> infos = new List<cardInfo>();
                string errMsg = string.Empty;
                string classCode = string.Empty;
                // With no class selected, the class code stays empty and is sent that way.
                if (cmbClass.SelectedIndex >= 0)
                {
                    classCode = cmbClass.SelectedValue.ToString();
                }
                // The third argument is the ID-number filter, left empty here; btnSearch_Click
                // makes the opposite call, with the class empty and the ID set.
                if (serverApiHelper.getCardInfo(common.userCode, classCode, "", ref errMsg, ref infos))
                {
                    // 选择"全部"
                    if (rdoStatusAll.Checked)
                    {
                        // 制证数据绑定到表格中
                        dgvCardInfo.DataSource = new BindingList<cardInfo>(infos);
                        txtSearchCnt.Text = infos.Count.ToString();
                    }

                    // 制证状态"已制证"
                    if (rdoStatusSend.Checked)
                    {
                        // The status filter compares the status text exactly. The three status
                        // radio buttons share one group box, so exactly one branch assigns the
                        // data source.
                        List<cardInfo> sendInfos = infos.FindAll(item => item.status == "已制证");
                        dgvCardInfo.DataSource = new BindingList<cardInfo>(sendInfos);
                        txtSearchCnt.Text = sendInfos.Count.ToString();
                    }
                    // 制证状态"未制证"
                    if (rdoStatusNotSend.Checked)
                    {
                        List<cardInfo> notSendInfos = infos.FindAll(item => item.status == "未制证");
                        dgvCardInfo.DataSource = new BindingList<cardInfo>(notSendInfos);
                        txtSearchCnt.Text = notSendInfos.Count.ToString();
                    }
                    // The snapshot is taken from the grid's list, so it holds only the rows that
                    // passed the status filter. Ticks are reset because the rows are new.
                    srcList = ((BindingList<cardInfo>)dgvCardInfo.DataSource).ToList<cardInfo>();
                    iCheckData = 0;
                }
                else
                {
                    MessageBox.Show(errMsg, "警告", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("取得培训班信息异常：" + ex.Message, "错误", MessageBoxButtons.OK,
            MessageBoxIcon.Error);
            }
            btnGetData.Enabled = true;
        }
        /// <summary>
        /// 单击表格事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCardInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int CurrentCol = e.ColumnIndex; // 当前列
            int CurrentRow = e.RowIndex;    // 当前行
            // Only data rows in column 0 toggle. The column is read-only, so the tick is flipped
            // here in code and iCheckData moves by one. Clicks on other cells skip the toggle but
            // still refresh the button state below.
            if (CurrentRow >= 0 && CurrentCol == 0)
            {
                if (dgvCardInfo.Rows[CurrentRow].Cells[CurrentCol].Value.Equals(true))
                {
                    dgvCardInfo.Rows[CurrentRow].Cells[CurrentCol].Value = false;
                    iCheckData--;
                }
                else
                {
                    dgvCardInfo.Rows[CurrentRow].Cells[CurrentCol].Value = true;
                    iCheckData++;
                }
            }
            if (iCheckData > 0)
            {
                btnMakeCard.Enabled = true;
            }
            else
            {
                btnMakeCard.Enabled = false;
            }
        }
        /// <summary>
        /// 表头列点击控制事件   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCardInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int CurrentCol = e.ColumnIndex;                 // 当前列
            // AllowUserToAddRows is false, so Rows.Count is the number of data rows.
            int RowCount = dgvCardInfo.Rows.Count; // 除新行外，所有行数目

            if (CurrentCol != 0)
            {
                return;
            }
            // A click on the column 0 header works as a select-all toggle: if any row is unticked
            // all are ticked, otherwise all are cleared. Example: with 5 rows and 3 ticked, 3 < 5,
            // so all 5 are ticked and the count becomes 5; a second click finds 5 = 5 and clears
            // the count to 0.
            if (iCheckData < RowCount)
            {
                for (int i = 0; i < dgvCardInfo.Rows.Count; i++)
                {
                    dgvCardInfo.Rows[i].Cells[CurrentCol].Value = true;
                }
                iCheckData = dgvCardInfo.Rows.Count;
            }
            else
            {
                for (int i = 0; i < dgvCardInfo.Rows.Count; i++)
                {
                    dgvCardInfo.Rows[i].Cells[CurrentCol].Value = false;
                }
                iCheckData = 0;
            }
            if (iCheckData > 0)
            {
                btnMakeCard.Enabled = true;
            }
            else
            {
                btnMakeCard.Enabled = false;
            }
        }
        /// <summary>
        /// 制证按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeCard_Click(object sender, EventArgs e)
        {
            frmPrint prtPage = new frmPrint();
            // The whole list bound to the grid is handed over, not only the ticked rows; the tick
            // column is bound to each item's boolSelected property.
            BindingList<cardInfo> ptrList = (BindingList<cardInfo>)dgvCardInfo.DataSource;
            prtPage.cardInfos =  ptrList.ToList<cardInfo>();
            // The print form runs modally and is disposed as soon as it closes.
            prtPage.ShowDialog();
            prtPage.Dispose();
        }
        /// <summary>
        /// 按身份证号查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // 检查身份证号输入栏位
            string idNumber = txtIDNum.Text.Trim();
            if (idNumber == string.Empty)
            {
                MessageBox.Show("请输入要查询的身份证号码", "警告", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            // 批次内查询
            if (rdoSub.Checked)
            {
                // An in-batch search needs a prior successful fetch. It filters srcList rather
                // than the grid, so a second search still sees the full fetched batch.
                if (srcList == null || srcList.Count == 0)
                {
                    MessageBox.Show("请先获取培训班数据", "警告", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                // Matches the trimmed ID exactly. txtSearchCnt keeps the fetch's count, and the
                // make-card button is disabled because the ticks are cleared.
                List<cardInfo> infoList = srcList.FindAll(item => item.IDNumber == txtIDNum.Text.Trim());
                dgvCardInfo.DataSource = new BindingList<cardInfo>(infoList);
                iCheckData = 0;
                btnMakeCard.Enabled = false;
            }
            else
            {
                try
                {
                    List<cardInfo> infos = new List<cardInfo>();
                    string errMsg = string.Empty;
                    // Whole-database search with an empty class code and the ID number set. It
                    // replaces the grid but leaves srcList as it was.
                    if (serverApiHelper.getCardInfo(common.userCode, "",idNumber, ref errMsg, ref infos))
                    {
                        dgvCardInfo.DataSource = new BindingList<cardInfo>(infos);
                        txtSearchCnt.Text = infos.Count.ToString();
                        iCheckData = 0;
                    }
                    else
                    {
                        MessageBox.Show(errMsg, "警告", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("取得证书数据信息异常：" + ex.Message, "错误", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                }
            }

        }
        /// <summary>
        /// 初始化年份信息
        /// </summary>
        private void initYear()
        {
            int year = DateTime.Now.Year;
            // Adds five entries as ints: the current year first, then the four years before it.
            for (int i = 0; i < 5; i++)
            {
                cmbYear.Items.Add((year - i));
            }
        }
        /// <summary>
        /// 月份下拉框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            initClassList();
        }
        /// <summary>
        /// 初始化月份
        /// </summary>
        private void initCmbMonth()
        {
            System.Collections.ArrayList arr = new System.Collections.ArrayList();
            arr.Add(new listItem("", "全部"));
            for (int i = 1; i <= 12; i++)
            {
                // D2 pads to two digits, so 3 becomes "03", the form that initClassList sends.
                arr.Add(new listItem(String.Format("{0:D2}", i), String.Format("{0:D2}", i)));
            }
            // The designer pre-filled plain string items. They are cleared before the listItem
            // array is bound, with id as the value and text as the display, so SelectedValue
            // yields the id.
            cmbMonth.Items.Clear();
            cmbMonth.ValueMember = "id";
            cmbMonth.DisplayMember = "text";
            cmbMonth.DataSource = arr;
            // 全部, with its empty id, is the default month.
            cmbMonth.SelectedIndex = 0;
        }

        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A year change reloads the class list with the new year and the other current
            // selections.
            initClassList();
        }
    }
}
