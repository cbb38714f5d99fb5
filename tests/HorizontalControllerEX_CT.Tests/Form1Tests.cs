using HID_PnP_Demo;
using HorizontalControllerEX_CT.Properties;
using Xunit;

// The tests share the controller stand-in's settings file, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HorizontalControllerEX_CT.Tests
{
    public class Form1Tests
    {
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
    }
}
