/*
 * Loads one Users row into the inherited new-user form and, through the SAVE_QUERY override, makes
 * the inherited save button update that row instead of inserting one. The constructor looks the
 * row up by username and copies each column into the TextBox of the same name. The username passed
 * in is kept, so the update still finds the row if the Username box is changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace GAMENET3
{
    // همان فرم کاربر جدید، پر شده از سطر کاربر؛ ذخیره سطر را تغییر می دهد
    public class EDIT_USER : NEW_USER
    {
        string username;

        public EDIT_USER(string username)
        {
            this.username = username;
            Text = "ویرایش کاربر";
            DB_CONNECTION dc = new DB_CONNECTION();
            dc.GETDATA("select * from Users where Username='" + AKT.SqlText(username) + "'");
            if (dc.READER1().Read())
            {
                foreach (TextBox box in Controls.OfType<TextBox>())
                {
                    box.Text = dc.READER1()[box.Name].ToString();
                }
                // UType is stored from 1 and the combo counts from 0, so a stored 2 selects the
                // second item.
                UType.SelectedIndex = Convert.ToInt32(dc.READER1()["UType"]) - 1;
            }
            dc.GetCon().Close();
        }

        protected override string SAVE_QUERY()
        {
            // UCodee is set from the Username box, as the insert in the base form does.
            string query = "update Users set UCodee='" + AKT.SqlText(Username.Text) + "',UType='" + (UType.SelectedIndex + 1) + "'";
            foreach (TextBox box in Controls.OfType<TextBox>())
            {
                query += "," + box.Name + "='" + AKT.SqlText(box.Text) + "'";
            }
            // The where clause uses the username the form was opened with, not the edited box.
            return query + " where Username='" + AKT.SqlText(username) + "'";
        }
    }
}
