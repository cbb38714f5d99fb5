/*
 * Keeps input settings for eight numbered slots as parallel arrays whose first index is the slot
 * number. The slots form two halves of four: 0–3 and 4–7. SetDataFile is a matching four-slot
 * container marked for XML serialization; SetData.data_copy fills one half from a SetDataFile, and
 * data_load writes one half out into one, so a single four-slot file maps onto either half. Per
 * slot, the six setting_data bytes are kept apart from the rest: device_data_set, device_data_get
 * and device_data_clear touch only them, disp_data_clear touches only the other arrays, and
 * data_clear resets both. Every int-returning method swallows exceptions and returns 0, except the
 * clear methods, which return 1 for a slot outside 0–7.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace HID_PnP_Demo
{
    /// <summary>
    /// 設定データ管理クラス
    /// </summary>
    [Serializable]
    public class SetData
    {
        /// <summary>連番</summary>
        [System.Xml.Serialization.XmlElement("INDEX")]
        public int[] index;
        /// <summary>設定データ</summary>
        [System.Xml.Serialization.XmlElement("SETTING_DATA")]
        public Byte[,] setting_data;
        /// <summary>動作モード</summary>
        [System.Xml.Serialization.XmlElement("SET_TYPE")]
        public Byte[] set_type;
        /// <summary>操作データ(Mouse DATA 0～3)</summary>
        [System.Xml.Serialization.XmlElement("MOUSE_DATA")]
        public Byte[,] mouse_data;
        /// <summary>操作データ(Keyboard DATA 0～3)</summary>
        [System.Xml.Serialization.XmlElement("KEYBOARD_DATA")]
        public Byte[,] keyboard_data;
        /// <summary>操作データ(Volume DATA 0)</summary>
        [System.Xml.Serialization.XmlElement("VOLUME_DATA")]
        public Byte[,] volume_data;
        /// <summary>感度データ</summary>
        [System.Xml.Serialization.XmlElement("SENSITIVITY_DATA")]
        public Byte[] sensitivity_data;

	    /// <summary>
	    /// Allocates every array at eight rows and fills the defaults: index holds the slot number,
	    /// sensitivity is 100 and every other byte is 0. Init, data_clear and disp_data_clear
	    /// restore these same values, so all of them must change together.
	    /// </summary>
	    public SetData()
	    {
		    // An exception here is swallowed, so any field assigned after the failure point would
		    // stay null rather than construction failing.
		    try
		    {
                // データ領域をInit
                index = new Int32[8];
                // Six setting bytes per slot; device_data_set and device_data_get act only when
                // the caller's array has exactly these 8×6 dimensions.
                setting_data = new Byte[8, 6];
                set_type = new Byte[8];
                mouse_data = new Byte[8, 4];
                keyboard_data = new Byte[8, 4];
                // Volume keeps a single byte per slot, so each volume loop in this class runs
                // exactly once.
                volume_data = new Byte[8, 1];
                sensitivity_data = new Byte[8];

                for (int i = 0; i < 8; i++)
                {
                    // 連番
                    index[i] = i;
                    for (int ii = 0; ii < 6; ii++)
                    {
                        setting_data[i, ii] = 0;
                    }
                    // 動作モード
                    set_type[i] = 0;
                    for (int ii = 0; ii < 4; ii++)
                    {
                        mouse_data[i, ii] = 0;
                    }
                    for (int ii = 0; ii < 4; ii++)
                    {
                        keyboard_data[i, ii] = 0;
                    }
                    for (int ii = 0; ii < 1; ii++)
                    {
                        volume_data[i, ii] = 0;
                    }
                    // Sensitivity defaults to 100 rather than 0, so a reset slot is not all zeros.
                    sensitivity_data[i] = 100;

                } // for

		    }
		    catch
		    {
		    }
	    }
        #region 初期化処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns></returns>
        public int Init()
        {
            int ret = 0;
            // Resets all eight slots in place without reallocating, relying on the arrays the
            // constructor made. If a deserializer replaced an array with a shorter one, the
            // IndexOutOfRangeException is swallowed, so slots already written stay reset while
            // later ones keep old values. The result is still 0, so a partial reset looks the same
            // as a full one.
            try
            {
                // データ領域をInit
                for (int i = 0; i < 8; i++)
                {
                    // 連番
                    index[i] = i;
                    for (int ii = 0; ii < 6; ii++)
                    {
                        setting_data[i, ii] = 0;
                    }
                    // 動作モード
                    set_type[i] = 0;
                    for (int ii = 0; ii < 4; ii++)
                    {
                        mouse_data[i, ii] = 0;
                    }
                    for (int ii = 0; ii < 4; ii++)
                    {
                        keyboard_data[i, ii] = 0;
                    }
                    for (int ii = 0; ii < 1; ii++)
                    {
                        volume_data[i, ii] = 0;
                    }
                    sensitivity_data[i] = 100;

                } // for
            }
            catch
            {
            }
            return ret;
        }
        #endregion

        #region リソース解放処理

        /// <summary>
        /// リソース解放処理
        /// </summary>
        /// <returns></returns>
        public int Dispose()
        {
            // Touches no field, so every array stays usable after this call; the result is always
            // 0.
            int ret = 0;

        
            return ret;
        }
        #endregion

        /// <summary>
        /// セッティングをまとめてセットする
        /// </summary>
        /// <param name="p_idx">未使用</param>
        /// <param name="p_device_data">セット元データ</param>
        /// <returns></returns>
        public int device_data_set(int p_idx, Byte[,] p_device_data)
        {
            int ret = 0;
            try
            {
                // Copies only when both dimensions equal those of setting_data (8 rows by 6
                // columns). A mismatched array is ignored, and a null array throws inside the try;
                // both cases still return 0. p_idx plays no part, so the whole table is replaced.
                if (setting_data.GetLength(0) == p_device_data.GetLength(0) && setting_data.GetLength(1) == p_device_data.GetLength(1))
                {
                    for (int i = 0; i < setting_data.GetLength(0); i++)
                    {
                        for (int ii = 0; ii < setting_data.GetLength(1); ii++)
                        {
                            // Row-major flat position of the element, checked against the total
                            // element count; with matching 8×6 arrays the last element, i = 7 and
                            // ii = 5, gives 7*6+5 = 47, which is below the length 48.
                            if (((i * setting_data.GetLength(1)) + ii) < p_device_data.Length)
                            {
                                setting_data[i, ii] = p_device_data[i, ii];
                            }
                        } // for
                    } // for
                } // if
            }
            catch
            {
            }
            return ret;

        }

        /// <summary>
        /// セッティングをまとめて取得する
        /// </summary>
        /// <param name="p_idx">未使用</param>
        /// <param name="p_device_data">取得データ保存先</param>
        /// <returns></returns>
        public int device_data_get(int p_idx, ref Byte[,] p_device_data)
        {
            int ret = 0;
            try
            {
                // The caller's array is filled in place, not replaced through the ref. The caller
                // must therefore pass an 8×6 array that is already allocated; a mismatched or null
                // array is left untouched and 0 is returned.
                if (setting_data.GetLength(0) == p_device_data.GetLength(0) && setting_data.GetLength(1) == p_device_data.GetLength(1))
                {
                    for (int i = 0; i < setting_data.GetLength(0); i++)
                    {
                        for (int ii = 0; ii < setting_data.GetLength(1); ii++)
                        {
                            if (((i * setting_data.GetLength(1)) + ii) < p_device_data.Length)
                            {
                                p_device_data[i, ii] = setting_data[i, ii];
                            }
                        }
                    } // for
                }
            }
            catch
            {
            }
            return ret;

        }

        /// <summary>
        /// 管理データをクリア
        /// </summary>
        /// <param name="p_idx">0～7</param>
        /// <returns></returns>
        public int data_clear(int p_idx)
        {
            int ret = 0;
            try
            {
                // A slot outside 0–7 changes nothing and yields 1; otherwise the result is 0.
                if (0 <= p_idx && p_idx < 8)
                {
                    // Resets the slot to the constructor's defaults, which covers both what
                    // device_data_clear and what disp_data_clear reset. index is left as it is.
                    for (int i = 0; i < 6; i++)
                    {
                        setting_data[p_idx, i] = 0;
                    }
                    // 動作モード
                    set_type[p_idx] = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        mouse_data[p_idx, i] = 0;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        keyboard_data[p_idx, i] = 0;
                    }
                    for (int i = 0; i < 1; i++)
                    {
                        volume_data[p_idx, i] = 0;
                    }
                    sensitivity_data[p_idx] = 100;
  
                }
                else
                {
                    ret = 1;
                }
            }
            catch
            {
            }
            return ret;

        }

        /// <summary>
        /// 設定データをクリア
        /// </summary>
        /// <param name="p_idx">0～7</param>
        public int device_data_clear(int p_idx)
        {
            int ret = 0;
            try
            {
                if (0 <= p_idx && p_idx < 8)
                {
                    // Only the six setting bytes are zeroed; set_type, the mouse, keyboard and
                    // volume bytes, and sensitivity keep their values.
                    for (int i = 0; i < 6; i++)
                    {
                        setting_data[p_idx, i] = 0;
                    }
                }
                else
                {
                    ret = 1;
                }
            }
            catch
            {
            }
            return ret;

        }
        /// <summary>
        /// 操作データをクリア
        /// </summary>
        /// <param name="p_idx">0～7</param>
        public int disp_data_clear(int p_idx)
        {
            int ret = 0;
            try
            {
                if (0 <= p_idx && p_idx < 8)
                {
                    // 動作モード
                    set_type[p_idx] = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        mouse_data[p_idx, i] = 0;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        keyboard_data[p_idx, i] = 0;
                    }
                    for (int i = 0; i < 1; i++)
                    {
                        volume_data[p_idx, i] = 0;
                    }
                    sensitivity_data[p_idx] = 100;
                }
                else
                {
                    ret = 1;
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 登録状況を全クリアする
        /// </summary>
        /// <returns></returns>
        public int ir_data_all_clear()
        {
            int ret = 0;
            try
            {
                // Delegates to Init, so all eight slots return to their defaults; Init's result is
                // discarded and 0 is returned.
                Init();
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 面を指定してデータコピー
        /// </summary>
        /// <param name="p_copy_ab">0 : A面, 1 : B面</param>
        /// <param name="p_cop_data">コピー元構造体</param>
        /// <returns>0:正常終了</returns>
        public int data_copy(int p_copy_ab, SetDataFile p_cop_data)
        {
            int ret = 0;
            // If the file's arrays have fewer than four rows, the exception stops the copy
            // partway, leaving this half partly overwritten while 0 is still returned.
            try
            {
                // Row offset of the target half inside this object's eight slots.
                int sidx = 0;
                // A SetDataFile holds four slots, exactly one half of this object.
                int max = 4;

                // Any p_copy_ab other than 0 or 1 keeps sidx at 0, so it behaves like the A half.
                if (p_copy_ab == 0)
                {
                    sidx = 0;
                }
                else if (p_copy_ab == 1)
                {
                    sidx = 4;
                }

                // File row i goes to slot sidx+i; for example, with p_copy_ab = 1, file row 2
                // lands in slot 6. index is not copied, so slot numbers here stay 0–7.
                for (int i = 0; i < max; i++)
                {
                    for (int ii = 0; ii < 6; ii++)
                    {
                        setting_data[(sidx + i), ii] = p_cop_data.setting_data[i, ii];
                    }
                    set_type[(sidx + i)] = p_cop_data.set_type[i];
                    for (int ii = 0; ii < 4; ii++)
                    {
                        mouse_data[(sidx + i), ii] = p_cop_data.mouse_data[i, ii];
                    }
                    for (int ii = 0; ii < 4; ii++)
                    {
                        keyboard_data[(sidx + i), ii] = p_cop_data.keyboard_data[i, ii];
                    }
                    for (int ii = 0; ii < 1; ii++)
                    {
                        volume_data[(sidx + i), ii] = p_cop_data.volume_data[i, ii];
                    }
                    sensitivity_data[(sidx + i)] = p_cop_data.sensitivity_data[i];
                }

            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 面を指定してデータコピー
        /// </summary>
        /// <param name="p_copy_ab">0 : A面, 1 : B面</param>
        /// <param name="p_cop_data">コピー先構造体</param>
        /// <returns>0:正常終了</returns>
        public int data_load(int p_copy_ab, SetDataFile p_cop_data)
        {
            // Reverse of data_copy: slot sidx+i is written into file row i, overwriting the
            // caller's SetDataFile in place.
            int ret = 0;
            try
            {
                int sidx = 0;
                int max = 4;

                // Same selection as data_copy: 1 picks slots 4–7, and 0 or any other value picks
                // slots 0–3.
                if (p_copy_ab == 0)
                {
                    sidx = 0;
                }
                else if (p_copy_ab == 1)
                {
                    sidx = 4;
                }

                // With p_copy_ab = 1, slot 5 becomes file row 1; the file's index array is not
                // written, so it keeps 0–3 whichever half the data came from.
                for (int i = 0; i < max; i++)
                {
                    for (int ii = 0; ii < 6; ii++)
                    {
                        p_cop_data.setting_data[i, ii] = setting_data[(sidx + i), ii];
                    }
                    p_cop_data.set_type[i] = set_type[(sidx + i)];
                    for (int ii = 0; ii < 4; ii++)
                    {
                        p_cop_data.mouse_data[i, ii] = mouse_data[(sidx + i), ii];
                    }
                    for (int ii = 0; ii < 4; ii++)
                    {
                        p_cop_data.keyboard_data[i, ii] = keyboard_data[(sidx + i), ii];
                    }
                    for (int ii = 0; ii < 1; ii++)
                    {
                        p_cop_data.volume_data[i, ii] = volume_data[(sidx + i), ii];
                    }
                    // A file whose arrays are shorter than four rows throws partway, leaving it
                    // partly filled while 0 is still returned.
                    p_cop_data.sensitivity_data[i] = sensitivity_data[(sidx + i)];
                }

            }
            catch
            {
            }
            return ret;
        }


    } // class

    /// <summary>
    /// 設定ファイル
    /// </summary>
    [Serializable]
    public class SetDataFile
    {
        /// <summary>連番</summary>
        [System.Xml.Serialization.XmlElement("INDEX")]
        public int[] index;
        /// <summary>設定データ</summary>
        [System.Xml.Serialization.XmlElement("SETTING_DATA")]
        public Byte[,] setting_data;
        /// <summary>動作モード</summary>
        [System.Xml.Serialization.XmlElement("SET_TYPE")]
        public Byte[] set_type;
        /// <summary>操作データ(Mouse DATA 0～3)</summary>
        [System.Xml.Serialization.XmlElement("MOUSE_DATA")]
        public Byte[,] mouse_data;
        /// <summary>操作データ(Keyboard DATA 0～3)</summary>
        [System.Xml.Serialization.XmlElement("KEYBOARD_DATA")]
        public Byte[,] keyboard_data;
        /// <summary>操作データ(Volume DATA 0)</summary>
        [System.Xml.Serialization.XmlElement("VOLUME_DATA")]
        public Byte[,] volume_data;
        /// <summary>感度データ</summary>
        [System.Xml.Serialization.XmlElement("SENSITIVITY_DATA")]
        public Byte[] sensitivity_data;

        /// <summary>
        /// Same defaults as SetData but with four rows, matching one half: index runs 0–3,
        /// sensitivity is 100 and every other byte is 0.
        /// </summary>
        public SetDataFile()
        {
            try
            {
                // データ領域をInit
                index = new Int32[4];
                // Four rows here against eight in SetData; data_copy and data_load address only
                // rows 0–3 of these arrays.
                setting_data = new Byte[4, 6];
                set_type = new Byte[4];
                mouse_data = new Byte[4, 4];
                keyboard_data = new Byte[4, 4];
                volume_data = new Byte[4, 1];
                sensitivity_data = new Byte[4];

                for (int i = 0; i < 4; i++)
                {
                    // 連番
                    index[i] = i;
                    for (int ii = 0; ii < 6; ii++)
                    {
                        setting_data[i, ii] = 0;
                    }
                    // 動作モード
                    set_type[i] = 0;
                    for (int ii = 0; ii < 4; ii++)
                    {
                        mouse_data[i, ii] = 0;
                    }
                    for (int ii = 0; ii < 4; ii++)
                    {
                        keyboard_data[i, ii] = 0;
                    }
                    for (int ii = 0; ii < 1; ii++)
                    {
                        volume_data[i, ii] = 0;
                    }
                    sensitivity_data[i] = 100;

                } // for

            }
            catch
            {
            }
        }
        #region 初期化処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns></returns>
        public int Init()
        {
            int ret = 0;
            // Resets the four rows in place and rewrites index as 0–3. An array shorter than four
            // rows throws, and the exception is swallowed after a partial reset.
            try
            {
                // データ領域をInit
                for (int i = 0; i < 4; i++)
                {
                    // 連番
                    index[i] = i;
                    for (int ii = 0; ii < 6; ii++)
                    {
                        setting_data[i, ii] = 0;
                    }
                    // 動作モード
                    set_type[i] = 0;
                    for (int ii = 0; ii < 4; ii++)
                    {
                        mouse_data[i, ii] = 0;
                    }
                    for (int ii = 0; ii < 4; ii++)
                    {
                        keyboard_data[i, ii] = 0;
                    }
                    for (int ii = 0; ii < 1; ii++)
                    {
                        volume_data[i, ii] = 0;
                    }
                    sensitivity_data[i] = 100;

                } // for
            }
            catch
            {
            }
            // Always 0, whether or not the reset completed.
            return ret;
        }
        #endregion

        #region リソース解放処理

        /// <summary>
        /// リソース解放処理
        /// </summary>
        /// <returns></returns>
        public int Dispose()
        {
            // Changes no field, so the arrays stay usable; the result is always 0.
            int ret = 0;


            return ret;
        }
        #endregion
    }
}
