/*
 * Public properties for the block's numeric and text settings, each backed by a field and mirrored
 * to the device record at Id * 200 + its offset. The offsets are 68, 72 and 76 for the three ints
 * and 80 to 150 in 10-byte steps for the eight names. A setter does nothing if the value equals
 * its field. Otherwise, when Device and Device.commands exist, it writes to the device first, then
 * stores the value and raises PropertyChanged, which for names also updates the Com connection
 * label. Without a device, only the field and the event change. InitBlockDetails and
 * BlockDataDetailsUpdate set the fields directly and bypass these setters.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Numerics;
using valleLia.Tools;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {

        /// <summary>
        /// int32, input
        /// </summary>
        public int can_id_var
        {
            get { return _can_id_var; }
            set
            {
                // The equality check keeps repeated assignments, such as SetDefaults on a fresh
                // block, from sending anything.
                if (_can_id_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // The device write comes before the field is stored; with Id 1 it writes 4
                    // bytes at 200 + 68 = 268.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                }
                _can_id_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("can_id_var"));
            }
        }

        /// <summary>
        /// uint32, input, min intervall in ms between messages to send
        /// </summary>
        public int interval_ms_var
        {
            get { return _interval_ms_var; }
            set
            {
                if (_interval_ms_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // Same pattern at offset 72; with Id 1 the address is 272.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                }
                _interval_ms_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("interval_ms_var"));
            }
        }

        /// <summary>
        /// int32, output, send counter since start
        /// </summary>
        public int counter_var
        {
            get { return _counter_var; }
            set
            {
                if (_counter_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // Assigning the counter from the host also stores it on the device at offset
                    // 76.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                }
                _counter_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("counter_var"));
            }
        }

        /// <summary>
        /// varchar[10], input, change the name of the switch in logic
        /// </summary>
        public string com1_name_var
        {
            get { return _com1_name_var; }
            set
            {
                // The comparison uses the value as given, before any NULs are stripped.
                if (_com1_name_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {

                    // Before sending, embedded NULs are stripped and one terminating NUL is
                    // appended. Text of 10 or more UTF-8 bytes is cut to at most 9 bytes plus NUL, so
                    // at most 10 bytes are sent.
                    value = value.Replace("\0", ""); ;
                    int maxLen = 10;
                    // For short text, the length sent is the UTF-8 byte count plus the NUL. For
                    // example, "Pump" becomes "Pump\0", 5 bytes.
                    if (Encoding.UTF8.GetByteCount(value) < maxLen)
                    {
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    // Worked case: "Valve12345" is 10 bytes, which is not under 10, so it is cut
                    // to "Valve1234", gets a NUL, and 10 bytes go to offset 80.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), (uint)maxLen, Encoding.UTF8.GetBytes(value));
                    // With a device, the stored name is the cut text without its NUL, so the field
                    // can differ from what the caller assigned; without a device, the value is
                    // stored as given.
                    value = value.Replace("\0", ""); ;


                }
                _com1_name_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("com1_name_var"));
            }
        }

        /// <summary>
        /// varchar[10], input, change the name of the switch in logic
        /// </summary>
        public string com2_name_var
        {
            get { return _com2_name_var; }
            set
            {
                if (_com2_name_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {

                    // Same steps as com1_name_var, aimed at the slot at offset 90.
                    value = value.Replace("\0", ""); ;
                    int maxLen = 10;
                    if (Encoding.UTF8.GetByteCount(value) < maxLen)
                    {
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        // The loop drops whole chars from the end. For example, "Grüntaster" (11
                        // UTF-8 bytes, since ü counts 2) loses "er" to reach 9 bytes, and the NUL
                        // makes 10.
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    // With Id 2, this write goes to 400 + 90 = 490.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 90), (uint)maxLen, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", ""); ;


                }
                _com2_name_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("com2_name_var"));
            }
        }

        /// <summary>
        /// varchar[10], input, change the name of the switch in logic
        /// </summary>
        public string com3_name_var
        {
            get { return _com3_name_var; }
            set
            {
                if (_com3_name_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {

                    value = value.Replace("\0", ""); ;
                    int maxLen = 10;
                    if (Encoding.UTF8.GetByteCount(value) < maxLen)
                    {
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    // Third name slot, at offset 100.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 100), (uint)maxLen, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", ""); ;


                }
                _com3_name_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("com3_name_var"));
            }
        }

        /// <summary>
        /// varchar[10], input, change the name of the switch in logic
        /// </summary>
        public string com4_name_var
        {
            get { return _com4_name_var; }
            set
            {
                if (_com4_name_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {

                    value = value.Replace("\0", ""); ;
                    int maxLen = 10;
                    if (Encoding.UTF8.GetByteCount(value) < maxLen)
                    {
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    // Fourth name slot, at offset 110.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 110), (uint)maxLen, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", ""); ;


                }
                _com4_name_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("com4_name_var"));
            }
        }

        /// <summary>
        /// varchar[10], input, change the name of the switch in logic
        /// </summary>
        public string com5_name_var
        {
            get { return _com5_name_var; }
            set
            {
                if (_com5_name_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {

                    value = value.Replace("\0", ""); ;
                    int maxLen = 10;
                    if (Encoding.UTF8.GetByteCount(value) < maxLen)
                    {
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    // Fifth name slot, at offset 120.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 120), (uint)maxLen, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", ""); ;


                }
                _com5_name_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("com5_name_var"));
            }
        }

        /// <summary>
        /// varchar[10], input, change the name of the switch in logic
        /// </summary>
        public string com6_name_var
        {
            get { return _com6_name_var; }
            set
            {
                if (_com6_name_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {

                    value = value.Replace("\0", ""); ;
                    int maxLen = 10;
                    if (Encoding.UTF8.GetByteCount(value) < maxLen)
                    {
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    // Sixth name slot, at offset 130.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 130), (uint)maxLen, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", ""); ;


                }
                _com6_name_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("com6_name_var"));
            }
        }

        /// <summary>
        /// varchar[10], input, change the name of the switch in logic
        /// </summary>
        public string com7_name_var
        {
            get { return _com7_name_var; }
            set
            {
                if (_com7_name_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {

                    value = value.Replace("\0", ""); ;
                    int maxLen = 10;
                    if (Encoding.UTF8.GetByteCount(value) < maxLen)
                    {
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    // Seventh name slot, at offset 140.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 140), (uint)maxLen, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", ""); ;


                }
                _com7_name_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("com7_name_var"));
            }
        }

        /// <summary>
        /// varchar[10], input, change the name of the switch in logic
        /// </summary>
        public string com8_name_var
        {
            get { return _com8_name_var; }
            set
            {
                if (_com8_name_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {

                    value = value.Replace("\0", ""); ;
                    int maxLen = 10;
                    if (Encoding.UTF8.GetByteCount(value) < maxLen)
                    {
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        maxLen = Encoding.UTF8.GetByteCount(value);
                    }
                    // Last name slot, at offset 150; its 10 bytes end at record byte 159, just
                    // before the wiring pairs.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 150), (uint)maxLen, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", ""); ;


                }
                _com8_name_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("com8_name_var"));
            }
        }

    }
}
