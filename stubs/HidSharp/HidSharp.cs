// Stand-in for the HidSharp library and the controller, which are not here: only the HidSharp
// members that Form1 calls, and behind them a stand-in controller that answers Form1's commands
// from its own state. Its 48 setting bytes are kept in a file beside this assembly, so that what
// was written survives a restart of the tool, as the controller's memory does.
using System;
using System.IO;
using System.Text;

namespace HidSharp
{
    public class DeviceList
    {
        public static DeviceList Local { get; } = new DeviceList();

        /// <summary>The stand-in controller is always plugged in.</summary>
        public HidDevice GetHidDeviceOrNull(int? vendorID, int? productID)
        {
            return new HidDevice();
        }
    }

    public class HidDevice
    {
        public bool TryOpen(out HidStream stream)
        {
            stream = new HidStream();
            return true;
        }
    }

    public class HidStream : IDisposable
    {
        const string VERSION = "1.00 (stand-in)";
        static readonly string STATE_PATH = Path.Combine(Path.GetDirectoryName(typeof(HidStream).Assembly.Location), "controller-standin.bin");

        byte[] answer;
        bool open = true;

        public int ReadTimeout { get; set; }

        /// <summary>Takes one command report: byte 1 the command, its data from byte 2.</summary>
        public void Write(byte[] buffer)
        {
            if (!open)
            {
                throw new IOException("The stream is closed.");
            }
            byte[] settings = new byte[48];
            if (File.Exists(STATE_PATH))
            {
                settings = File.ReadAllBytes(STATE_PATH);
            }
            else
            {
                // defaults: type 0, zeros, sensitivity 100 in every slot
                for (int i = 0; i < 8; i++)
                {
                    settings[i * 6 + 5] = 100;
                }
            }
            answer = new byte[65];
            answer[1] = buffer[1];
            switch (buffer[1])
            {
                case 0x80: // read version
                    Encoding.ASCII.GetBytes(VERSION).CopyTo(answer, 2);
                    break;
                case 0x81: // read settings
                    settings.CopyTo(answer, 2);
                    break;
                case 0x82: // write a bank: first slot, count, then count x 6 bytes
                    if ((buffer[2] != 0 && buffer[2] != 4) || buffer[3] != 4)
                    {
                        answer[2] = 1;
                        break;
                    }
                    Array.Copy(buffer, 4, settings, buffer[2] * 6, buffer[3] * 6);
                    File.WriteAllBytes(STATE_PATH, settings);
                    break;
                case 0x83: // soft reset: the controller restarts and drops the stream, no answer
                    open = false;
                    answer = null;
                    break;
                default:
                    answer = null;
                    break;
            }
        }

        /// <summary>Gives the answer to the last command, or times out.</summary>
        public int Read(byte[] buffer)
        {
            if (!open)
            {
                throw new IOException("The stream is closed.");
            }
            if (answer == null)
            {
                throw new TimeoutException();
            }
            int count = Math.Min(buffer.Length, answer.Length);
            Array.Copy(answer, buffer, count);
            answer = null;
            return count;
        }

        public void Dispose()
        {
            open = false;
        }
    }
}
