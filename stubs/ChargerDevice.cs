// Stand-in for the IOT charger that the BLE page talks to. It is a plain stand-in, not the charger's
// firmware: the devices in range are the ones the user lists in the environment variable
// BLE_STUB_DEVICES ("ADDRESS,RSSI,NAME;..." with ADDRESS 12 hex digits, RSSI in dBm, NAME may be empty).
// Each frame written to it is printed in hex on standard output and answered in the page's frame
// layout, with the taken opcode | 0x800 and state 00. Data packets (0x64, 0xF1) are answered once per
// window that the last start frame (0x63, 0xF0) announced in its TLV A3; before any start frame, never.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Charger_IOT_Tools.Stubs
{
    internal class ChargerDevice
    {
        internal class Listing
        {
            public ulong Address;
            public short Rssi;
            public string Name;
        }

        int window = 0;
        int data_count = 0;

        /// <summary>The devices listed in BLE_STUB_DEVICES.</summary>
        public static List<Listing> InRange()
        {
            List<Listing> listings = new List<Listing>();
            string devices = Environment.GetEnvironmentVariable("BLE_STUB_DEVICES") ?? "";
            foreach (string entry in devices.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = entry.Split(',');
                listings.Add(new Listing
                {
                    Address = ulong.Parse(fields[0].Trim(), NumberStyles.HexNumber),
                    Rssi = short.Parse(fields[1].Trim()),
                    Name = fields.Length > 2 ? fields[2].Trim() : ""
                });
            }
            return listings;
        }

        /// <summary>Takes a frame; gives the answer, or null when none is due.</summary>
        public byte[] Take(byte[] frame)
        {
            Console.WriteLine("Charger ← " + BitConverter.ToString(frame).Replace('-', ' '));
            int opcode = (frame[7] << 8) | frame[8];
            if (opcode == 0x63 || opcode == 0xF0)
            {
                window = StartWindow(frame);
                data_count = 0;
            }
            else if (opcode == 0x64 || opcode == 0xF1)
            {
                data_count++;
                if (window == 0 || data_count % window != 0) return null;
            }

            byte[] answer = new byte[11];
            answer[0] = 0xFF;
            answer[1] = 0x09;
            answer[2] = (byte)answer.Length;
            answer[3] = 0x00;
            answer[4] = 0x03;
            answer[5] = 0x01;
            answer[6] = frame[6];
            answer[7] = (byte)((opcode | 0x800) >> 8);
            answer[8] = (byte)(opcode & 0xFF);
            answer[9] = 0x00;
            for (int i = 0; i < 10; i++)
            {
                answer[10] ^= answer[i];
            }
            return answer;
        }

        /// <summary>The value of TLV A3 (tag, length, type, value) in a start frame.</summary>
        static int StartWindow(byte[] frame)
        {
            int end = frame[2] | (frame[3] << 8);
            for (int i = 9; i + 1 < end - 1; i += 2 + frame[i + 1])
            {
                if (frame[i] != 0xA3) continue;
                int value = 0;
                for (int k = frame[i + 1] - 1; k >= 1; k--)
                {
                    value = (value << 8) | frame[i + 2 + k];
                }
                return value;
            }
            return 0;
        }
    }
}
