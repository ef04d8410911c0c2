/*
 * Tests the LIST_USERS form and the NEW_USER and EDIT_USER forms it opens. Every test starts from
 * OPEN. OPEN clears the tables except the user '0' and adds three users. Each user gets one
 * INTER_EXIT row, one Customer charge of 100 and an empty photo. Controls are reached by name
 * through Controls.Find or reflection. A message box is answered by ANSWER, which must be armed
 * before the click that shows the box.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static GAMENET3.Tests.PROGRAM;

namespace GAMENET3.Tests
{
    [Collection("PROGRAM")]
    public class LIST_USERS_TESTS
    {
        // Three users beside the reserved one, each with an entry, a charge and a photo.
        static LIST_USERS OPEN()
        {
            // User '0' is kept. The tests expect it missing from the list and still present after
            // delete-all.
            SQL("delete from Users where not ( Username ='0'); delete from INTER_EXIT; delete from Customer");
            // The cash values 900, 15000 and 2000 sort differently as text than as numbers, which
            // the sort test relies on.
            USER("U1", "p", 900, 1);
            USER("U2", "p", 15000, 2);
            USER("U3", "p", 2000, 3);
            Directory.CreateDirectory("IMAGE");
            foreach (string username in new[] { "U1", "U2", "U3" })
            {
                SQL("insert into INTER_EXIT (USERNAME) values('" + username + "')");
                SQL("insert into Customer (CUCode,Price) values('" + username + "',100)");
                // The empty file is enough for the delete tests, which check only whether it
                // exists.
                File.WriteAllText("IMAGE/" + username + ".jpg", "");
            }
            LIST_USERS form = new LIST_USERS();
            form.Show();
            return form;
        }

        static ListView LIST(LIST_USERS form)
        {
            return FIELD<ListView>(form, "listView2");
        }

        static string[] COLUMN(LIST_USERS form, int column)
        {
            return LIST(form).Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        static void CHOOSE(LIST_USERS form, string username)
        {
            // Column 3 holds the username.
            LIST(form).Items.Cast<ListViewItem>().Single(item => item.SubItems[3].Text == username).Selected = true;
        }

        static void CLICK(Form form, string name)
        {
            // Menu items are not controls, so when Find returns nothing the private field of that
            // name is used. PerformClick is called through reflection because Button and
            // ToolStripMenuItem each declare their own.
            object clicked = form.Controls.Find(name, true).FirstOrDefault() ?? FIELD<object>(form, name);
            clicked.GetType().GetMethod("PerformClick").Invoke(clicked, null);
        }

        static int COUNT(string table, string where)
        {
            // The count is aliased v because VALUE reads that column.
            return int.Parse(VALUE("select count(*) as v from " + table + " where " + where));
        }

        [Fact]
        public void The_list_shows_every_user_but_the_reserved_one()
        {
            using (LIST_USERS form = OPEN())
            {
                Assert.Equal(new[] { "U1", "U2", "U3" }, COLUMN(form, 3));
                // The row for U2 shows name and family joined by a space ("NU2 F"), then cash,
                // age, username, state, date, type text, mobile and address.
                Assert.Equal("NU2 F,15000,20,U2,فعال,1403/01/01,نقره ای,0912,تهران",
                    string.Join(",", LIST(form).Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text)));
                // Stored types 1, 2 and 3 appear as the three combo item texts, in order.
                Assert.Equal(new[] { "طلایی", "نقره ای", "برنزی" }, COLUMN(form, 6));
            }
        }

        [Fact]
        public void A_header_click_sorts_numbers_by_value_and_a_second_reverses()
        {
            using (LIST_USERS form = OPEN())
            {
                // OnColumnClick is protected; invoking it raises ColumnClick as a header click
                // would.
                MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                columnClick.Invoke(LIST(form), new object[] { new ColumnClickEventArgs(1) });
                // Numbers sort by value: 900, 2000, 15000, not the text order 15000, 2000, 900.
                // The header gets a down arrow.
                Assert.Equal(new[] { "900", "2000", "15000" }, COLUMN(form, 1));
                Assert.Equal("↓ موجودی ", LIST(form).Columns[1].Text);
                // A second click on the same column reverses the order and flips the arrow.
                columnClick.Invoke(LIST(form), new object[] { new ColumnClickEventArgs(1) });
                Assert.Equal(new[] { "15000", "2000", "900" }, COLUMN(form, 1));
                Assert.Equal("↑ موجودی ", LIST(form).Columns[1].Text);
                // Type texts are not numbers, so they sort as strings.
                columnClick.Invoke(LIST(form), new object[] { new ColumnClickEventArgs(6) });
                Assert.Equal(new[] { "برنزی", "طلایی", "نقره ای" }, COLUMN(form, 6));
                // After a refresh the order is not checked, only that all three users are still
                // there.
                CLICK(form, "تازهکردهToolStripMenuItem");
                Assert.Equal(new[] { "U1", "U2", "U3" }, COLUMN(form, 3).OrderBy(username => username));
            }
        }

        [Fact]
        public void The_view_menu_switches_the_five_views()
        {
            using (LIST_USERS form = OPEN())
            {
                CLICK(form, "آیکنکوچکToolStripMenuItem");
                Assert.Equal(View.SmallIcon, LIST(form).View);
                CLICK(form, "آیکنبزرگToolStripMenuItem");
                Assert.Equal(View.LargeIcon, LIST(form).View);
                CLICK(form, "لیستToolStripMenuItem");
                Assert.Equal(View.List, LIST(form).View);
                CLICK(form, "عنوانToolStripMenuItem");
                Assert.Equal(View.Tile, LIST(form).View);
                CLICK(form, "جزئیاتToolStripMenuItem");
                Assert.Equal(View.Details, LIST(form).View);
            }
        }

        [Fact]
        public void Refresh_reloads_the_list()
        {
            using (LIST_USERS form = OPEN())
            {
                // A user added after the form opened appears only once the list is refreshed.
                USER("U4", "p", 100, 1);
                CLICK(form, "تازهکردهToolStripMenuItem");
                Assert.Equal(new[] { "U1", "U2", "U3", "U4" }, COLUMN(form, 3));
            }
        }

        [Fact]
        public void NEW_USER_saves_a_user_who_then_logs_in_and_refuses_an_empty_username()
        {
            using (LIST_USERS form = OPEN())
            {
                CLICK(form, "new_user");
                // Last picks the form just opened by the click.
                NEW_USER nw = Application.OpenForms.OfType<NEW_USER>().Last();
                nw.Controls.Find("UName", false)[0].Text = "علی";
                nw.Controls.Find("Username", false)[0].Text = "ali";
                nw.Controls.Find("pass", false)[0].Text = "123";
                nw.Controls.Find("UCash", false)[0].Text = "4000";
                ((ComboBox)nw.Controls.Find("UType", false)[0]).SelectedIndex = 2;
                CLICK(nw, "save");
                Assert.True(nw.IsDisposed);
                // The login reply carries the saved name, username, today's registration date, the
                // cash and the type 3.
                Assert.Equal("علی,,ali," + new DATE_TIME().GET_DATE() + ",4000,60,3,4000,0,", SEND("Loggin,ali,123,PC"));

                CLICK(form, "کاربرجدیدToolStripMenuItem1");
                using (NEW_USER empty = Application.OpenForms.OfType<NEW_USER>().Last())
                {
                    // MessageBox.Show blocks the click, so the answer has to be armed first.
                    var refused = ANSWER("OK");
                    CLICK(empty, "save");
                    Assert.True(refused.Value);
                    // Five users means the reserved one, U1 to U3 and ali, so the empty username
                    // added nothing.
                    Assert.Equal(5, COUNT("Users", "1=1"));
                }
            }
        }

        [Fact]
        public void EDIT_USER_shows_the_chosen_user_and_saves_the_change()
        {
            using (LIST_USERS form = OPEN())
            {
                CHOOSE(form, "U2");
                CLICK(form, "ویرایشکاربرToolStripMenuItem1");
                // Single also checks that exactly one edit form opened, for the chosen user.
                EDIT_USER editu = Application.OpenForms.OfType<EDIT_USER>().Single();
                Assert.Equal("NU2", editu.Controls.Find("UName", false)[0].Text);
                Assert.Equal("15000", editu.Controls.Find("UCash", false)[0].Text);
                editu.Controls.Find("UMobile", false)[0].Text = "0935";
                CLICK(editu, "save");
                CLICK(form, "تازهکردهToolStripMenuItem");
                // Only U2's mobile changed, and its UType is still 2 after the save.
                Assert.Equal(new[] { "0912", "0935", "0912" }, COLUMN(form, 7));
                Assert.Equal("2", VALUE("select UType as v from Users where Username='U2'"));
            }
        }

        [Fact]
        public void With_no_user_chosen_edit_and_delete_say_so()
        {
            using (LIST_USERS form = OPEN())
            {
                // With nothing selected, edit and delete each show a message. No edit form opens
                // and all four users remain.
                var said = ANSWER("OK");
                CLICK(form, "ویرایشکاربرToolStripMenuItem1");
                Assert.True(said.Value);
                Assert.Empty(Application.OpenForms.OfType<EDIT_USER>());
                said = ANSWER("OK");
                CLICK(form, "حذفکاربرToolStripMenuItem2");
                Assert.True(said.Value);
                Assert.Equal(4, COUNT("Users", "1=1"));
            }
        }

        [Fact]
        public void Delete_removes_the_user_with_their_rows_and_photo()
        {
            using (LIST_USERS form = OPEN())
            {
                CHOOSE(form, "U1");
                // Confirms the deletion question the next click asks.
                ANSWER("Yes");
                CLICK(form, "delete_user");
                Assert.Equal(new[] { "U2", "U3" }, COLUMN(form, 3));
                // U1's rows in Users, INTER_EXIT and Customer are all gone, while U2's charge and
                // photo remain.
                Assert.Equal(0, COUNT("Users", "Username='U1'") + COUNT("INTER_EXIT", "USERNAME='U1'") + COUNT("Customer", "CUCode='U1'"));
                Assert.Equal(1, COUNT("Customer", "CUCode='U2'"));
                Assert.False(File.Exists("IMAGE/U1.jpg"));
                Assert.True(File.Exists("IMAGE/U2.jpg"));
            }
        }

        [Fact]
        public void Delete_all_keeps_only_the_reserved_user()
        {
            using (LIST_USERS form = OPEN())
            {
                ANSWER("Yes");
                CLICK(form, "delete_all_user");
                Assert.Empty(COLUMN(form, 3));
                Assert.Equal("0", VALUE("select Username as v from Users"));
                Assert.Equal(0, COUNT("Users", "not ( Username ='0')") + COUNT("INTER_EXIT", "1=1") + COUNT("Customer", "1=1"));
                Assert.Empty(Directory.GetFiles("IMAGE"));
            }
        }

        [Fact]
        public void total_price_sums_the_charges_of_the_user()
        {
            using (LIST_USERS form = OPEN())
            {
                // Two cards with prices 1000 and 2500 are added for the charges below.
                SQL("insert into CardSharj (code,price,status) values('T1',1000,'1'),('T2',2500,'2')");
                SEND("Sharje,U3,T1,2000");
                SEND("Sharje,U3,T2,3000");
                // 3600 is 100 + 1000 + 2500: the seeded charge plus the card prices, not the last
                // numbers in the messages. U2 keeps only its seeded 100.
                Assert.Equal("3600", form.total_price("U3"));
                Assert.Equal("100", form.total_price("U2"));
            }
        }
    }
}
