/*
 * Drives the main window the way a user would, through its controls and the methods they call.
 * Each test builds fresh forms and expects what one form wrote to the controller to come back when
 * a later form is constructed. Rows 0 to 3 of each control array belong to bank 0 and rows 4 to 7
 * to bank 1. The bank, reset and detect methods return 0 on success and 1 on refusal.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HID_PnP_Demo;
using HorizontalControllerEX_CT.Properties;
using Xunit;

// The tests share the controller stand-in's settings file, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HorizontalControllerEX_CT.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Constructing the form is enough to find the controller and fill the title, status and
        /// firmware version labels.
        /// </summary>
        [Fact]
        public void Start_opens_the_window_with_its_texts()
        {
            using (Form1 form = new Form1())
            {
                Assert.Equal(Resources.APPLICATION_NAME, form.Text);
                Assert.Equal(Resources.DEVICE_FOUND, form.status_label.Text);
                Assert.Equal(Resources.FW_VERSION + " 1.00 (stand-in)", form.version_label.Text);
            }
        }

        [Fact]
        public void Bank_B_written_is_read_back_and_bank_A_is_untouched()
        {
            // Snapshot of the first 24 bytes of setting_data's storage, taken before any edits, to
            // prove that writing bank 1 leaves them unchanged.
            Byte[] bank_a = new Byte[24];
            using (Form1 form = new Form1())
            {
                Buffer.BlockCopy(form.set_data.setting_data, 0, bank_a, 0, 24);
                // Only rows 4 to 7 are edited, so every change lands in bank 1.
                form.type_box[4].SelectedIndex = 7;
                // The handler is called directly, and the box should show the pressed key as
                // "Shift+B".
                form.key_box_KeyDown(form.key_box[4], new KeyEventArgs(Keys.B | Keys.Shift));
                form.type_box[5].SelectedIndex = 5;
                form.move_x_box[5].Value = -20;
                form.move_y_box[5].Value = 30;
                form.type_box[6].SelectedIndex = 9;
                form.type_box[7].SelectedIndex = 0;
                form.sensitivity_box[7].Value = 180;
                Assert.Equal(0, form.bank_write(1));
            }
            // A second form must read bank 1 back from the controller, since the first form has
            // already been disposed.
            using (Form1 form = new Form1())
            {
                Assert.Equal(7, form.type_box[4].SelectedIndex);
                Assert.Equal("Shift+B", form.key_box[4].Text);
                Assert.Equal(5, form.type_box[5].SelectedIndex);
                Assert.Equal(-20, form.move_x_box[5].Value);
                Assert.Equal(30, form.move_y_box[5].Value);
                Assert.Equal(9, form.type_box[6].SelectedIndex);
                Assert.Equal(0, form.type_box[7].SelectedIndex);
                Assert.Equal(180, form.sensitivity_box[7].Value);
                Byte[] bank_a_now = new Byte[24];
                Buffer.BlockCopy(form.set_data.setting_data, 0, bank_a_now, 0, 24);
                Assert.Equal(bank_a, bank_a_now);
            }
        }

        /// <summary>
        /// Runs the key box through five presses. A modifier key pressed alone, as with ShiftKey
        /// here, adds nothing to the text. The fifth press (Alt+Z) is dropped because three keys,
        /// A, F1 and D1, are already held, which gives "Ctrl+A+F1+D1".
        /// </summary>
        [Fact]
        public void Key_box_takes_up_to_three_keys_with_modifiers_and_clears()
        {
            using (Form1 form = new Form1())
            {
                form.key_box_KeyDown(form.key_box[0], new KeyEventArgs(Keys.A | Keys.Control));
                form.key_box_KeyDown(form.key_box[0], new KeyEventArgs(Keys.ShiftKey | Keys.Shift));
                form.key_box_KeyDown(form.key_box[0], new KeyEventArgs(Keys.F1));
                form.key_box_KeyDown(form.key_box[0], new KeyEventArgs(Keys.D1));
                form.key_box_KeyDown(form.key_box[0], new KeyEventArgs(Keys.Z | Keys.Alt));
                Assert.Equal("Ctrl+A+F1+D1", form.key_box[0].Text);
                // The clear button empties the box back to the empty-key text.
                form.clear_button_Click(form.clear_button[0], EventArgs.Empty);
                Assert.Equal(Resources.KEYBOARD_SET_KEY_EMPTY, form.key_box[0].Text);
            }
        }
    
        [Fact]
        public void Bank_A_saved_to_a_file_loads_into_bank_B()
        {
            // GetTempFileName creates an empty file that bank_save then overwrites.
            string path = Path.GetTempFileName();
            using (Form1 form = new Form1())
            {
                form.type_box[0].SelectedIndex = 6;
                form.scroll_box[0].Value = -3;
                form.type_box[3].SelectedIndex = 8;
                form.sensitivity_box[3].Value = 42;
                // Bank 0 is saved and the file is loaded into bank 1, so rows 0 and 3 reappear in
                // rows 4 and 7.
                Assert.Equal(0, form.bank_save(0, path));
                Assert.Equal(0, form.bank_load(1, path));
                Assert.Equal(6, form.type_box[4].SelectedIndex);
                Assert.Equal(-3, form.scroll_box[4].Value);
                Assert.Equal(8, form.type_box[7].SelectedIndex);
                Assert.Equal(42, form.sensitivity_box[7].Value);
                // Row 0 keeping its value shows that loading into bank 1 leaves bank 0 alone.
                Assert.Equal(6, form.type_box[0].SelectedIndex);
            }
            File.Delete(path);
        }

        [Fact]
        public void A_file_that_is_not_a_settings_file_leaves_the_bank_unchanged()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not a settings file");
            using (Form1 form = new Form1())
            {
                form.type_box[4].SelectedIndex = 10;
                // bank_load refuses the file with 1 and keeps the value 10 that was set on screen
                // in bank 1.
                Assert.Equal(1, form.bank_load(1, path));
                Assert.Equal(10, form.type_box[4].SelectedIndex);
            }
            File.Delete(path);
        }
    
        /// <summary>
        /// Both banks are written with non-default values before device_reset. A new form should
        /// then see type index 0 and sensitivity 100 in all eight rows.
        /// </summary>
        [Fact]
        public void Reset_leaves_the_controller_holding_the_defaults()
        {
            using (Form1 form = new Form1())
            {
                form.type_box[1].SelectedIndex = 3;
                form.sensitivity_box[6].Value = 7;
                Assert.Equal(0, form.bank_write(0));
                Assert.Equal(0, form.bank_write(1));
                Assert.Equal(0, form.device_reset());
            }
            using (Form1 form = new Form1())
            {
                for (int i = 0; i < 8; i++)
                {
                    Assert.Equal(0, form.type_box[i].SelectedIndex);
                    Assert.Equal(100, form.sensitivity_box[i].Value);
                }
            }
        }

        /// <summary>
        /// Row 2 is written to bank 0 as 4, then changed on screen to 1 without writing.
        /// </summary>
        [Fact]
        public void Soft_reset_drops_the_controller_until_it_is_found_again()
        {
            using (Form1 form = new Form1())
            {
                form.type_box[2].SelectedIndex = 4;
                Assert.Equal(0, form.bank_write(0));
                form.type_box[2].SelectedIndex = 1;
                // After a soft reset the status shows the controller as not found, until
                // device_detect finds it and reloads the stored 4 in place of the unsaved 1.
                Assert.Equal(0, form.device_soft_reset());
                Assert.Equal(Resources.DEVICE_NOT_FOUND, form.status_label.Text);
                Assert.Equal(0, form.device_detect());
                Assert.Equal(Resources.DEVICE_FOUND, form.status_label.Text);
                Assert.Equal(4, form.type_box[2].SelectedIndex);
            }
        }
    }
}
