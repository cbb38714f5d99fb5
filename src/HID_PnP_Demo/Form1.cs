using System;
using System.Windows.Forms;
using HorizontalControllerEX_CT.Properties;

namespace HID_PnP_Demo
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>設定データ</summary>
        internal SetData set_data;

        public Form1()
        {
            InitializeComponent();
            set_data = new SetData();
            status_show();
        }

        /// <summary>
        /// 接続状態を表示する
        /// </summary>
        void status_show()
        {
            status_label.Text = Resources.DEVICE_NOT_FOUND;
            status_picture.Image = Resources.OFF;
        }
    }
}
