/*
 * Turns the description of a CAN sender into lines of the form "Key: value" and reads such text
 * back into properties. Parse is tolerant: unknown keys, lines without a colon and values that
 * fail to convert are skipped. Any field not set from the text keeps its default value. ToString
 * writes every property in a fixed order, and IPv4 addresses are stored as packed 32-bit numbers
 * and converted both ways by the two private helpers.
 */
using System;
using System.Linq;
using System.Text;

namespace valleLia.Blocks.Logggen_Und_Kommunikation_
{
    ///-----------------------------------------------------------------------
    ///
    /// Class:   CanBusSendCommandTextData
    /// 
    /// <summary>
    /// Beschreibung eines CAN-Senders als Text im Format "Name: Wert" je Zeile.
    /// </summary>
    ///
    ///-----------------------------------------------------------------------

    public class CanBusSendCommandTextData
    {

        #region Block - Variable und Property-definitionen

        public byte BlockID { get; set; }
        public int Format { get; set; }
        public int Blatt { get; set; }
        public byte SystemId { get; set; }
        /// <summary>
        /// Addresses are packed with the first octet in the top byte.
        /// </summary>
        public uint ETH_IP { get; set; }
        public uint WIFI_IP { get; set; }
        public int CanId { get; set; }
        public int IntervalMS { get; set; }

        /// <summary>
        /// Text fields start with placeholder values, so a parse that never sees a key still yields
        /// readable output.
        /// </summary>
        public string Source { get; set; } = "branotro";
        public string BlockName { get; set; } = "?";
        public string Unit { get; set; } = "";
        public string SnNr { get; set; } = "-1";
        public string SystemName { get; set; } = "?";
        public string Version { get; set; } = "-1";
        public string Com1Name { get; set; } = "?";
        public string Com2Name { get; set; } = "?";
        public string Com3Name { get; set; } = "?";
        public string Com4Name { get; set; } = "?";
        public string Com5Name { get; set; } = "?";
        public string Com6Name { get; set; } = "?";
        public string Com7Name { get; set; } = "?";
        public string Com8Name { get; set; } = "?";

        #endregion


        #region work methods auto code section

        /// <summary>
        /// Text zeilenweise einlesen, unbekannte oder fehlerhafte Einträge werden übergangen
        /// </summary>
        public static CanBusSendCommandTextData Parse(string input)
        {
            CanBusSendCommandTextData result = new CanBusSendCommandTextData();

            // Splits only on '\n'; a trailing '\r' from Windows line ends is removed by the Trim
            // calls below. A null input throws before any line is read.
            foreach (string line in input.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Only the first colon separates key and value, so values may contain further
                // colons.
                int separator = line.IndexOf(':');
                if (separator < 0)
                    continue;

                string key = line.Substring(0, separator).Trim();
                string value = line.Substring(separator + 1).Trim();

                try
                {
                    // Keys match case-sensitively. A key that appears more than once keeps its
                    // last value that parsed.
                    switch (key)
                    {
                        case "Source": result.Source = value; break;
                        case "Com1Name": result.Com1Name = value; break;
                        case "Com2Name": result.Com2Name = value; break;
                        case "Com3Name": result.Com3Name = value; break;
                        case "Com4Name": result.Com4Name = value; break;
                        case "Com5Name": result.Com5Name = value; break;
                        case "Com6Name": result.Com6Name = value; break;
                        case "Com7Name": result.Com7Name = value; break;
                        case "Com8Name": result.Com8Name = value; break;
                        case "CanId": result.CanId = int.Parse(value); break;
                        case "IntervalMS": result.IntervalMS = int.Parse(value); break;
                        case "BlockName": result.BlockName = value; break;
                        case "Format": result.Format = int.Parse(value); break;
                        case "Unit": result.Unit = value; break;
                        case "Blatt": result.Blatt = int.Parse(value); break;
                        case "SnNr": result.SnNr = value; break;
                        case "SystemName": result.SystemName = value; break;
                        case "SystemId": result.SystemId = byte.Parse(value); break;
                        case "ETH_IP": result.ETH_IP = ParseIPv4(value); break;
                        case "WIFI_IP": result.WIFI_IP = ParseIPv4(value); break;
                        case "Version": result.Version = value; break;
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("Source: " + Source);
            sb.AppendLine("Com1Name: " + Com1Name);
            sb.AppendLine("Com2Name: " + Com2Name);
            sb.AppendLine("Com3Name: " + Com3Name);
            sb.AppendLine("Com4Name: " + Com4Name);
            sb.AppendLine("Com5Name: " + Com5Name);
            sb.AppendLine("Com6Name: " + Com6Name);
            sb.AppendLine("Com7Name: " + Com7Name);
            sb.AppendLine("Com8Name: " + Com8Name);
            sb.AppendLine(string.Format("CanId: {0}", CanId));
            sb.AppendLine(string.Format("IntervalMS: {0}", IntervalMS));
            // From here on, entries are written without a space after the colon; Parse trims the
            // value, so both forms read back the same.
            sb.AppendLine("BlockName:" + BlockName);
            sb.AppendLine(string.Format("Format:{0}", Format));
            sb.AppendLine("Unit:" + Unit);
            sb.AppendLine(string.Format("Blatt:{0}", Blatt));
            sb.AppendLine("SnNr:" + SnNr);
            sb.AppendLine("SystemName:" + SystemName);
            sb.AppendLine(string.Format("SystemId:{0}", SystemId));
            sb.AppendLine("ETH_IP:" + IPv4ToString(ETH_IP));
            sb.AppendLine("WIFI_IP:" + IPv4ToString(WIFI_IP));
            sb.AppendLine("Version:" + Version);

            return sb.ToString();
        }

        private static uint ParseIPv4(string ip)
        {
            // Any count of parts other than four yields 0 instead of an error.
            string[] parts = ip.Split('.');
            if (parts.Length != 4)
                return 0;

            return ((uint)byte.Parse(parts[0]) << 24) |
                   ((uint)byte.Parse(parts[1]) << 16) |
                   ((uint)byte.Parse(parts[2]) << 8) |
                   byte.Parse(parts[3]);
        }

        private static string IPv4ToString(uint ip)
        {
            return string.Join(".", new object[] { (ip >> 24) & 0xFF, (ip >> 16) & 0xFF, (ip >> 8) & 0xFF, ip & 0xFF });
        }

        #endregion

    }
}
