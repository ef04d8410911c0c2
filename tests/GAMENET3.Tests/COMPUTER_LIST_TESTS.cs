/*
 * Tests the ComputerList form against the running program. Computers are created through server
 * messages, as client machines would send them. The tests then check the listed rows and the
 * delete menu.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static GAMENET3.Tests.PROGRAM;

namespace GAMENET3.Tests
{
    [Collection("PROGRAM")]
    public class COMPUTER_LIST_TESTS
    {
        /// <summary>
        /// Empties Clients and sends four messages. A and D connect, B connects and then user CL
        /// logs in on it, and C sends Exit. This gives the list three different statuses to show.
        /// </summary>
        static ComputerList OPEN_WITH_FOUR_COMPUTERS()
        {
            SQL("delete from Clients");
            USER("CL", "p", 1000, 1);
            SEND("connect,A,127.0.0.31,MA");
            SEND("connect,B,127.0.0.32,MB");
            SEND("Loggin,CL,p,B");
            SEND("Exit,C,127.0.0.33");
            SEND("connect,D,127.0.0.34,MD");
            ComputerList form = new ComputerList();
            form.Show();
            return form;
        }

        /// <summary>
        /// Each row is joined with commas and the rows are sorted, so comparisons do not depend on
        /// display order.
        /// </summary>
        static string[] ROWS(ComputerList form)
        {
            return FIELD<ListView>(form, "listView1").Items.Cast<ListViewItem>()
                .Select(item => string.Join(",", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text)))
                .OrderBy(row => row).ToArray();
        }

        [Fact]
        public void Without_an_activation_code_the_first_three_computers_are_listed()
        {
            using (ComputerList form = OPEN_WITH_FOUR_COMPUTERS())
            {
                // Checks that no activation code is set before expecting only A, B and C, with D
                // left out.
                Assert.Equal("deactive", ActiveSoftware.Activate1());
                Assert.Equal(new[] { "آماده به کار,A,MA,127.0.0.31", "خاموش,C,,127.0.0.33", "در حال استفاده,B,MB,127.0.0.32" }.OrderBy(row => row), ROWS(form));
            }
        }

        [Fact]
        public void Delete_removes_the_clicked_computer()
        {
            using (ComputerList form = OPEN_WITH_FOUR_COMPUTERS())
            {
                // Selecting B must put its name in label1 before delete is clicked. Afterwards the
                // Clients row for B is gone, and D, which was hidden before, now fills the third
                // place.
                FIELD<ListView>(form, "listView1").Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == "B").Selected = true;
                Assert.Equal("B", FIELD<Label>(form, "label1").Text);
                FIELD<ToolStripMenuItem>(form, "حذفToolStripMenuItem").PerformClick();
                Assert.Null(VALUE("select ComName as v from Clients where ComName='B'"));
                Assert.Equal(new[] { "A", "C", "D" }, ROWS(form).Select(row => row.Split(',')[1]).OrderBy(name => name));
            }
        }
    }
}
