/*
 * Drives the main print window through its private handlers and designer controls, which
 * FormHelper reaches by reflection, and checks the results against the data the server returns
 * after an admin login. Each test builds and shows a new form, and showing it must raise no
 * message box. Select and Click wrap every action in MessageOf, so an unexpected message box fails
 * the test instead of blocking it. The expected values come from the server's fixed data set:
 * classes PX01 to PX05, and nine cards in the first class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using examPrint.model;
using Xunit;

namespace examPrint.Tests
{
    /// <summary>The main window's jobs, through its own handlers, on the server stand-in's data.</summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so no grid or selection state carries over
        /// from one test to the next.
        /// </summary>
        private readonly frmMainPrint form;

        public MainWindowTests()
        {
            FormHelper.LoginAsAdmin();
            form = new frmMainPrint();
            // Show runs the form's load inside MessageOf, so a failing load that shows a modal box
            // is read and closed instead of hanging the test.
            Assert.Null(FormHelper.MessageOf(form.Show));
        }

        public void Dispose()
        {
            // Disposing the form closes the window, but the login that the constructor stored in
            // common remains set for the next test.
            form.Dispose();
        }

        private T Get<T>(string name)
        {
            return FormHelper.Field<T>(form, name);
        }

        private string[] ClassCodes()
        {
            // The class combo is bound to a List<classInfo>; before any binding DataSource is
            // null, and this returns an empty array instead of throwing.
            List<classInfo> classes = (List<classInfo>)Get<ComboBox>("cmbClass").DataSource;
            return classes == null ? new string[0] : classes.Select(c => c.classCode).ToArray();
        }

        private List<cardInfo> Grid()
        {
            // ToList copies the rows into a new list, but the items are the same cardInfo objects,
            // so changes the handlers make, such as boolSelected, are visible.
            return ((BindingList<cardInfo>)Get<DataGridView>("dgvCardInfo").DataSource).ToList();
        }

        /// <summary>Picks a list entry, which is to show no message box.</summary>
        private void Select(string comboBox, int index)
        {
            // Setting SelectedIndex raises the combo's change event synchronously, so any reload
            // it triggers has finished before MessageOf returns.
            Assert.Null(FormHelper.MessageOf(() => Get<ComboBox>(comboBox).SelectedIndex = index));
        }

        /// <summary>Runs a handler that is to show no message box.</summary>
        private void Click(string handler)
        {
            // The handler is invoked with a null sender and empty event args, the same way a
            // button click would reach it.
            Assert.Null(FormHelper.MessageOf(() => FormHelper.Handle(form, handler, EventArgs.Empty)));
        }

        [Fact]
        public void OnOpenTheListsHoldThisYearsClassesOfAllMonths()
        {
            // The fixed data gives two centres and six user types; the year list holds this year
            // and the four years before it, compared as boxed ints.
            Assert.Equal(2, Get<ComboBox>("cmbOrg").Items.Count);
            Assert.Equal(6, Get<ComboBox>("cmbUserType").Items.Count);
            int year = DateTime.Now.Year;
            Assert.Equal(new object[] { year, year - 1, year - 2, year - 3, year - 4 }, Get<ComboBox>("cmbYear").Items.Cast<object>());
            // There are thirteen entries: index 0 is the default that lists classes of every
            // month, and the next test returns to it to undo a month filter.
            Assert.Equal(13, Get<ComboBox>("cmbMonth").Items.Count);
            Assert.Equal(new[] { "PX01", "PX03" }, ClassCodes());
        }

        [Fact]
        public void ChangingMonthCentreYearOrTypeReloadsTheClasses()
        {
            // Each filter is set back to its default before the next one changes, so only one
            // filter differs at a time: month index 9 gives PX03, the second centre gives PX04,
            // last year gives PX05, and user type 2 gives PX02.
            Select("cmbMonth", 9);
            Assert.Equal(new[] { "PX03" }, ClassCodes());
            Select("cmbMonth", 0);
            Select("cmbOrg", 1);
            Assert.Equal(new[] { "PX04" }, ClassCodes());
            Select("cmbOrg", 0);
            Select("cmbYear", 1);
            Assert.Equal(new[] { "PX05" }, ClassCodes());
            Select("cmbYear", 0);
            Select("cmbUserType", 2);
            Assert.Equal(new[] { "PX02" }, ClassCodes());
        }

        [Fact]
        public void GetCardDataFillsTheGridFilteredByStatus()
        {
            // With the default status choice, the fetch lists all nine cards of the first class,
            // and the count box shows the same number.
            Click("btnGetData_Click");
            List<cardInfo> all = Grid();
            Assert.Equal(9, all.Count);
            Assert.Equal("9", Get<TextBox>("txtSearchCnt").Text);

            Get<RadioButton>("rdoStatusSend").Checked = true;
            Click("btnGetData_Click");
            List<cardInfo> issued = Grid();
            Assert.All(issued, c => Assert.Equal("已制证", c.status));
            Assert.Contains(issued, c => c.name == "郑十一");

            Get<RadioButton>("rdoStatusNotSend").Checked = true;
            Click("btnGetData_Click");
            Assert.All(Grid(), c => Assert.Equal("未制证", c.status));
            // The two status filters split the full list between them: the issued and not-issued
            // counts add up to nine, and the count box follows the latest fetch.
            Assert.Equal(all.Count, issued.Count + Grid().Count);
            Assert.Equal(Grid().Count.ToString(), Get<TextBox>("txtSearchCnt").Text);
        }

        [Fact]
        public void IdSearchWithinTheBatchAndInTheWholeDatabase()
        {
            Click("btnGetData_Click");
            // In the default mode the search looks only at the rows already fetched; this ID
            // number matches 王五 alone.
            Get<TextBox>("txtIDNum").Text = "110101198803033456";
            Click("btnSearch_Click");
            Assert.Equal(new[] { "王五" }, Grid().Select(c => c.name));
            Get<TextBox>("txtIDNum").Text = "110101199102022345";
            Click("btnSearch_Click");
            Assert.Equal(new[] { "PX01" }, Grid().Select(c => c.classCode));

            // With rdoAll checked, the same ID number is found in both PX01 and PX03, and the
            // count box shows 2 instead of the batch's 1.
            Get<RadioButton>("rdoAll").Checked = true;
            Click("btnSearch_Click");
            Assert.Equal(new[] { "PX01", "PX03" }, Grid().Select(c => c.classCode));
            Assert.Equal("2", Get<TextBox>("txtSearchCnt").Text);
        }

        [Fact]
        public void IdSearchWarnsOnAnEmptyFieldOrAnEmptyGrid()
        {
            // When the ID box is empty, the empty-field warning appears first; the texts are
            // compared exactly.
            Assert.Equal("请输入要查询的身份证号码", FormHelper.MessageOf(() => FormHelper.Handle(form, "btnSearch_Click", EventArgs.Empty)));
            Get<TextBox>("txtIDNum").Text = "110101199102022345";
            // With a number entered but no class fetched, the search asks the user to fetch the
            // class data first.
            Assert.Equal("请先获取培训班数据", FormHelper.MessageOf(() => FormHelper.Handle(form, "btnSearch_Click", EventArgs.Empty)));
        }

        [Fact]
        public void ClickingTheCheckCellOrTheHeaderTicksAndEnablesMakeCard()
        {
            Click("btnGetData_Click");
            Button makeCard = Get<Button>("btnMakeCard");
            // A left click at (5,5) inside the cell; column 0 is the check column.
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

            // Row 1 of column 0 ticks the second card, 李四; a second click clears the tick, and
            // btnMakeCard is enabled only while some card is ticked.
            FormHelper.Handle(form, "dgvCardInfo_CellMouseClick", new DataGridViewCellMouseEventArgs(0, 1, 5, 5, left));
            Assert.Equal(new[] { "李四" }, Grid().Where(c => c.boolSelected).Select(c => c.name));
            Assert.True(makeCard.Enabled);
            FormHelper.Handle(form, "dgvCardInfo_CellMouseClick", new DataGridViewCellMouseEventArgs(0, 1, 5, 5, left));
            Assert.DoesNotContain(Grid(), c => c.boolSelected);
            Assert.False(makeCard.Enabled);

            // Row -1 is the header: a click on column 0's header ticks every row, and a second
            // click clears every row.
            FormHelper.Handle(form, "dgvCardInfo_ColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 5, 5, left));
            Assert.All(Grid(), c => Assert.True(c.boolSelected));
            Assert.True(makeCard.Enabled);
            FormHelper.Handle(form, "dgvCardInfo_ColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 5, 5, left));
            Assert.DoesNotContain(Grid(), c => c.boolSelected);
            Assert.False(makeCard.Enabled);

            // A header click on column 1 ticks nothing, so btnMakeCard stays disabled; afterwards
            // 张三 is in the first row.
            FormHelper.Handle(form, "dgvCardInfo_ColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(1, -1, 5, 5, left));
            Assert.Equal("张三", Grid()[0].name);
            Assert.DoesNotContain(Grid(), c => c.boolSelected);
            Assert.False(makeCard.Enabled);
        }
    }
}
