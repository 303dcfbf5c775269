// Windows Bluetooth stand-in (stubs/WindowsBluetooth): a plain stand-in for the Windows Bluetooth LE
// API that 002_CLBluetooth's net10.0 build compiles against, because Windows' Bluetooth stack and a
// real device are not here. This file holds the devices it plays: the setting CL_BLUETOOTH_DEVICES
// lists them, one entry per device, entries separated by ';':
//
//     ADDRESS,Name,SERIAL,host:port      e.g. 0A1B2C3D4E5F,StandIn,000102030405,127.0.0.1:215
//
// ADDRESS is the Bluetooth address (12 hex digits), SERIAL the 6-byte serial it advertises (12 hex
// digits, may be empty), host:port the TCP endpoint of the device stand-in (stubs/DeviceStandIn).
// Each frame written to the device's Rx characteristic goes there over TCP, and the reply comes back
// as Tx notifications of the negotiated PDU size less the 3-byte ATT header. A lost TCP exchange is a
// lost connection: the device reports Disconnected.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Windows.Devices.Bluetooth
{
    internal sealed class StandInDevice
    {
        public const string Setting = "CL_BLUETOOTH_DEVICES";

        public ulong Address;
        public string Name;
        public byte[] Serial;
        public string Host;
        public int Port;

        public static List<StandInDevice> Configured()
        {
            var devices = new List<StandInDevice>();
            foreach (var entry in (Environment.GetEnvironmentVariable(Setting) ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var fields = entry.Split(',');
                int colon = fields[3].LastIndexOf(':');
                devices.Add(new StandInDevice
                {
                    Address = Convert.ToUInt64(fields[0], 16),
                    Name = fields[1],
                    Serial = fields[2].Length == 0 ? null : Convert.FromHexString(fields[2]),
                    Host = fields[3][..colon],
                    Port = int.Parse(fields[3][(colon + 1)..])
                });
            }
            return devices;
        }

        public static StandInDevice Find(ulong address) => Configured().FirstOrDefault(d => d.Address == address);
    }
}
