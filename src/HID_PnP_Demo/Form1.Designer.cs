namespace HID_PnP_Demo
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.status_picture = new System.Windows.Forms.PictureBox();
            this.status_label = new System.Windows.Forms.Label();
            this.version_label = new System.Windows.Forms.Label();
            this.bank_panel = new System.Windows.Forms.Panel();
            this.move_label = new System.Windows.Forms.Label();
            this.scroll_label = new System.Windows.Forms.Label();
            this.key_label = new System.Windows.Forms.Label();
            this.sensitivity_label = new System.Windows.Forms.Label();
            this.write_a_button = new System.Windows.Forms.Button();
            this.write_b_button = new System.Windows.Forms.Button();
            this.save_a_button = new System.Windows.Forms.Button();
            this.load_a_button = new System.Windows.Forms.Button();
            this.save_b_button = new System.Windows.Forms.Button();
            this.load_b_button = new System.Windows.Forms.Button();
            this.reset_button = new System.Windows.Forms.Button();
            this.soft_reset_button = new System.Windows.Forms.Button();
            this.device_timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // status_picture
            //
            this.status_picture.Location = new System.Drawing.Point(12, 12);
            this.status_picture.Size = new System.Drawing.Size(16, 16);
            //
            // status_label
            //
            this.status_label.AutoSize = true;
            this.status_label.Location = new System.Drawing.Point(34, 13);
            //
            // version_label
            //
            this.version_label.AutoSize = true;
            this.version_label.Location = new System.Drawing.Point(300, 13);
            //
            // bank_panel
            //
            this.bank_panel.BackgroundImage = global::HorizontalControllerEX_CT.Properties.Resources.BG_AB_active;
            this.bank_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bank_panel.Controls.Add(this.move_label);
            this.bank_panel.Controls.Add(this.scroll_label);
            this.bank_panel.Controls.Add(this.key_label);
            this.bank_panel.Controls.Add(this.sensitivity_label);
            this.bank_panel.Location = new System.Drawing.Point(12, 40);
            this.bank_panel.Size = new System.Drawing.Size(660, 280);
            //
            // move_label
            //
            this.move_label.AutoSize = true;
            this.move_label.Location = new System.Drawing.Point(180, 8);
            this.move_label.Text = global::HorizontalControllerEX_CT.Properties.Resources.MOUSE_MOVE_TEXT;
            //
            // scroll_label
            //
            this.scroll_label.AutoSize = true;
            this.scroll_label.Location = new System.Drawing.Point(305, 8);
            this.scroll_label.Text = global::HorizontalControllerEX_CT.Properties.Resources.MOUSE_SCROLL_TEXT;
            //
            // key_label
            //
            this.key_label.AutoSize = true;
            this.key_label.Location = new System.Drawing.Point(370, 8);
            this.key_label.Text = global::HorizontalControllerEX_CT.Properties.Resources.KEYBOARD_INPUTKEY_TEXT;
            //
            // sensitivity_label
            //
            this.sensitivity_label.AutoSize = true;
            this.sensitivity_label.Location = new System.Drawing.Point(590, 8);
            this.sensitivity_label.Text = global::HorizontalControllerEX_CT.Properties.Resources.SENSIVITY_SET_TEXT;
            //
            // write_a_button
            //
            this.write_a_button.Location = new System.Drawing.Point(684, 70);
            this.write_a_button.Size = new System.Drawing.Size(84, 24);
            this.write_a_button.Tag = 0;
            this.write_a_button.Text = "Write A";
            this.write_a_button.Click += new System.EventHandler(this.write_button_Click);
            //
            // write_b_button
            //
            this.write_b_button.Location = new System.Drawing.Point(684, 202);
            this.write_b_button.Size = new System.Drawing.Size(84, 24);
            this.write_b_button.Tag = 1;
            this.write_b_button.Text = "Write B";
            this.write_b_button.Click += new System.EventHandler(this.write_button_Click);
            //
            // save_a_button
            //
            this.save_a_button.Location = new System.Drawing.Point(684, 98);
            this.save_a_button.Size = new System.Drawing.Size(84, 24);
            this.save_a_button.Tag = 0;
            this.save_a_button.Text = "Save A";
            this.save_a_button.Click += new System.EventHandler(this.save_button_Click);
            //
            // load_a_button
            //
            this.load_a_button.Location = new System.Drawing.Point(684, 126);
            this.load_a_button.Size = new System.Drawing.Size(84, 24);
            this.load_a_button.Tag = 0;
            this.load_a_button.Text = "Load A";
            this.load_a_button.Click += new System.EventHandler(this.load_button_Click);
            //
            // save_b_button
            //
            this.save_b_button.Location = new System.Drawing.Point(684, 230);
            this.save_b_button.Size = new System.Drawing.Size(84, 24);
            this.save_b_button.Tag = 1;
            this.save_b_button.Text = "Save B";
            this.save_b_button.Click += new System.EventHandler(this.save_button_Click);
            //
            // load_b_button
            //
            this.load_b_button.Location = new System.Drawing.Point(684, 258);
            this.load_b_button.Size = new System.Drawing.Size(84, 24);
            this.load_b_button.Tag = 1;
            this.load_b_button.Text = "Load B";
            this.load_b_button.Click += new System.EventHandler(this.load_button_Click);
            //
            // reset_button
            //
            this.reset_button.Location = new System.Drawing.Point(12, 332);
            this.reset_button.Size = new System.Drawing.Size(84, 24);
            this.reset_button.Text = "Reset";
            this.reset_button.Click += new System.EventHandler(this.reset_button_Click);
            //
            // soft_reset_button
            //
            this.soft_reset_button.Location = new System.Drawing.Point(110, 332);
            this.soft_reset_button.Size = new System.Drawing.Size(84, 24);
            this.soft_reset_button.Text = "Soft reset";
            this.soft_reset_button.Click += new System.EventHandler(this.soft_reset_button_Click);
            //
            // device_timer
            //
            this.device_timer.Enabled = true;
            this.device_timer.Interval = 1000;
            this.device_timer.Tick += new System.EventHandler(this.device_timer_Tick);
            //
            // Form1
            //
            this.ClientSize = new System.Drawing.Size(780, 370);
            this.Controls.Add(this.status_picture);
            this.Controls.Add(this.status_label);
            this.Controls.Add(this.version_label);
            this.Controls.Add(this.bank_panel);
            this.Controls.Add(this.write_a_button);
            this.Controls.Add(this.write_b_button);
            this.Controls.Add(this.save_a_button);
            this.Controls.Add(this.load_a_button);
            this.Controls.Add(this.save_b_button);
            this.Controls.Add(this.load_b_button);
            this.Controls.Add(this.reset_button);
            this.Controls.Add(this.soft_reset_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Text = global::HorizontalControllerEX_CT.Properties.Resources.APPLICATION_NAME;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox status_picture;
        internal System.Windows.Forms.Label status_label;
        internal System.Windows.Forms.Label version_label;
        private System.Windows.Forms.Panel bank_panel;
        private System.Windows.Forms.Label move_label;
        private System.Windows.Forms.Label scroll_label;
        private System.Windows.Forms.Label key_label;
        private System.Windows.Forms.Label sensitivity_label;
        private System.Windows.Forms.Button write_a_button;
        private System.Windows.Forms.Button write_b_button;
        private System.Windows.Forms.Button save_a_button;
        private System.Windows.Forms.Button load_a_button;
        private System.Windows.Forms.Button save_b_button;
        private System.Windows.Forms.Button load_b_button;
        private System.Windows.Forms.Button reset_button;
        private System.Windows.Forms.Button soft_reset_button;
        private System.Windows.Forms.Timer device_timer;
    }
}
