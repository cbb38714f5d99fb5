/*
 * Checks how SetData moves a bank's four slots to and from a SetDataFile. Bank 1 uses slots 4 to 7
 * and any other bank number uses slots 0 to 3. Also checks the three clear methods, which refuse
 * slots outside 0 to 7 with 1 and otherwise reset different groups of a slot's values.
 */
using HID_PnP_Demo;
using Xunit;

namespace HorizontalControllerEX_CT.Tests
{
    public class SetDataTests
    {
        /// <summary>
        /// The six values that filled_slot_3 places in slot 3, in the order that values reads them
        /// back.
        /// </summary>
        static readonly int[] FILLED = { 1, 2, 3, 4, 5, 6 };

        [Fact]
        public void Data_copy_and_data_load_use_slots_4_to_7_for_bank_1_and_0_to_3_otherwise()
        {
            SetDataFile file = new SetDataFile();
            // Saving as bank 0 puts slot 3 into the file's fourth position. Copying that file as
            // bank 1 then lands it in slot 7, and as bank 0 or 2 in slot 3.
            Assert.Equal(0, filled_slot_3().data_load(0, file));
            foreach (int bank in new[] { 0, 1, 2 })
            {
                SetData data = new SetData();
                Assert.Equal(0, data.data_copy(bank, file));
                int slot = (bank == 1) ? 7 : 3;
                Assert.Equal(FILLED, values(data, slot));
                // The matching slot of the other bank, for example 3 to 7 or 7 to 3, must stay
                // zero.
                Assert.Equal(0, data.set_type[(slot + 4) % 8]);

                // Round trip: this bank is written to a new file, which is then read back as bank
                // 0 and must again show slot 3 filled.
                SetDataFile back = new SetDataFile();
                Assert.Equal(0, data.data_load(bank, back));
                SetData again = new SetData();
                again.data_copy(0, back);
                Assert.Equal(FILLED, values(again, 3));
            }
        }

        [Fact]
        public void Clear_methods_refuse_slots_outside_0_to_7_and_clear_only_their_own_side()
        {
            SetData data = filled_slot_3();
            Assert.Equal(1, data.data_clear(8));
            Assert.Equal(1, data.device_data_clear(-1));
            Assert.Equal(1, data.disp_data_clear(8));
            Assert.Equal(FILLED, values(data, 3));

            // device_data_clear zeroes only the setting_data value and keeps the other five.
            Assert.Equal(0, data.device_data_clear(3));
            Assert.Equal(new[] { 0, 2, 3, 4, 5, 6 }, values(data, 3));

            data = filled_slot_3();
            // disp_data_clear keeps setting_data, zeroes type, mouse, keyboard and volume, and
            // sets sensitivity back to 100.
            Assert.Equal(0, data.disp_data_clear(3));
            Assert.Equal(new[] { 1, 0, 0, 0, 0, 100 }, values(data, 3));

            data = filled_slot_3();
            Assert.Equal(0, data.data_clear(3));
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 100 }, values(data, 3));
        }

        static SetData filled_slot_3()
        {
            SetData data = new SetData();
            data.setting_data[3, 5] = 1;
            data.set_type[3] = 2;
            data.mouse_data[3, 3] = 3;
            data.keyboard_data[3, 3] = 4;
            data.volume_data[3, 0] = 5;
            data.sensitivity_data[3] = 6;
            return data;
        }

        static int[] values(SetData p_data, int p_idx)
        {
            return new int[] { p_data.setting_data[p_idx, 5], p_data.set_type[p_idx], p_data.mouse_data[p_idx, 3], p_data.keyboard_data[p_idx, 3], p_data.volume_data[p_idx, 0], p_data.sensitivity_data[p_idx] };
        }
    }
}
