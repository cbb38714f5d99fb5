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
    }
}
