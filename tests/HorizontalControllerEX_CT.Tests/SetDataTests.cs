using HID_PnP_Demo;
using Xunit;

namespace HorizontalControllerEX_CT.Tests
{
    public class SetDataTests
    {
        [Fact]
        public void Data_copy_and_data_load_use_slots_4_to_7_for_bank_1_and_0_to_3_otherwise()
        {
            foreach (int bank in new[] { 0, 1, 2 })
            {
                SetData data = new SetData();
                SetDataFile file = new SetDataFile();
                file.setting_data[2, 5] = 1;
                file.set_type[2] = 2;
                file.mouse_data[2, 3] = 3;
                file.keyboard_data[2, 3] = 4;
                file.volume_data[2, 0] = 5;
                file.sensitivity_data[2] = 6;
                Assert.Equal(0, data.data_copy(bank, file));
                int slot = ((bank == 1) ? 4 : 0) + 2;
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new int[] { data.setting_data[slot, 5], data.set_type[slot], data.mouse_data[slot, 3], data.keyboard_data[slot, 3], data.volume_data[slot, 0], data.sensitivity_data[slot] });
                Assert.Equal(0, data.set_type[(slot + 4) % 8]);

                SetDataFile back = new SetDataFile();
                Assert.Equal(0, data.data_load(bank, back));
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, new int[] { back.setting_data[2, 5], back.set_type[2], back.mouse_data[2, 3], back.keyboard_data[2, 3], back.volume_data[2, 0], back.sensitivity_data[2] });
            }
        }
    
        [Fact]
        public void Clear_methods_refuse_slots_outside_0_to_7_and_clear_only_their_own_side()
        {
            SetData data = filled_slot_3();
            Assert.Equal(1, data.data_clear(8));
            Assert.Equal(1, data.device_data_clear(-1));
            Assert.Equal(1, data.disp_data_clear(8));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, slot_3(data));

            Assert.Equal(0, data.device_data_clear(3));
            Assert.Equal(new[] { 0, 2, 3, 4, 5, 6 }, slot_3(data));

            data = filled_slot_3();
            Assert.Equal(0, data.disp_data_clear(3));
            Assert.Equal(new[] { 1, 0, 0, 0, 0, 100 }, slot_3(data));

            data = filled_slot_3();
            Assert.Equal(0, data.data_clear(3));
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 100 }, slot_3(data));
        }

        static SetData filled_slot_3()
        {
            SetData data = new SetData();
            data.setting_data[3, 0] = 1;
            data.set_type[3] = 2;
            data.mouse_data[3, 0] = 3;
            data.keyboard_data[3, 0] = 4;
            data.volume_data[3, 0] = 5;
            data.sensitivity_data[3] = 6;
            return data;
        }

        static int[] slot_3(SetData p_data)
        {
            return new int[] { p_data.setting_data[3, 0], p_data.set_type[3], p_data.mouse_data[3, 0], p_data.keyboard_data[3, 0], p_data.volume_data[3, 0], p_data.sensitivity_data[3] };
        }
    }
}
