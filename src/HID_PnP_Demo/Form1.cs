using System;
using System.Text;
using System.Windows.Forms;
using HidSharp;
using HorizontalControllerEX_CT.Properties;

namespace HID_PnP_Demo
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>ベンダーID</summary>
        const int VENDOR_ID = 0x04D8;
        /// <summary>プロダクトID</summary>
        const int PRODUCT_ID = 0x003F;
        /// <summary>コマンド : バージョン読出し</summary>
        const Byte CMD_READ_VERSION = 0x80;
        /// <summary>コマンド : 設定読出し</summary>
        const Byte CMD_READ_SETTING = 0x81;
        /// <summary>コマンド : 設定書込み</summary>
        const Byte CMD_WRITE_SETTING = 0x82;
        /// <summary>コマンド : ソフトリセット</summary>
        const Byte CMD_SOFT_RESET = 0x83;
        /// <summary>レポート長 (レポートID + 64)</summary>
        const int REPORT_SIZE = 65;
        /// <summary>読出しタイムアウト(ms)</summary>
        const int READ_TIMEOUT = 1000;

        /// <summary>動作モード : マウス移動</summary>
        const int TYPE_MOUSE_MOVE = 5;
        /// <summary>動作モード : ホイールスクロール</summary>
        const int TYPE_MOUSE_SCROLL = 6;
        /// <summary>動作モード : キーボード</summary>
        const int TYPE_KEYBOARD = 7;

        /// <summary>設定データ</summary>
        internal SetData set_data;
        /// <summary>コントローラーとの通信 (未接続 : null)</summary>
        HidStream hid_stream;
        /// <summary>ファームウェアバージョン</summary>
        string fw_version = "";

        public Form1()
        {
            InitializeComponent();
            set_data = new SetData();
            device_detect();
        }

        /// <summary>
        /// コントローラーを探して接続し、バージョンと設定を読み出す
        /// </summary>
        /// <returns>0:接続中, 1:未接続</returns>
        internal int device_detect()
        {
            int ret = 1;
            HidDevice device = null;
            try
            {
                device = DeviceList.Local.GetHidDeviceOrNull(VENDOR_ID, PRODUCT_ID);
            }
            catch
            {
            }
            if (device == null)
            {
                device_close();
            }
            else if (hid_stream != null)
            {
                ret = 0;
            }
            else if (device.TryOpen(out hid_stream))
            {
                hid_stream.ReadTimeout = READ_TIMEOUT;
                Byte[] version = device_command(CMD_READ_VERSION, null);
                Byte[] setting = (version == null) ? null : device_command(CMD_READ_SETTING, null);
                if (setting != null)
                {
                    fw_version = Encoding.ASCII.GetString(version, 2, REPORT_SIZE - 2).Split('\0')[0];
                    // 8スロット x 6バイト
                    Byte[,] device_data = new Byte[8, 6];
                    Buffer.BlockCopy(setting, 2, device_data, 0, device_data.Length);
                    set_data.device_data_set(0, device_data);
                    disp_data_read();
                    ret = 0;
                }
                status_show();
            }
            return ret;
        }

        /// <summary>
        /// コマンドを送り、応答を受け取る (失敗 : 未接続にする)
        /// </summary>
        /// <param name="p_command">コマンド</param>
        /// <param name="p_data">データ (byte 2～)</param>
        /// <returns>応答レポート, 失敗 : null</returns>
        Byte[] device_command(Byte p_command, Byte[] p_data)
        {
            Byte[] report = new Byte[REPORT_SIZE];
            report[1] = p_command;
            if (p_data != null)
            {
                p_data.CopyTo(report, 2);
            }
            try
            {
                hid_stream.Write(report);
                // ソフトリセットには応答が無い
                if (p_command == CMD_SOFT_RESET)
                {
                    return report;
                }
                Byte[] answer = new Byte[REPORT_SIZE];
                if (hid_stream.Read(answer) > 2 && answer[1] == p_command)
                {
                    return answer;
                }
            }
            catch
            {
            }
            device_close();
            return null;
        }

        /// <summary>
        /// 通信を閉じて未接続にする
        /// </summary>
        void device_close()
        {
            if (hid_stream != null)
            {
                hid_stream.Dispose();
            }
            hid_stream = null;
            status_show();
        }

        /// <summary>
        /// 接続状態を表示する
        /// </summary>
        void status_show()
        {
            bool found = (hid_stream != null);
            status_label.Text = found ? Resources.DEVICE_FOUND : Resources.DEVICE_NOT_FOUND;
            status_picture.Image = found ? Resources.ON : Resources.OFF;
            version_label.Text = found ? Resources.FW_VERSION + " " + fw_version : "";
        }

        /// <summary>
        /// 設定データから操作データを作る
        /// </summary>
        void disp_data_read()
        {
            for (int i = 0; i < 8; i++)
            {
                set_data.disp_data_clear(i);
                int type = set_data.setting_data[i, 0];
                set_data.set_type[i] = (Byte)type;
                for (int ii = 0; ii < 4; ii++)
                {
                    if (type == TYPE_KEYBOARD)
                    {
                        set_data.keyboard_data[i, ii] = set_data.setting_data[i, ii + 1];
                    }
                    else if (0 < type && type < TYPE_KEYBOARD)
                    {
                        set_data.mouse_data[i, ii] = set_data.setting_data[i, ii + 1];
                    }
                }
                // 音量は1バイト
                if (type > TYPE_KEYBOARD)
                {
                    set_data.volume_data[i, 0] = set_data.setting_data[i, 1];
                }
                set_data.sensitivity_data[i] = set_data.setting_data[i, 5];
            }
        }

        void device_timer_Tick(object sender, EventArgs e)
        {
            device_detect();
        }
    }
}
