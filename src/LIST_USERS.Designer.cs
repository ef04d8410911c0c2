namespace GAMENET3
{
    partial class LIST_USERS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            new_user = new System.Windows.Forms.Button();
            edit_user = new System.Windows.Forms.Button();
            delete_user = new System.Windows.Forms.Button();
            listView2 = new System.Windows.Forms.ListView();
            contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(components);
            تازهکردهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            نمایشToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            آیکنکوچکToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            آیکنبزرگToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            جزئیاتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            لیستToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            عنوانToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            کاربرجدیدToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ویرایشکاربرToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            حذفکاربرToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            delete_all_user = new System.Windows.Forms.Button();
            contextMenuStrip2.SuspendLayout();
            SuspendLayout();
            // 
            // new_user
            // 
            new_user.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            new_user.BackgroundImage = GAMENET3.Properties.Resources.add_new_plus_user_icon__icon_search_engine_32;
            new_user.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            new_user.Location = new System.Drawing.Point(710, 9);
            new_user.Name = "new_user";
            new_user.Size = new System.Drawing.Size(50, 50);
            new_user.TabIndex = 0;
            new_user.Text = " ";
            new_user.UseVisualStyleBackColor = true;
            new_user.Click += new_user_Click;
            // 
            // edit_user
            // 
            edit_user.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            edit_user.BackgroundImage = GAMENET3.Properties.Resources.Edit_Male_User_icon;
            edit_user.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            edit_user.Enabled = false;
            edit_user.Location = new System.Drawing.Point(657, 9);
            edit_user.Name = "edit_user";
            edit_user.Size = new System.Drawing.Size(50, 50);
            edit_user.TabIndex = 1;
            edit_user.Text = " ";
            edit_user.UseVisualStyleBackColor = true;
            edit_user.Click += edit_user_Click;
            // 
            // delete_user
            // 
            delete_user.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            delete_user.BackgroundImage = GAMENET3.Properties.Resources.remove_male_user_256;
            delete_user.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            delete_user.Enabled = false;
            delete_user.Location = new System.Drawing.Point(601, 9);
            delete_user.Name = "delete_user";
            delete_user.Size = new System.Drawing.Size(50, 50);
            delete_user.TabIndex = 2;
            delete_user.Text = " ";
            delete_user.UseVisualStyleBackColor = true;
            delete_user.Click += delete_user_Click;
            // 
            // listView2
            // 
            listView2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            listView2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            listView2.GridLines = true;
            listView2.Location = new System.Drawing.Point(3, 68);
            listView2.Name = "listView2";
            listView2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            listView2.RightToLeftLayout = true;
            listView2.Size = new System.Drawing.Size(757, 361);
            listView2.TabIndex = 3;
            listView2.UseCompatibleStateImageBehavior = false;
            listView2.View = System.Windows.Forms.View.Details;
            listView2.ColumnClick += listView2_ColumnClick;
            listView2.SelectedIndexChanged += listView2_SelectedIndexChanged;
            listView2.MouseClick += listView2_MouseClick;
            // 
            // contextMenuStrip2
            // 
            contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { تازهکردهToolStripMenuItem, نمایشToolStripMenuItem, کاربرجدیدToolStripMenuItem1, ویرایشکاربرToolStripMenuItem1, حذفکاربرToolStripMenuItem2 });
            contextMenuStrip2.Name = "contextMenuStrip2";
            contextMenuStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            contextMenuStrip2.Size = new System.Drawing.Size(135, 114);
            // 
            // تازهکردهToolStripMenuItem
            // 
            تازهکردهToolStripMenuItem.Name = "تازهکردهToolStripMenuItem";
            تازهکردهToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            تازهکردهToolStripMenuItem.Text = "تازه کردن";
            تازهکردهToolStripMenuItem.Click += تازهکردهToolStripMenuItem_Click;
            // 
            // نمایشToolStripMenuItem
            // 
            نمایشToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { آیکنکوچکToolStripMenuItem, آیکنبزرگToolStripMenuItem, جزئیاتToolStripMenuItem, لیستToolStripMenuItem, عنوانToolStripMenuItem });
            نمایشToolStripMenuItem.Name = "نمایشToolStripMenuItem";
            نمایشToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            نمایشToolStripMenuItem.Text = "نمایش ";
            // 
            // آیکنکوچکToolStripMenuItem
            // 
            آیکنکوچکToolStripMenuItem.Name = "آیکنکوچکToolStripMenuItem";
            آیکنکوچکToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            آیکنکوچکToolStripMenuItem.Text = "آیکن کوچک";
            آیکنکوچکToolStripMenuItem.Click += آیکنکوچکToolStripMenuItem_Click;
            // 
            // آیکنبزرگToolStripMenuItem
            // 
            آیکنبزرگToolStripMenuItem.Name = "آیکنبزرگToolStripMenuItem";
            آیکنبزرگToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            آیکنبزرگToolStripMenuItem.Text = "آیکن بزرگ";
            آیکنبزرگToolStripMenuItem.Click += آیکنبزرگToolStripMenuItem_Click;
            // 
            // جزئیاتToolStripMenuItem
            // 
            جزئیاتToolStripMenuItem.Name = "جزئیاتToolStripMenuItem";
            جزئیاتToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            جزئیاتToolStripMenuItem.Text = "جزئیات";
            جزئیاتToolStripMenuItem.Click += جزئیاتToolStripMenuItem_Click;
            // 
            // لیستToolStripMenuItem
            // 
            لیستToolStripMenuItem.Name = "لیستToolStripMenuItem";
            لیستToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            لیستToolStripMenuItem.Text = "لیست";
            لیستToolStripMenuItem.Click += لیستToolStripMenuItem_Click;
            // 
            // عنوانToolStripMenuItem
            // 
            عنوانToolStripMenuItem.Name = "عنوانToolStripMenuItem";
            عنوانToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            عنوانToolStripMenuItem.Text = "عنوان";
            عنوانToolStripMenuItem.Click += عنوانToolStripMenuItem_Click;
            // 
            // کاربرجدیدToolStripMenuItem1
            // 
            کاربرجدیدToolStripMenuItem1.Image = GAMENET3.Properties.Resources.add_new_plus_user_icon__icon_search_engine_32;
            کاربرجدیدToolStripMenuItem1.Name = "کاربرجدیدToolStripMenuItem1";
            کاربرجدیدToolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
            کاربرجدیدToolStripMenuItem1.Text = "کاربر جدید";
            کاربرجدیدToolStripMenuItem1.Click += کاربرجدیدToolStripMenuItem1_Click;
            // 
            // ویرایشکاربرToolStripMenuItem1
            // 
            ویرایشکاربرToolStripMenuItem1.Image = GAMENET3.Properties.Resources.Edit_Male_User_icon;
            ویرایشکاربرToolStripMenuItem1.Name = "ویرایشکاربرToolStripMenuItem1";
            ویرایشکاربرToolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
            ویرایشکاربرToolStripMenuItem1.Text = "ویرایش کاربر";
            ویرایشکاربرToolStripMenuItem1.Click += ویرایشکاربرToolStripMenuItem1_Click;
            // 
            // حذفکاربرToolStripMenuItem2
            // 
            حذفکاربرToolStripMenuItem2.Image = GAMENET3.Properties.Resources.remove_male_user_256;
            حذفکاربرToolStripMenuItem2.Name = "حذفکاربرToolStripMenuItem2";
            حذفکاربرToolStripMenuItem2.Size = new System.Drawing.Size(134, 22);
            حذفکاربرToolStripMenuItem2.Text = "حذف کاربر";
            حذفکاربرToolStripMenuItem2.Click += حذفکاربرToolStripMenuItem2_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(60, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(13, 16);
            label1.TabIndex = 4;
            label1.Text = "-";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(13, 16);
            label2.TabIndex = 5;
            label2.Text = "-";
            // 
            // delete_all_user
            // 
            delete_all_user.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            delete_all_user.BackgroundImage = GAMENET3.Properties.Resources.bulk_delete_user_png_image_1845;
            delete_all_user.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            delete_all_user.Location = new System.Drawing.Point(545, 10);
            delete_all_user.Name = "delete_all_user";
            delete_all_user.Size = new System.Drawing.Size(50, 50);
            delete_all_user.TabIndex = 6;
            delete_all_user.Text = " ";
            delete_all_user.UseVisualStyleBackColor = true;
            delete_all_user.Click += delete_all_user_Click;
            // 
            // LIST_USERS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.LemonChiffon;
            ClientSize = new System.Drawing.Size(761, 434);
            Controls.Add(delete_all_user);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(listView2);
            Controls.Add(delete_user);
            Controls.Add(edit_user);
            Controls.Add(new_user);
            Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "LIST_USERS";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "لیست مشتریان";
            Load += LIST_USERS_Load;
            MouseClick += LIST_USERS_MouseClick;
            contextMenuStrip2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button new_user;
        private System.Windows.Forms.Button edit_user;
        private System.Windows.Forms.Button delete_user;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem نمایشToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem آیکنکوچکToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem آیکنبزرگToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem جزئیاتToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem لیستToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem عنوانToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem تازهکردهToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem کاربرجدیدToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ویرایشکاربرToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem حذفکاربرToolStripMenuItem2;
        private System.Windows.Forms.Button delete_all_user;
    }
}
