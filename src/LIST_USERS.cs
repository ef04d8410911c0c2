/*
 * Shows the user accounts from the Users table, except Username '0', in a sortable ListView and
 * lets the operator open add or edit forms or delete one or all accounts. LIST_USERS1 rebuilds the
 * whole view and is called again after each delete and on refresh. Selecting a row copies its
 * display name into label1 and its username into label2. Every edit and delete path reads the
 * target account from label2, so a row has to be selected first. Deleting an account removes its
 * rows from Users, INTER_EXIT and Customer and its image file under the IMAGE folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace GAMENET3
{
    public partial class LIST_USERS : Form
    {
        /// <summary>
        /// Header that currently carries the sort arrow prefix; null until the first column click,
        /// which tells ListColumnClick there is no old arrow to strip.
        /// </summary>
        ColumnHeader SortingColumn = null;
        public LIST_USERS()
        {
            InitializeComponent();
        }

        public string total_price(string USERNAME)
        {
            // Opens the connection only if it is not already open, because opening an open OleDb
            // connection throws.
            DB_CONNECTION dc = new DB_CONNECTION();
            if (dc.GetCon().State == System.Data.ConnectionState.Open)
            {

            }
            else
            {
                dc.GetCon().Open();
            }
            // OleDb binds "?" placeholders by position, so the "@CUCode" name below is ignored and
            // only the order of parameters matters.
            string query = "select   SUM(Price) AS 'Total' From Customer  where  CUCode=? ";
            OleDbCommand cmds = new OleDbCommand(query, dc.GetCon());
            // A null username is sent as an empty string so the parameter always has a value.
            cmds.Parameters.AddWithValue("@CUCode", (object)USERNAME ?? string.Empty);
            cmds.ExecuteNonQuery();
            // SUM over no matching rows yields DBNull, whose ToString is an empty string, so a
            // user without Customer rows returns "" rather than "0".
            return cmds.ExecuteScalar().ToString();

        }


        /// <summary>
        /// Wipes every account except Username '0' together with the related INTER_EXIT and
        /// Customer rows and every file in the IMAGE folder, once the operator answers Yes.
        /// </summary>
        public void delete_all_users()
        {
            try
            {

                DialogResult dr;
                dr = MessageBox.Show(" آیا مطمئن هستید ؟"+"همه کاربران جذف خواهد شد. ادامه میدهید ؟" , "حذف همه کاربران" + " "+label1.Text, MessageBoxButtons.YesNo);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    DB_CONNECTION dc = new DB_CONNECTION();
                    // Username '0' is kept here and is also filtered out in LIST_USERS1, so that
                    // account is never shown and never bulk-deleted.
                    dc.SETDATA("delete from Users where not ( Username ='0') ");
                    dc.SETDATA("delete from INTER_EXIT");
                    dc.SETDATA("delete from Customer ");
                    // GetFiles throws if the IMAGE folder does not exist; the catch then shows the
                    // error after the rows are already deleted, and the list is not reloaded.
                    string[] fileNames = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory() + "/IMAGE/");
                    foreach (string currentFile in fileNames)
                    {
                        System.IO.File.Delete(currentFile);
                    }
                    LIST_USERS1();
                }



            }
            catch
            {
                MessageBox.Show("خطا در حذف کاربر");
            }

        }

        /// <summary>
        /// Deletes the account whose username is in label2 after a Yes answer; label1 only supplies
        /// the name shown in the dialog title.
        /// </summary>
        public void delete_users()
        {
            try
            {

                DialogResult dr;
                dr = MessageBox.Show("آیا مطمئن هستید", "حذف کاربر" + " " + label1.Text, MessageBoxButtons.YesNo);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    DB_CONNECTION dc = new DB_CONNECTION();
                    // Doubling single quotes keeps a name such as O'Neil inside the SQL string
                    // literal; the raw label2 text is still used for the image file name.
                    string username = label2.Text.Replace("'", "''");
                    dc.SETDATA("delete from Users where Username='" + username + "'");
                    dc.SETDATA("delete from INTER_EXIT where USERNAME='" + username + "'");
                    dc.SETDATA("delete from Customer where CUCode='" + username + "'");

                    LIST_USERS1();
                    // The image is looked up as IMAGE/<username>.jpg under the current directory,
                    // and a missing file is skipped instead of raising an error.
                    if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + "/IMAGE/" + label2.Text + ".jpg"))
                    {
                        System.IO.File.Delete(System.IO.Directory.GetCurrentDirectory() + "/IMAGE/" + label2.Text + ".jpg");
                    }


                }
            }
            catch
            {
                MessageBox.Show("خطا در حذف کاربر");
            }

        }

        /// <summary>
        /// Clears and re-adds all nine columns and all rows on each call, so repeated refreshes do
        /// not pile up columns or duplicate rows.
        /// </summary>
        public void LIST_USERS1()
        {
            try
            {
                listView2.Columns.Clear();
                listView2.Columns.Add("نام کاربر");
                listView2.Columns.Add("موجودی ");
                listView2.Columns.Add("سن");
                listView2.Columns.Add("نام کاربری");
                listView2.Columns.Add("وضعیت کاربر");
                listView2.Columns.Add("تاریخ ثبت نام");
                listView2.Columns.Add("نوع کاربر");
                listView2.Columns.Add("موبایل");
                listView2.Columns.Add("آدرس");
                listView2.FullRowSelect = true;
                // Width indexes 0 to 8 match the nine columns added above in the same order.
                listView2.Columns[0].Width = 120;
                listView2.Columns[1].Width = 80;
                listView2.Columns[2].Width = 40;
                listView2.Columns[3].Width = 80;
                listView2.Columns[4].Width = 80;
                listView2.Columns[5].Width = 70;
                listView2.Columns[6].Width = 100;
                listView2.Columns[7].Width = 100;
                listView2.Columns[8].Width = 240;
                ListViewItem item;


                listView2.Items.Clear();
                DB_CONNECTION dc = new DB_CONNECTION();
                // Rows are read until Read returns false; any exception is swallowed by the empty
                // catch and leaves whatever rows were added so far.
                dc.GETDATA("select * from   Users where not ( Username ='0')  ");
                string type = "";
                while (dc.READER1().Read())
                {
                    // type is reset for each row, so a UType other than "1", "2" or "3" shows an
                    // empty type cell instead of the previous row's label.
                    type = "";
                    if (dc.READER1()["UType"].ToString() == "1")
                    { type = "طلایی"; }
                    if (dc.READER1()["UType"].ToString() == "2")
                    { type = "نقره ای"; }
                    if (dc.READER1()["UType"].ToString() == "3")
                    { type = "برنزی"; }
                    // The item text is name and family joined by a space, and it becomes
                    // SubItems[0], so the sub-items added after it start at index 1.
                    item = listView2.Items.Add(dc.READER1()["UName"].ToString() + " " + dc.READER1()["UFamily"].ToString());
                    item.SubItems.Add(dc.READER1()["UCash"].ToString());
                    item.SubItems.Add(dc.READER1()["UAge"].ToString());
                    // Username lands at SubItems[3] (0 name, 1 cash, 2 age, 3 username), which is
                    // the index listView2_SelectedIndexChanged reads.
                    item.SubItems.Add(dc.READER1()["Username"].ToString());
                    item.SubItems.Add(dc.READER1()["UState"].ToString());
                    item.SubItems.Add(dc.READER1()["RegDate"].ToString());
                    item.SubItems.Add(type);
                    item.SubItems.Add(dc.READER1()["UMobile"].ToString());
                    item.SubItems.Add(dc.READER1()["UAddress"].ToString());


                }
            }
            catch
            {
            }
        }

        private void LIST_USERS_Load(object sender, EventArgs e)
        {
            LIST_USERS1();
        }

        private void LIST_USERS_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // e.Location is relative to the form, so it is converted to screen coordinates
                // before the menu is shown.
                contextMenuStrip2.Show(this.PointToScreen(e.Location));

            }
        }

        private void آیکنکوچکToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView2.View = View.SmallIcon;
        }

        private void آیکنبزرگToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView2.View = View.LargeIcon;
        }

        private void جزئیاتToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView2.View = View.Details;
        }

        private void لیستToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView2.View = View.List;
        }

        private void عنوانToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView2.View = View.Tile;
        }

        private void new_user_Click(object sender, EventArgs e)
        {
            NEW_USER nw = new NEW_USER();
            nw.Show();
        }

        /// <summary>
        /// Passes the username held in label2, which is "-" until a row has been selected.
        /// </summary>
        private void edit_user_Click(object sender, EventArgs e)
        {
            EDIT_USER editu = new EDIT_USER(label2.Text);
            editu.Show();
        }

        /// <summary>
        /// Copies the selected row's display name and username into the labels, which act as the
        /// current selection for all edit and delete actions.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection changes fire with no item selected as well; those events leave the
                // labels and buttons as they were.
                if (listView2.SelectedItems.Count != 0)
                {
                    ListViewItem item = listView2.SelectedItems[0];
                    label1.Text = item.Text;
                    label2.Text = item.SubItems[3].Text;
                    edit_user.Enabled = true;
                    delete_user.Enabled = true;

                }
            }
            catch { }

        }

        private void delete_user_Click(object sender, EventArgs e)
        {
            delete_users();

        }

        private void کاربرجدیدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NEW_USER nw = new NEW_USER();
            nw.Show();
        }

        private void ویرایشکاربرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EDIT_USER editu = new EDIT_USER(label2.Text);
            editu.Show();
        }

        private void حذفکاربرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                DialogResult dr;
                dr = MessageBox.Show("آیا مطمئن هستید", "حذف کاربر" + " " + label1.Text, MessageBoxButtons.YesNo);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    DB_CONNECTION dc = new DB_CONNECTION();
                    dc.SETDATA("delete from Users where Username='" + label2.Text.Replace("'", "''") + "'");
                    dc.SETDATA("delete from INTER_EXIT where USERNAME='" + label2.Text.Replace("'", "''") + "'");
                    dc.SETDATA("delete from Customer where CUCode='" + label2.Text.Replace("'", "''") + "'");
                    if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + "/IMAGE/" + label2.Text + ".jpg"))
                    {
                        System.IO.File.Delete(System.IO.Directory.GetCurrentDirectory() + "/IMAGE/" + label2.Text + ".jpg");
                    }
                    LIST_USERS1();

                }
            }
            catch
            {
                MessageBox.Show("خطا در حذف کاربر");
            }
        }

        private void تازهکردنToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LIST_USERS1();
        }

        private void کاربرجدیدToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            NEW_USER nw = new NEW_USER();
            nw.Show();
        }

        /// <summary>
        /// "-" is the labels' designer text, so it means no row has been selected since the form
        /// opened.
        /// </summary>
        private void ویرایشکاربرToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (label2.Text == "-")
            {
                MessageBox.Show("روی کاربر مورد نظر کلیک کنید ");
            }
            else {
                EDIT_USER editu = new EDIT_USER(label2.Text);
                editu.Show();
           }
        }

        /// <summary>
        /// Uses the same "-" guard as the edit menu item before calling delete_users.
        /// </summary>
        private void حذفکاربرToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (label2.Text == "-")
            { MessageBox.Show("روی کاربر مورد نظر کلیک کنید ");
            }
            
            else {
                delete_users();
            }
            
        }

        /// <summary>
        /// A right-click selects the row under the cursor before the menu opens, so
        /// SelectedIndexChanged updates label2 first; clicks on empty space open no menu.
        /// </summary>
        private void listView2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem item = listView2.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    item.Selected = true;
                    contextMenuStrip2.Show(listView2, e.Location);
                }
            }
        }

        private void تازهکردهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clear removes the columns as well as the items; LIST_USERS1 re-adds them, which also
            // drops any sort arrow from the headers.
            listView2.Clear();
            LIST_USERS1();
        }

        /// <summary>
        /// The sort direction is kept in the header text: "↓ " marks ascending and "↑ " descending.
        /// For example, the first click on the age column shows "↓ " before its title and sorts
        /// ascending, a second click on it sees "↓ ", switches to descending and shows "↑ ", and a
        /// third click goes back to ascending.
        /// </summary>
        private void listView2_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            {
                // Get the new sorting column.
                ColumnHeader new_sorting_column = listView2.Columns[e.Column];

                // Figure out the new sorting order.
                System.Windows.Forms.SortOrder sort_order;
                // When there is an old arrow, Substring(2) strips the two-character prefix from
                // that header before the new one is added.
                if (SortingColumn == null)
                {
                    // New column. Sort ascending.
                    sort_order = SortOrder.Ascending;
                }
                else
                {
                    // See if this is the same column.
                    if (new_sorting_column == SortingColumn)
                    {
                        // Same column. Switch the sort order.
                        if (SortingColumn.Text.StartsWith("↓ "))
                        {
                            sort_order = SortOrder.Descending;
                        }
                        else
                        {
                            sort_order = SortOrder.Ascending;
                        }
                    }
                    else
                    {
                        // New column. Sort ascending.
                        sort_order = SortOrder.Ascending;
                    }

                    // Remove the old sort indicator.
                    SortingColumn.Text = SortingColumn.Text.Substring(2);
                }

                // Display the new sort order.
                SortingColumn = new_sorting_column;
                // The new prefix is always two characters, an arrow and a space, which keeps the
                // Substring(2) strip above in step.
                if (sort_order == SortOrder.Ascending)
                {
                    SortingColumn.Text = "↓ " + SortingColumn.Text;
                }
                else
                {
                    SortingColumn.Text = "↑ " + SortingColumn.Text;
                }

                // Create a comparer.
                listView2.ListViewItemSorter =
                    new ListViewComparer(e.Column, sort_order);

                // Sort.
                listView2.Sort();
            }
        }

        /// <summary>
        /// Runs the confirmation and bulk delete in delete_all_users.
        /// </summary>
        private void delete_all_user_Click(object sender, EventArgs e)
        {
            delete_all_users();
        }
    }
}
