/*
 * Exposes single bits of the block's digital state words as bool properties for check boxes. Bits
 * 0 to 8 of DigiStateIn are Enable and Com1 to Com8, and bit 0 of DigiStateOut is the send-error
 * output. Each setter first compares the current bit, then sets it with OR or clears it with AND
 * of the inverted mask. It raises a change notification only when the bit actually flipped, and it
 * does not call the device itself.
 */
using valleLia.Resources;
using valleLia.Tools;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {

        /// <summary>
        /// checkbox, input
        /// </summary>
        public bool digin_Enable
        {
            get { return ((DigiStateIn & 0x0001) != 0); }
            set
            {
                bool val = ((DigiStateIn & 0x0001) != 0);
                if (value != val)
                {
                    // For example, DigiStateIn 0x0006 set to true becomes 0x0007, and 0x0007 set
                    // to false becomes 0x0006 through AND 0xfffe.
                    if (value) DigiStateIn = (ushort)(DigiStateIn | 0x0001);
                    else DigiStateIn = (ushort)(DigiStateIn & 0xfffe);
                    OnPropertyChanged("digin_Enable");
                }

            }
        }

        /// <summary>
        /// Reads bit 0 through DigiStateIn_Bit0. The setter ignores its value, so the enable state
        /// changes only through DigiStateIn.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {

                return (DigiStateIn_Bit0 != 0);
            }
            set { }
        }

        /// <summary>
        /// checkbox, input
        /// </summary>
        public bool digin_Com1
        {
            get { return ((DigiStateIn & 0x0002) != 0); }
            set
            {
                bool val = ((DigiStateIn & 0x0002) != 0);
                if (value != val)
                {
                    if (value) DigiStateIn = (ushort)(DigiStateIn | 0x0002);
                    else DigiStateIn = (ushort)(DigiStateIn & 0xfffd);
                    OnPropertyChanged("digin_Com1");
                }

            }
        }

        /// <summary>
        /// checkbox, input
        /// </summary>
        public bool digin_Com2
        {
            get { return ((DigiStateIn & 0x0004) != 0); }
            set
            {
                bool val = ((DigiStateIn & 0x0004) != 0);
                if (value != val)
                {
                    if (value) DigiStateIn = (ushort)(DigiStateIn | 0x0004);
                    else DigiStateIn = (ushort)(DigiStateIn & 0xfffb);
                    OnPropertyChanged("digin_Com2");
                }

            }
        }

        /// <summary>
        /// checkbox, input
        /// </summary>
        public bool digin_Com3
        {
            get { return ((DigiStateIn & 0x0008) != 0); }
            set
            {
                bool val = ((DigiStateIn & 0x0008) != 0);
                if (value != val)
                {
                    if (value) DigiStateIn = (ushort)(DigiStateIn | 0x0008);
                    else DigiStateIn = (ushort)(DigiStateIn & 0xfff7);
                    OnPropertyChanged("digin_Com3");
                }

            }
        }

        /// <summary>
        /// checkbox, input
        /// </summary>
        public bool digin_Com4
        {
            get { return ((DigiStateIn & 0x0010) != 0); }
            set
            {
                bool val = ((DigiStateIn & 0x0010) != 0);
                if (value != val)
                {
                    if (value) DigiStateIn = (ushort)(DigiStateIn | 0x0010);
                    else DigiStateIn = (ushort)(DigiStateIn & 0xffef);
                    OnPropertyChanged("digin_Com4");
                }

            }
        }

        /// <summary>
        /// checkbox, input
        /// </summary>
        public bool digin_Com5
        {
            get { return ((DigiStateIn & 0x0020) != 0); }
            set
            {
                bool val = ((DigiStateIn & 0x0020) != 0);
                if (value != val)
                {
                    if (value) DigiStateIn = (ushort)(DigiStateIn | 0x0020);
                    else DigiStateIn = (ushort)(DigiStateIn & 0xffdf);
                    OnPropertyChanged("digin_Com5");
                }

            }
        }

        /// <summary>
        /// checkbox, input
        /// </summary>
        public bool digin_Com6
        {
            get { return ((DigiStateIn & 0x0040) != 0); }
            set
            {
                bool val = ((DigiStateIn & 0x0040) != 0);
                if (value != val)
                {
                    if (value) DigiStateIn = (ushort)(DigiStateIn | 0x0040);
                    else DigiStateIn = (ushort)(DigiStateIn & 0xffbf);
                    OnPropertyChanged("digin_Com6");
                }

            }
        }

        /// <summary>
        /// checkbox, input
        /// </summary>
        public bool digin_Com7
        {
            get { return ((DigiStateIn & 0x0080) != 0); }
            set
            {
                bool val = ((DigiStateIn & 0x0080) != 0);
                if (value != val)
                {
                    if (value) DigiStateIn = (ushort)(DigiStateIn | 0x0080);
                    else DigiStateIn = (ushort)(DigiStateIn & 0xff7f);
                    OnPropertyChanged("digin_Com7");
                }

            }
        }

        /// <summary>
        /// checkbox, input
        /// </summary>
        public bool digin_Com8
        {
            // Com8 is bit 8, above the low byte, so the masks are 0x0100 and 0xfeff.
            get { return ((DigiStateIn & 0x0100) != 0); }
            set
            {
                bool val = ((DigiStateIn & 0x0100) != 0);
                if (value != val)
                {
                    if (value) DigiStateIn = (ushort)(DigiStateIn | 0x0100);
                    else DigiStateIn = (ushort)(DigiStateIn & 0xfeff);
                    OnPropertyChanged("digin_Com8");
                }

            }
        }

        /// <summary>
        /// checkbox, output
        /// </summary>
        public bool digout_Send_Error
        {
            // Read-only; nothing in this class changes DigiStateOut.
            get { return ((DigiStateOut & 0x0001) != 0); }
        }
    }
}
