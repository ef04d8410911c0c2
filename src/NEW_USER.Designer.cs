namespace GAMENET3
{
    partial class NEW_USER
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
            UName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            UFamily = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            Username = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            pass = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            UAge = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            UState = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            UMobile = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            UAddress = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            UCash = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            UType = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            save = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // UName
            // 
            UName.Location = new System.Drawing.Point(12, 12);
            UName.Name = "UName";
            UName.Size = new System.Drawing.Size(200, 24);
            UName.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(230, 15);
            label1.Name = "label1";
            label1.Text = "نام";
            // 
            // UFamily
            // 
            UFamily.Location = new System.Drawing.Point(12, 44);
            UFamily.Name = "UFamily";
            UFamily.Size = new System.Drawing.Size(200, 24);
            UFamily.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(230, 47);
            label2.Name = "label2";
            label2.Text = "نام خانوادگی";
            // 
            // Username
            // 
            Username.Location = new System.Drawing.Point(12, 76);
            Username.Name = "Username";
            Username.Size = new System.Drawing.Size(200, 24);
            Username.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(230, 79);
            label3.Name = "label3";
            label3.Text = "نام کاربری";
            // 
            // pass
            // 
            pass.Location = new System.Drawing.Point(12, 108);
            pass.Name = "pass";
            pass.Size = new System.Drawing.Size(200, 24);
            pass.TabIndex = 3;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(230, 111);
            label4.Name = "label4";
            label4.Text = "رمز عبور";
            // 
            // UAge
            // 
            UAge.Location = new System.Drawing.Point(12, 140);
            UAge.Name = "UAge";
            UAge.Size = new System.Drawing.Size(200, 24);
            UAge.TabIndex = 4;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(230, 143);
            label5.Name = "label5";
            label5.Text = "سن";
            // 
            // UState
            // 
            UState.Location = new System.Drawing.Point(12, 172);
            UState.Name = "UState";
            UState.Size = new System.Drawing.Size(200, 24);
            UState.TabIndex = 5;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(230, 175);
            label6.Name = "label6";
            label6.Text = "وضعیت کاربر";
            // 
            // UMobile
            // 
            UMobile.Location = new System.Drawing.Point(12, 204);
            UMobile.Name = "UMobile";
            UMobile.Size = new System.Drawing.Size(200, 24);
            UMobile.TabIndex = 6;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(230, 207);
            label7.Name = "label7";
            label7.Text = "موبایل";
            // 
            // UAddress
            // 
            UAddress.Location = new System.Drawing.Point(12, 236);
            UAddress.Name = "UAddress";
            UAddress.Size = new System.Drawing.Size(200, 24);
            UAddress.TabIndex = 7;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(230, 239);
            label8.Name = "label8";
            label8.Text = "آدرس";
            // 
            // UCash
            // 
            UCash.Location = new System.Drawing.Point(12, 268);
            UCash.Name = "UCash";
            UCash.Size = new System.Drawing.Size(200, 24);
            UCash.TabIndex = 8;
            UCash.Text = "0";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(230, 271);
            label9.Name = "label9";
            label9.Text = "موجودی";
            // 
            // UType
            // 
            UType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            UType.Items.AddRange(new object[] { "طلایی", "نقره ای", "برنزی" });
            UType.Location = new System.Drawing.Point(12, 300);
            UType.Name = "UType";
            UType.Size = new System.Drawing.Size(200, 24);
            UType.TabIndex = 9;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(230, 303);
            label10.Name = "label10";
            label10.Text = "نوع کاربر";
            // 
            // save
            // 
            save.Location = new System.Drawing.Point(12, 332);
            save.Name = "save";
            save.Size = new System.Drawing.Size(200, 30);
            save.TabIndex = 10;
            save.Text = "ثبت";
            save.UseVisualStyleBackColor = true;
            save.Click += save_Click;
            // 
            // NEW_USER
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.LemonChiffon;
            ClientSize = new System.Drawing.Size(330, 374);
            Controls.Add(UName);
            Controls.Add(label1);
            Controls.Add(UFamily);
            Controls.Add(label2);
            Controls.Add(Username);
            Controls.Add(label3);
            Controls.Add(pass);
            Controls.Add(label4);
            Controls.Add(UAge);
            Controls.Add(label5);
            Controls.Add(UState);
            Controls.Add(label6);
            Controls.Add(UMobile);
            Controls.Add(label7);
            Controls.Add(UAddress);
            Controls.Add(label8);
            Controls.Add(UCash);
            Controls.Add(label9);
            Controls.Add(UType);
            Controls.Add(label10);
            Controls.Add(save);
            Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "NEW_USER";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "کاربر جدید";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.TextBox UName;
        protected System.Windows.Forms.TextBox UFamily;
        protected System.Windows.Forms.TextBox Username;
        protected System.Windows.Forms.TextBox pass;
        protected System.Windows.Forms.TextBox UAge;
        protected System.Windows.Forms.TextBox UState;
        protected System.Windows.Forms.TextBox UMobile;
        protected System.Windows.Forms.TextBox UAddress;
        protected System.Windows.Forms.TextBox UCash;
        protected System.Windows.Forms.ComboBox UType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button save;
    }
}
