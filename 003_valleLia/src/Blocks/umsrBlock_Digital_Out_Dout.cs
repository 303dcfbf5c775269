using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using System.Threading;


// *************
// 
// Digital Out Blöcke
//
// *************

/* Digital_Out_Dout.cs
 * ****************
 */

namespace valleLia.Blocks
{
    /// <summary>
    /// Block for one real digital output. Its input state lives in bit 0 of DigiStateIn, its output
    /// state in bit 0 of DigiStateOut, and it exposes the output both plain and inverted.
    /// </summary>
    public class umsrBlock_Digital_Out_Dout : umsrBlock
    {
        #region public properties
        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "In_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "in",
        };
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ausgangswert",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out",
        };
        /// <summary>
        /// Inverted output. InIndex 16 matches the "16 + 0" cases used below for the negated value,
        /// so index and switch cases must change together.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgangswert",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out",
        };
        #endregion

        #region constructor
        /// <summary>
        /// Constructor - Klasse.
        /// Setze alle Defaultwerte die als Parameter gespeichert werden.
        /// </summary>
        /// <param name="dev"></param>
        public umsrBlock_Digital_Out_Dout(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Constructor - Klasse mit Parametern zum setzen von Id uns ExtCode.
        /// Setzt alle Defaultwerte wie im Konstruktor ohne Parameter.
        /// </summary>
        public umsrBlock_Digital_Out_Dout(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            // Runs again here because SetDefaults already called InitByExtCode before this ExtCode
            // was assigned.
            InitByExtCode();
        }
        /// <summary>
        /// Konstruktor - Klasse mit Übergabe von Id und Byte-Array zur Erzeugung einer vollwertigen Block-Instanz.
        /// ID ist notwendig, da das empfangene Byte-Array kein eigenes Id enthät ID ist der Bytewert im größeren Packet.
        /// </summary>
        public umsrBlock_Digital_Out_Dout(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            // Defaults come first so that BlockInit only overwrites what the byte array actually
            // carries; everything else keeps its default value.
            SetDefaults();  // Setze als erstes die Defaultwerte !!

            // The id is passed in because the array holds no id of its own.
            BlockInit(id, ba);      // Init: wertet nur Id, Funktionscode, Extcode und Position aus.
            // Runs again after BlockInit, because the ExtCode read from the array may change the
            // plugin format set in SetDefaults.
            InitByExtCode();
        }


        /// <summary>
        /// Setze die Defaultwerte dieses Block
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and 12 GPIO bytes
            // (bytes 60..79). The connection bytes follow it.
            DataLength = 20;        // gesamt Datenlänge dieses Block

            UseGPIOPin = true;
            GPIOPinDesc = "GPIO-Nr für den digitalen Ausgang";

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            BlockName = "Digitale Ausgänge";
            BlockLabel = "dO";
            BlockDesc = "Funktionsgruppe der realen digitalen Ausgänge. Über die Blockfunktionen können reelle digitale Ausgänge zugewiesen werden.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT;

            Name = "DOut";
            Desc = "Digitaler Ausgang";
            Label = "dOut";

            SymbolFile = @"block_image/remote_dout.png";

            this.ValueVataTyp = 0;

            IsRealIO = true;                // Echt anliegende Eingänge. Bedeutet für den Editor: Einrasten der Block-Position in den möglichen IOs.
            MetaInfo.Format = 3;            // Block wird als Plugin behandelt. Standartmäßig als SmallPlugin. Berücksichtige: Wert wird bei InitByExtCode() möglicherweise auf Bigplugin gesetzt !
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            //  Da Block-Parameter sich geändert haben können, hat die Wert und das Datenarray keine Werte. Warte bis zum ersten Refresh.
            Param = 0;
            // Bit 0 cleared: the input reads as false until a value is set or a refresh arrives.
            DigiStateIn = 0;

            // Erzeuge die Listen der Connections.
            InitConnektionLists();

            // Behandle den Extcode, falls er im Plugin zum Bigblock werden ließ. Kann in InitByExtCode() geändert werden.
            InitByExtCode();
        }

        #endregion

        #region BlockDataInit // Platform specific implementation

        /// <summary>
        /// Bestimmen die BlockDatenfelder. Wird auch für Update verwendet.
        /// Setze vorher Id und Funktionscode !
        /// </summary>
        /// <param name="id">Id des Blocks. muss im Array nicht vorliegen</param>
        /// <param name="ba">Array des Blocks. startet nach Id und Funktionscode</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            In_Connection.BlockId = ba[pos++];
                In_Connection.ValSel = ba[pos++];
        }

        /// <summary>
        /// Bestimmen die BlockDatenfelder. Wird auch für Update verwendet.
        /// Mit updated Werten der Felder. NICHT DIE SETTINGS !
        /// Keine Settings, da sich diese unmittelbar auf Working Werte etc auswirken.
        /// </summary>
        /// <param name="ba">Array des Blocks. startet nach Id und Funktionscode</param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
        }

        /// <summary>
        /// Gibt den Block in ein übergebenes Array aus
        /// 
        /// Entspricht dem remote-Block Format.
        /// </summary>
        /// <param name="id">Parameter wird nicht verwendet</param>
        /// <param name="ba">Byte-Array in das die Daten geschrieben werden. Muss initialisiert sein. Wird nicht gelöscht.</param>
        /// <param name="pos">Start-Position in den das Array geschrieben wird.</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes the same two bytes in the same order that InitBlockDetails reads them. The
            // caller must leave room for 2 bytes from pos.
            ba[pos++] = In_Connection.BlockId;
                ba[pos++] = In_Connection.ValSel;
        }
        #endregion

        /// <summary>
        /// Erzeuge die In- und OutConnectionLists. Notwendig weil sie nicht to
        /// inialized werden können.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> mlinl = new List<umsrBlockConnection>();
            List<umsrBlockConnection> mloutl = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> mlivl = new List<umsrInternVarDesc>();

            mlinl.Add(In_Connection);
            mloutl.Add(Out_OutConnection);
            mloutl.Add(NotOut_Connection);

            // Example: with one digital in and two digital outs, the counts come out as numeric
            // 0/0 and digital out 2, digital in 1.
            NumericOutConnectionCount = mloutl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = mlinl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = mloutl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = mlinl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (var inv in mlinl) inv.parentblock = this;
            foreach (var outv in mloutl) outv.parentblock = this;

            InConnectionList = mlinl.ToArray();
            OutConnectionList = mloutl.ToArray();
            InternVariableList = mlivl.ToArray();
        }

        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:

                    // Only valsel 0 exists. Any other selector leaves val unchanged and returns
                    // false.
                    val = (DigiStateIn & (1 << (0))) != 0;
                    return true;

                
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & (1 << (0))) == 0 ? 0 : 1;
                    return true;


            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & (1 << (0))) != 0 ? 1 : 0;
                    return true;


            }
            return false;
        }
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & (1 << (0))) == 0 ? 0 : 1;


            }
            return 0;
        }
        /// <summary>
        /// Selector 16 + n denotes the inverted form of output n; unknown selectors return an empty
        /// label.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "out";
                case (16 + 0):
                    return "!out";
                
                default:
                    return "";
            }
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "in";

            }
            return "";
        }
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val == true)
                    {
                        DigiStateIn |= (ushort)(1 << (0));
                    }
                    else
                    {
                        // unchecked is needed because ~1 is a negative int; cast to ushort it
                        // becomes 0xFFFE, which clears only bit 0.
                        DigiStateIn &= unchecked((ushort)(~(1 << (0))));
                    }
                    break;



            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        DigiStateIn |= (ushort)(1 << (0));
                    }
                    else
                    {
                        DigiStateIn &= unchecked((ushort)(~(1 << (0))));
                    }
                    break;



            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        DigiStateIn |= (ushort)(1 << (0));
                    }
                    else
                    { 
                        DigiStateIn &= unchecked((ushort)(~(1 << (0))));
                    }
                    break;
            }
        }
        /// <summary>
        /// Sends the current input word to the device. If the shared lock is not obtained within
        /// 1000 ms, the call returns and nothing is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] res = null;
                int offsetAddr = 0;
                switch (valsel)
                {
                    case 0:
                        // The ushort becomes 2 bytes in machine byte order, which is little-endian
                        // on the usual platforms.
                        res = BitConverter.GetBytes(DigiStateIn);
                        offsetAddr = (int)DigiStateInAddrOffset;
                        break;

                }

                // An unknown selector leaves res null, so nothing is sent; the finally block still
                // releases the lock.
                if (res == null)
                {
                    return;
                }
                // Address = Id * 200 + offset. Example: Id 3 with offset 10 gives 610. The
                // arithmetic is unsigned.
                Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)offsetAddr, (uint)res.Length, res);
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                    case (0):
                    val = ((DigiStateOut & (1 << (0))) != 0);
                    return true;
                    case (16 + 0):
                    // The inverted output is true exactly when bit 0 of DigiStateOut is 0.
                    val = ((DigiStateOut & (1 << (0))) == 0);
                    return true;


            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case (0):
                    val = (DigiStateOut & (1 << (0))) == 0 ? 0 : 1;
                    return true;
                case (16 + 0):
                    val = (DigiStateOut & (1 << (0))) != 0 ? 0 : 1;
                    return true;


            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (0):
                    val = (DigiStateOut & (1 << (0))) != 0 ? 1 : 0;
                    return true;
                case (16 + 0):
                    val = (DigiStateOut & (1 << (0))) != 0 ? 0 : 1;
                    return true;


            }
            return false;
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case (16 + 0):
                    return BlockConnectionDataTyp.dig_type;

            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// The 16 + 0 case returns the type of the inverted output, even though the only input uses
        /// selector 0.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case (16 + 0):
                    return BlockConnectionDataTyp.dig_type;

            }
            return BlockConnectionDataTyp.No;
        }
    }

}
