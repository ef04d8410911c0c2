/*
 * Windows Forms dialog that lists client computers from the Clients table, one row per client,
 * showing a status text with its icon plus name, MAC and IP columns. On load, the columns are set
 * up once and then the rows are filled. Right-clicking a row selects it, which copies its name
 * into label1. The context menu's delete item then removes clients with that name and reloads the
 * list. Unless ActiveSoftware.Activate1 returns "active", at most three clients are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GAMENET3.Properties;

namespace GAMENET3
{
    public class ComputerList : Form
    {
        private ListView listView1;
        private ImageList imageList1;
        private Label label1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem حذفToolStripMenuItem;
        private Label label2;
        private IContainer components = null;

        /// <summary>
        /// Shared by loading and deleting; ComputerList1 reads rows through READER1 after GETDATA
        /// runs the query.
        /// </summary>
        DB_CONNECTION DB = new DB_CONNECTION();
        public ComputerList() { InitializeComponent(); }
        
        public string SOFTWAREACTIVE_;
        /// <summary>
        /// Adds the four columns, so a second call would duplicate them; it runs only from the Load
        /// handler.
        /// </summary>
        public void ListName()
        {
            listView1.FullRowSelect = true;
            // Sorting applies to the item text, which is the status text in the first column.
            listView1.Sorting = SortOrder.Descending;
            listView1.Columns.Add("#");
            listView1.Columns.Add("نام کامپیوتر");
            listView1.Columns.Add("آدرس مک");
            listView1.Columns.Add("IP");
            listView1.Columns[0].Width = 120;
            listView1.Columns[1].Width = 120;
            listView1.Columns[2].Width = 120;
            listView1.Columns[3].Width = 120;
        }
        public void ComputerList1()
        {
            // Any result other than "active" caps the query at three rows.
            SOFTWAREACTIVE_ = ActiveSoftware.Activate1();
            if (SOFTWAREACTIVE_ == "active")
            {
                DB.GETDATA("select   * from Clients ");
            }
            else
            {
                DB.GETDATA("select top 3 * from Clients ");
            }
            // Clearing both collections keeps image indices aligned with rows: each row adds one
            // image and takes the last index, so the third row gets index 2.
            listView1.Items.Clear();
            imageList1.Images.Clear();
            ListViewItem lst;
            setting_server SS = new setting_server();
            while (DB.READER1().Read())
            {
                string image = "";
                string StatusCom = "";
                // Codes "0" to "6" each pick a status text and an icon file of the same name, e.g.
                // "1" gives 1.png.
                if (DB.READER1()["ComStatuse"].ToString() == "0")
                {
                    image = "0.png";
                    StatusCom = "آماده به کار";
                }

                if (DB.READER1()["ComStatuse"].ToString() == "1")
                {
                    image = "1.png";
                    StatusCom = "در حال استفاده";
                }
                if (DB.READER1()["ComStatuse"].ToString() == "2")
                {
                    image = "2.png";
                    StatusCom = "خاموش";
                }
                if (DB.READER1()["ComStatuse"].ToString() == "3")
                {
                    image = "3.png";
                    StatusCom = "در حال خاموش شدن";
                }
                if (DB.READER1()["ComStatuse"].ToString() == "4")
                {
                    image = "4.png";
                    StatusCom = "در حال ریست شدن";
                }
                if (DB.READER1()["ComStatuse"].ToString() == "5")
                {
                    image = "5.png";
                    StatusCom = "درحال لوگ آف شدن";
                }
                if (DB.READER1()["ComStatuse"].ToString() == "6")
                {
                    image = "6.png";
                    StatusCom = "درحال ورود به ویندوز ";
                }
                 // The file name is a relative path, resolved against the process's current
                 // directory.
                 var newBMP = new Bitmap(image);  
                  imageList1.Images.Add(newBMP);
                lst = listView1.Items.Add(new ListViewItem(StatusCom, imageList1.Images.Count - 1));
                listView1.LargeImageList = imageList1;
                lst.SubItems.Add(DB.READER1()["ComName"].ToString());
                lst.SubItems.Add(DB.READER1()["MacAddress"].ToString());
                lst.SubItems.Add(DB.READER1()["ComIp"].ToString());
            }
        }

        private void ComputerList_Load(object sender, EventArgs e)
        {
            ListName();
            ComputerList1();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes also fire when the selection clears, leaving no item to read.
            if (listView1.SelectedItems.Count != 0)
            {
                ListViewItem lst = listView1.SelectedItems[0];
                label1.Text = lst.SubItems[1].Text;
            }
        }

        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // GetItemAt returns null over empty space, so the menu opens only on a row.
                ListViewItem lst = listView1.GetItemAt(e.X, e.Y);
                if (lst != null)
                {
                    //ناحیه کلیک شده را انتخاب می کند
                    lst.Selected = true;
                    contextMenuStrip1.Show(listView1, e.Location);
                }
            }
        }

        private void حذفToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Single quotes are doubled to keep the name inside the SQL literal; every client with
            // that name is removed, then the list is reloaded.
            DB.SETDATA("delete from Clients where ComName='" + label1.Text.Replace("'", "''") +"'");
            ComputerList1();

        }

        protected override void Dispose(bool disposing)
        {
            // components owns imageList1 and contextMenuStrip1, so both are released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.listView1 = new ListView();
            this.imageList1 = new ImageList(this.components);
            this.label1 = new Label();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.حذفToolStripMenuItem = new ToolStripMenuItem();
            this.label2 = new Label();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Activation = ItemActivation.OneClick;
            this.listView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.listView1.Font = new Font("Tahoma", 8.75F);
            this.listView1.GridLines = true;
            this.listView1.HoverSelection = true;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new Point(5, 36);
            this.listView1.Name = "listView1";
            this.listView1.RightToLeftLayout = true;
            this.listView1.Size = new Size(483, 335);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseClick += new MouseEventHandler(this.listView1_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(42, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(13, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "-";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.حذفToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = RightToLeft.Yes;
            this.contextMenuStrip1.Size = new Size(96, 26);
            // 
            // حذفToolStripMenuItem
            // 
            this.حذفToolStripMenuItem.Image = Resources.delete_xxl;
            this.حذفToolStripMenuItem.Name = "حذفToolStripMenuItem";
            this.حذفToolStripMenuItem.Size = new Size(95, 22);
            this.حذفToolStripMenuItem.Text = "حذف";
            this.حذفToolStripMenuItem.Click += new EventHandler(this.حذفToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new Point(199, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(284, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "برای  حذف روی کامپیوتر مورد نظر کلیک راست کنید";
            // 
            // ComputerList
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LemonChiffon;
            this.ClientSize = new Size(495, 383);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ComputerList";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "لیست کامپیوترها";
            this.Load += new EventHandler(this.ComputerList_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
