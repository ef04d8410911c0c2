/*
 * A form for entering a user. Saving builds an insert from every TextBox, each named after a Users
 * column, plus UCodee, UType and RegDate, and then runs it. Subclasses override SAVE_QUERY to
 * change the statement, while save_Click stays the same.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace GAMENET3
{
    public partial class NEW_USER : Form
    {
        public NEW_USER()
        {
            InitializeComponent();
            // An item is always selected, so SelectedIndex + 1 is at least 1 when saved.
            UType.SelectedIndex = 0;
        }

        // نام هر جعبه متن نام ستون آن در جدول Users است
        protected virtual string SAVE_QUERY()
        {
            string names = "UCodee,UType,RegDate";
            // The type is stored as index + 1, so the third item is saved as 3. RegDate takes the
            // current date.
            string values = "'" + AKT.SqlText(Username.Text) + "','" + (UType.SelectedIndex + 1) + "','" + new DATE_TIME().GET_DATE() + "'";
            foreach (TextBox box in Controls.OfType<TextBox>())
            {
                names += "," + box.Name;
                values += ",'" + AKT.SqlText(box.Text) + "'";
            }
            return "insert into Users (" + names + ") values(" + values + ")";
        }

        private void save_Click(object sender, EventArgs e)
        {
            // An empty username only shows a message; the form stays open and nothing is written.
            if (Username.Text == "")
            {
                MessageBox.Show("نام کاربری را وارد کنید");
            }
            else
            {
                DB_CONNECTION dc = new DB_CONNECTION();
                dc.SETDATA(SAVE_QUERY());
                dc.GetCon().Close();
                Close();
            }
        }
    }
}
