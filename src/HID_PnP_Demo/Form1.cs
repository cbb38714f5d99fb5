/*
 * Finds a HID controller by vendor and product ID, reads its firmware version and 48 setting
 * bytes, and shows them as eight editable rows (A1–A4, B1–B4) of mode, mouse, key and sensitivity
 * inputs. Data moves through set_data both ways: rows_read turns the rows into per-slot bytes,
 * which bank_write sends or bank_save serializes; disp_data_read and rows_show turn bytes from the
 * device or a file back into rows. A one-second timer calls device_detect. It opens the stream
 * when hid_stream is null and closes it when the device is gone. Any failed command also closes
 * it, and status_show keeps the status controls and device buttons in step with hid_stream.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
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

        /// <summary>マウスのボタン (動作モード 0～6 : なし, 左, 右, ホイール, ダブル, 移動, スクロール)</summary>
        static readonly Byte[] MOUSE_BUTTONS = { 0, 0x01, 0x02, 0x04, 0x01, 0, 0 };
        /// <summary>音量のコード (動作モード 8～10 : Volume Up, Volume Down, Mute)</summary>
        static readonly Byte[] VOLUME_CODES = { 0xE9, 0xEA, 0xE2 };
        /// <summary>キーとUSB Usage ID (A～Z, 1～9, F1～F12 以外)</summary>
        static readonly Keys[] OTHER_KEYS = { Keys.D0, Keys.Enter, Keys.Escape, Keys.Back, Keys.Space, Keys.Delete, Keys.Right, Keys.Left, Keys.Down, Keys.Up };
        /// <summary>
        /// Paired by index with OTHER_KEYS: key_usage finds a key's index there and reads the same
        /// index here, so both arrays must keep the same length and order.
        /// </summary>
        static readonly Byte[] OTHER_USAGES = { 0x27, 0x28, 0x29, 0x2A, 0x2C, 0x4C, 0x4F, 0x50, 0x51, 0x52 };

        /// <summary>設定データ</summary>
        internal SetData set_data;
        /// <summary>入力の行 (A1～A4, B1～B4)</summary>
        internal ComboBox[] type_box = new ComboBox[8];
        /// <summary>
        /// Each row's move and scroll boxes allow -127..127, so the value fits one signed byte in
        /// mouse_data.
        /// </summary>
        internal NumericUpDown[] move_x_box = new NumericUpDown[8];
        internal NumericUpDown[] move_y_box = new NumericUpDown[8];
        internal NumericUpDown[] scroll_box = new NumericUpDown[8];
        /// <summary>キー入力 (Tag : 修飾キー, キー1～3)</summary>
        internal TextBox[] key_box = new TextBox[8];
        /// <summary>
        /// Each clear button's Tag holds its own row's key box; clear_button_Click reaches the key
        /// bytes through it.
        /// </summary>
        internal Button[] clear_button = new Button[8];
        /// <summary>
        /// NumericUpDown keeps its default Minimum of 0, so sensitivity stays within one byte,
        /// 0..255.
        /// </summary>
        internal NumericUpDown[] sensitivity_box = new NumericUpDown[8];
        /// <summary>コントローラーとの通信 (未接続 : null)</summary>
        HidStream hid_stream;
        /// <summary>ファームウェアバージョン</summary>
        string fw_version = "";

        /// <summary>
        /// The rows are built first. rows_show then fills them from a fresh SetData before
        /// device_detect, so the screen has values even when no controller answers.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // A mode's position in this list is its mode byte (0–10). The TYPE_* constants and the
            // indexes into MOUSE_BUTTONS and VOLUME_CODES depend on this order.
            string[] type_texts = { Resources.SET_TYPE_NONE, Resources.SET_TYPE_MOUSE_L_CLICK, Resources.SET_TYPE_MOUSE_R_CLICK,
                Resources.SET_TYPE_MOUSE_WH_CLICK, Resources.SET_TYPE_MOUSE_DOUBLE_CLICK, Resources.SET_TYPE_MOUSE_MOVE,
                Resources.SET_TYPE_MOUSE_WH_SCROLL, Resources.SET_TYPE_KEYBOARD, Resources.SET_TYPE_VOLUME_UP,
                Resources.SET_TYPE_VOLUME_DOWN, Resources.SET_TYPE_VOLUME_MUTE };
            for (int i = 0; i < 8; i++)
            {
                // Row top: i=0 gives 30, i=3 gives 114, i=4 gives 30+112+20=162. The extra 20 px
                // separates the B rows from the A rows.
                int y = 30 + i * 28 + (i / 4) * 20;
                // Row name: i=5 gives "B" + (1+1) = "B2".
                Label name_label = new Label { Text = ((i < 4) ? "A" : "B") + (i % 4 + 1), Location = new Point(8, y + 3), AutoSize = true };
                type_box[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(40, y), Width = 130 };
                type_box[i].Items.AddRange(type_texts);
                type_box[i].SelectedIndexChanged += type_box_SelectedIndexChanged;
                move_x_box[i] = new NumericUpDown { Location = new Point(180, y), Width = 55, Minimum = -127, Maximum = 127 };
                move_y_box[i] = new NumericUpDown { Location = new Point(240, y), Width = 55, Minimum = -127, Maximum = 127 };
                scroll_box[i] = new NumericUpDown { Location = new Point(305, y), Width = 55, Minimum = -127, Maximum = 127 };
                // Tag bytes: [0] holds the modifier bits (Ctrl 0x01, Shift 0x02, Alt 0x04), and
                // [1]..[3] hold key usage IDs, with 0 meaning empty. ReadOnly keeps typed text
                // out, because keys are taken only in key_box_KeyDown.
                key_box[i] = new TextBox { ReadOnly = true, Location = new Point(370, y), Width = 150, Tag = new Byte[4] };
                key_box[i].KeyDown += key_box_KeyDown;
                clear_button[i] = new Button { Text = Resources.CLEAR_BUTTON_TEXT, Location = new Point(525, y - 1), Width = 55, Tag = key_box[i] };
                clear_button[i].Click += clear_button_Click;
                // Added to the panel in this order, one row's controls per pass.
                sensitivity_box[i] = new NumericUpDown { Location = new Point(590, y), Width = 55, Maximum = 255 };
                bank_panel.Controls.AddRange(new Control[] { name_label, type_box[i], move_x_box[i], move_y_box[i], scroll_box[i], key_box[i], clear_button[i], sensitivity_box[i] });
            }
            set_data = new SetData();
            rows_show();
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
                // Any exception from device enumeration is swallowed and treated as no device.
                device = DeviceList.Local.GetHidDeviceOrNull(VENDOR_ID, PRODUCT_ID);
            }
            catch
            {
            }
            // Device gone: drop any open stream so the status turns to not found.
            if (device == null)
            {
                device_close();
            }
            else if (hid_stream != null)
            {
                // Already connected: nothing is re-read, so the timer never overwrites unwritten
                // edits in the rows.
                ret = 0;
            }
            else if (device.TryOpen(out hid_stream))
            {
                // Without a timeout, a missing answer would block Read in device_command, and the
                // UI thread with it.
                hid_stream.ReadTimeout = READ_TIMEOUT;
                Byte[] version = device_command(CMD_READ_VERSION, null);
                // Settings are read only after the version succeeds. A failure inside
                // device_command has already closed the stream, so the next timer tick opens it
                // and tries again.
                Byte[] setting = (version == null) ? null : device_command(CMD_READ_SETTING, null);
                if (setting != null)
                {
                    // The version text starts at answer byte 2 and ends at the first NUL within
                    // the remaining 63 bytes.
                    fw_version = Encoding.ASCII.GetString(version, 2, REPORT_SIZE - 2).Split('\0')[0];
                    // 8スロット x 6バイト
                    Byte[,] device_data = new Byte[8, 6];
                    // Copies 48 bytes row by row: slot i, byte j comes from setting[2 + i*6 + j].
                    Buffer.BlockCopy(setting, 2, device_data, 0, device_data.Length);
                    set_data.device_data_set(0, device_data);
                    // disp_data_read splits each slot's setting bytes into the per-mode arrays
                    // that rows_show displays.
                    disp_data_read();
                    rows_show();
                    ret = 0;
                }
                // Runs on success and on failure, so the label, picture and buttons match the
                // connection in either case.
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
            // Byte 0 stays 0 as the report ID, byte 1 is the command, and any data starts at byte
            // 2, so p_data may hold at most 63 bytes.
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
                    // A soft reset reads no answer, so the sent report serves as a non-null
                    // success result.
                    return report;
                }
                Byte[] answer = new Byte[REPORT_SIZE];
                // The answer is accepted only when more than 2 bytes arrive and byte 1 echoes the
                // command. A timeout or other exception lands in the catch and falls through to
                // closing.
                if (hid_stream.Read(answer) > 2 && answer[1] == p_command)
                {
                    return answer;
                }
            }
            catch
            {
            }
            // Every failure drops the connection, so the next device_detect reopens the stream and
            // reads the settings again.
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
            // Clearing the field is what lets device_detect open the stream again.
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
            // Save and Load stay enabled, because they touch only the rows and files.
            write_a_button.Enabled = write_b_button.Enabled = reset_button.Enabled = soft_reset_button.Enabled = found;
        }

        /// <summary>
        /// 設定データから操作データを作る
        /// </summary>
        void disp_data_read()
        {
            // Each slot's setting bytes are: [0] mode, [1]..[4] payload, [5] sensitivity. Modes
            // 1–6 take the payload as mouse data, mode 7 as key data, modes 8–10 only byte 1 as a
            // volume code, and mode 0 keeps only the sensitivity.
            for (int i = 0; i < 8; i++)
            {
                // Cleared first so arrays of other modes do not keep values from a slot's earlier
                // mode.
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

        /// <summary>
        /// 面の設定をコントローラーへ書き込む
        /// </summary>
        /// <param name="p_ab">0 : A面, 1 : B面</param>
        /// <returns>0:正常終了</returns>
        internal int bank_write(int p_ab)
        {
            // rows_read first, so what is sent is what the screen shows now.
            int ret = 1;
            rows_read();
            Byte[,] device_data = new Byte[8, 6];
            set_data.device_data_get(0, ref device_data);
            // 先頭スロット, スロット数, 4 x 6バイト
            Byte[] data = new Byte[2 + 24];
            // p_ab 1 starts at slot 4. Any other value starts at slot 0.
            data[0] = (Byte)((p_ab == 1) ? 4 : 0);
            data[1] = 4;
            // For p_ab 1, the source offset is 4*6 = 24, so slots 4–7 (B1–B4) fill data[2..25].
            Buffer.BlockCopy(device_data, data[0] * 6, data, 2, 24);
            Byte[] answer = device_command(CMD_WRITE_SETTING, data);
            // Success needs an answer whose byte 2 is 0. A null answer means the stream has
            // already been closed.
            if (answer != null && answer[2] == 0)
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// コントローラーの設定を初期値に戻す (両面を書き込む)
        /// </summary>
        /// <returns>0:正常終了</returns>
        internal int device_reset()
        {
            // rows_show must come before the writes. bank_write runs rows_read, which rebuilds
            // set_data from the rows, so without it the old screen values would be written.
            set_data.ir_data_all_clear();
            rows_show();
            // Short-circuit: B is not written when writing A fails.
            return (bank_write(0) == 0 && bank_write(1) == 0) ? 0 : 1;
        }

        /// <summary>
        /// コントローラーをソフトリセットする (再起動するので未接続にする)
        /// </summary>
        /// <returns>0:正常終了</returns>
        internal int device_soft_reset()
        {
            // Success means only that the report was written, since no answer is awaited.
            int ret = (device_command(CMD_SOFT_RESET, null) == null) ? 1 : 0;
            // Closed even on success because the controller restarts. The timer reconnects once it
            // is back.
            device_close();
            return ret;
        }

        /// <summary>
        /// 面の設定をファイルに保存する
        /// </summary>
        /// <param name="p_ab">0 : A面, 1 : B面</param>
        /// <param name="p_path">ファイル</param>
        /// <returns>0:正常終了</returns>
        internal int bank_save(int p_ab, string p_path)
        {
            // Any exception, from reading the rows to the file write, gives 1.
            int ret = 0;
            try
            {
                // rows_read first so the file holds the values on screen.
                rows_read();
                SetDataFile file_data = new SetDataFile();
                set_data.data_load(p_ab, file_data);
                // FileMode.Create replaces an existing file.
                using (FileStream stream = new FileStream(p_path, FileMode.Create))
                {
                    new BinaryFormatter().Serialize(stream, file_data);
                }
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// ファイルの設定を面に読み込む
        /// </summary>
        /// <param name="p_ab">0 : A面, 1 : B面</param>
        /// <param name="p_path">ファイル</param>
        /// <returns>0:正常終了</returns>
        internal int bank_load(int p_ab, string p_path)
        {
            int ret = 0;
            try
            {
                SetDataFile file_data;
                // FileMode.Open fails on a missing file, returning 1 with the rows unchanged.
                using (FileStream stream = new FileStream(p_path, FileMode.Open))
                {
                    // A file of another type throws on this cast, and the rows stay as they were
                    // because they are not read until after this point.
                    file_data = (SetDataFile)new BinaryFormatter().Deserialize(stream);
                }
                // もう一方の面は画面のまま
                rows_read();
                set_data.data_copy(p_ab, file_data);
                rows_show();
            }
            catch
            {
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// 画面の行を操作データに読み込み、設定データを作る
        /// </summary>
        void rows_read()
        {
            // Rebuilds every slot from its row: first the per-mode arrays, then the six setting
            // bytes from them.
            for (int i = 0; i < 8; i++)
            {
                set_data.disp_data_clear(i);
                int type = type_box[i].SelectedIndex;
                set_data.set_type[i] = (Byte)type;
                if (type == TYPE_KEYBOARD)
                {
                    for (int ii = 0; ii < 4; ii++)
                    {
                        set_data.keyboard_data[i, ii] = ((Byte[])key_box[i].Tag)[ii];
                    }
                }
                else if (type > TYPE_KEYBOARD)
                {
                    // Mode 8 gives VOLUME_CODES[0], and mode 10 gives VOLUME_CODES[2].
                    set_data.volume_data[i, 0] = VOLUME_CODES[type - TYPE_KEYBOARD - 1];
                }
                else
                {
                    // ボタン, X, Y, ホイール
                    set_data.mouse_data[i, 0] = MOUSE_BUTTONS[type];
                    // X and Y are taken only in move mode, and the wheel value only in scroll
                    // mode.
                    if (type == TYPE_MOUSE_MOVE)
                    {
                        // Through sbyte: -1 becomes 0xFF and 127 becomes 0x7F.
                        set_data.mouse_data[i, 1] = (Byte)(sbyte)move_x_box[i].Value;
                        set_data.mouse_data[i, 2] = (Byte)(sbyte)move_y_box[i].Value;
                    }
                    if (type == TYPE_MOUSE_SCROLL)
                    {
                        set_data.mouse_data[i, 3] = (Byte)(sbyte)scroll_box[i].Value;
                    }
                }
                set_data.sensitivity_data[i] = (Byte)sensitivity_box[i].Value;

                // 設定データ : 動作モード, 操作データ 4バイト, 感度
                set_data.setting_data[i, 0] = set_data.set_type[i];
                for (int ii = 0; ii < 4; ii++)
                {
                    // Mode 7 takes bytes 1–4 from keyboard_data, and every other mode from
                    // mouse_data.
                    set_data.setting_data[i, ii + 1] = (type == TYPE_KEYBOARD) ? set_data.keyboard_data[i, ii] : set_data.mouse_data[i, ii];
                }
                if (type > TYPE_KEYBOARD)
                {
                    // Volume modes put their single code in byte 1, over what mouse_data put
                    // there.
                    set_data.setting_data[i, 1] = set_data.volume_data[i, 0];
                }
                set_data.setting_data[i, 5] = set_data.sensitivity_data[i];
            }
        }

        /// <summary>
        /// 操作データを画面の行に表示する
        /// </summary>
        void rows_show()
        {
            // Setting SelectedIndex raises type_box_SelectedIndexChanged when the index changes,
            // which sets which inputs the row shows.
            for (int i = 0; i < 8; i++)
            {
                type_box[i].SelectedIndex = set_data.set_type[i];
                // Reverses the rows_read cast: byte 0xFF shows as -1.
                move_x_box[i].Value = (sbyte)set_data.mouse_data[i, 1];
                move_y_box[i].Value = (sbyte)set_data.mouse_data[i, 2];
                scroll_box[i].Value = (sbyte)set_data.mouse_data[i, 3];
                for (int ii = 0; ii < 4; ii++)
                {
                    ((Byte[])key_box[i].Tag)[ii] = set_data.keyboard_data[i, ii];
                }
                key_box_show(key_box[i]);
                sensitivity_box[i].Value = set_data.sensitivity_data[i];
            }
        }

        /// <summary>
        /// 動作モードの項目だけを表示する
        /// </summary>
        void type_box_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The row is found by the sender's position in type_box.
            int i = Array.IndexOf(type_box, sender);
            int type = type_box[i].SelectedIndex;
            // Only the inputs of the chosen mode are visible. Sensitivity is always shown.
            move_x_box[i].Visible = move_y_box[i].Visible = (type == TYPE_MOUSE_MOVE);
            scroll_box[i].Visible = (type == TYPE_MOUSE_SCROLL);
            key_box[i].Visible = clear_button[i].Visible = (type == TYPE_KEYBOARD);
        }

        /// <summary>
        /// 押されたキーを登録する (最大3キー, Ctrl/Shift/Alt は修飾キー)
        /// </summary>
        internal void key_box_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox box = (TextBox)sender;
            Byte[] keys = (Byte[])box.Tag;
            Byte usage = key_usage(e.KeyCode);
            // Stops the key's character from reaching the text box.
            e.SuppressKeyPress = true;
            // Uses the first empty slot, or the slot already holding this key, so a held key
            // repeating does not fill all three. Keys without a usage (0), including Ctrl, Shift
            // and Alt pressed alone, skip the loop. A fourth distinct key is ignored.
            for (int i = 1; i < 4 && usage != 0; i++)
            {
                if (keys[i] == 0 || keys[i] == usage)
                {
                    keys[i] = usage;
                    // Modifier bits are added only when a key is stored and are only ORed in, so
                    // they stay until Clear. Ctrl+C stores 0x06 and sets bit 0x01.
                    keys[0] |= (Byte)((e.Control ? 0x01 : 0) | (e.Shift ? 0x02 : 0) | (e.Alt ? 0x04 : 0));
                    break;
                }
            }
            key_box_show(box);
        }

        internal void clear_button_Click(object sender, EventArgs e)
        {
            TextBox box = (TextBox)((Button)sender).Tag;
            // Zeroes the modifier byte and all three keys of that row.
            Array.Clear((Byte[])box.Tag, 0, 4);
            key_box_show(box);
        }

        /// <summary>
        /// 登録キーを表示する
        /// </summary>
        void key_box_show(TextBox p_box)
        {
            Byte[] keys = (Byte[])p_box.Tag;
            // Modifier bits 0x03 give "Ctrl+Shift+".
            string text = ((keys[0] & 0x01) != 0 ? "Ctrl+" : "") + ((keys[0] & 0x02) != 0 ? "Shift+" : "") + ((keys[0] & 0x04) != 0 ? "Alt+" : "");
            // Stops at the first empty key slot.
            for (int i = 1; i < 4 && keys[i] != 0; i++)
            {
                // Each stored usage is shown as the name of the first Keys value whose key_usage
                // matches it. With {0x03, 0x06, 0, 0}, the text is "Ctrl+Shift+C".
                foreach (Keys key in Enum.GetValues(typeof(Keys)))
                {
                    if (key_usage(key) == keys[i])
                    {
                        text += key + "+";
                        break;
                    }
                }
            }
            // With no first key, the empty text is shown, even if modifier bits are set.
            p_box.Text = (keys[1] == 0) ? Resources.KEYBOARD_SET_KEY_EMPTY : text.TrimEnd('+');
        }

        /// <summary>
        /// キーのUSB Usage ID
        /// </summary>
        /// <returns>Usage ID, 対応なし : 0</returns>
        static Byte key_usage(Keys p_key)
        {
            // Letters: Keys.C gives 2 + 0x04 = 0x06.
            if (Keys.A <= p_key && p_key <= Keys.Z)
            {
                return (Byte)(p_key - Keys.A + 0x04);
            }
            if (Keys.D1 <= p_key && p_key <= Keys.D9)
            {
                // D1 gives 0x1E and D9 gives 0x1E+8 = 0x26. D0 is not in this range and comes from
                // OTHER_KEYS.
                return (Byte)(p_key - Keys.D1 + 0x1E);
            }
            if (Keys.F1 <= p_key && p_key <= Keys.F12)
            {
                // F1 gives 0x3A and F12 gives 0x3A+11 = 0x45.
                return (Byte)(p_key - Keys.F1 + 0x3A);
            }
            int idx = Array.IndexOf(OTHER_KEYS, p_key);
            // Any key not covered gives 0, which callers treat as not supported.
            return (idx < 0) ? (Byte)0 : OTHER_USAGES[idx];
        }

        void write_button_Click(object sender, EventArgs e)
        {
            // Tag is a boxed int, 0 or 1, set on each button. A failed write shows no message, and
            // the closed stream turns the status to not found.
            if (bank_write((int)((Button)sender).Tag) == 0)
            {
                MessageBox.Show(Resources.SET_WRITE_COMP_MSG, Text);
            }
        }

        void save_button_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Title = Resources.FILE_SAVE_TITLE, Filter = Resources.FILE_SAVE_FILTER })
            {
                // A cancelled dialog saves nothing and shows no message.
                if (dialog.ShowDialog() == DialogResult.OK && bank_save((int)((Button)sender).Tag, dialog.FileName) != 0)
                {
                    MessageBox.Show(Resources.FILE_SAVE_ERR_MSG, Text);
                }
            }
        }

        void load_button_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Title = Resources.FILE_OPEN_TITLE, Filter = Resources.FILE_OPEN_FILTER })
            {
                if (dialog.ShowDialog() == DialogResult.OK && bank_load((int)((Button)sender).Tag, dialog.FileName) != 0)
                {
                    MessageBox.Show(Resources.FILE_LOAD_ERR_MSG, Text);
                }
            }
        }

        void reset_button_Click(object sender, EventArgs e)
        {
            // Both confirmations must be OK before the controller is reset.
            if (MessageBox.Show(Resources.RESET_WARNING_MSG, Text, MessageBoxButtons.OKCancel) == DialogResult.OK
                && MessageBox.Show(Resources.RESET_WARNING_MSG2, Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                device_reset();
            }
        }

        void soft_reset_button_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.SOFT_RESET_WARNING_MSG, Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                device_soft_reset();
            }
        }

        void device_timer_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms on the UI thread, connecting, disconnecting or doing nothing as
            // device_detect decides.
            device_detect();
        }
    }
}
