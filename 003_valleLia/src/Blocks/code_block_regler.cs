/*
 * Models two controller blocks, an error block and an integrator block, as mirrors of records kept
 * on a device, plus a wrapper that exposes bit 0 of a block's Param. Each block loads its fields
 * and input wiring from a byte buffer in InitBlockDetails, refreshes live values in
 * BlockDataDetailsUpdate without writing them back, and writes them out again in GetBlockDetails
 * in the same order. Property setters send a changed value to the device at Id * 200 plus a fixed
 * offset, then raise PropertyChanged. WriteInValaue re-sends one input under the shared
 * umsrBlock.DataUpdateLock. Inputs are addressed by their InIndex as valsel, outputs by 34 or 33.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Windows;
using valleLia.Config;

/// <summary>
/// diese Block-Typen sind als Beispiel mit im Quelltext
/// </summary>
namespace valleLia.Blocks
{
    /// <summary>
    /// bestimmte Parameter der Regler-Block Instanzen 
    /// </summary>
    public class Param_Regler_Ext_PID_ReglerClass : umsrBitField
    {
        /// <summary>
        /// The block whose Param value this wrapper reads and writes. Only the constructor assigns
        /// it, so every ILimit access goes to that block; the wrapper keeps no bit of its own.
        /// </summary>
        private umsrBlock parentblock = null;

        /// <summary>
        /// The given block is stored as it is. If it is null, the first ILimit get or set throws
        /// NullReferenceException.
        /// </summary>
        public Param_Regler_Ext_PID_ReglerClass(umsrBlock block)
        {
            parentblock = block;
        }

        /// <summary>
        /// DefaultValue(true) only annotates the property for display. The actual value is always
        /// whatever bit 0 of parentblock.Param holds at the moment of reading.
        /// </summary>
        [Description("I-Anteil begrenzen (auf das 10 fache des proportionalen Anteils)")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool ILimit
        {
            get
            {
                // Bit 0 alone decides the flag. For example, Param 0x03 reads true and Param 0x02
                // reads false.
                return (parentblock.Param & 0x01) != 0;
            }
            set
            {
                if (value == true)
                {
                    // Sets bit 0 and leaves the other bits as they were, so 0x02 becomes 0x03.
                    parentblock.Param |= 0x01;
                }
                else
                {
                    // The mask 0xfe clears bit 0 among the low eight bits, so 0x03 becomes 0x02.
                    parentblock.Param &= 0xfe;
                }

                // There is no equality check, so the notification and the WriteParam call both run
                // on every set, even when bit 0 already had the requested value. The notification
                // goes out before the parent is asked to write.
                OnPropertyChanged("ILimit");
                // Hands the updated Param to the parent's WriteParam. The parent stays the only
                // holder of the bit.
                parentblock.WriteParam();
            }


        }
    }



    /// <summary>
    /// Regler.Fehler
    /// Berechnet den Fehler aus einer Sollwertvorgabe und einem Ist-Wert
    /// </summary>
    public class umsrBlock_Regler_Fehler : umsrBlock
    {

        /// <summary>
        /// Eingang Soll
        /// </summary>
        public umsrBlockConnection Soll_Connection
        {
            // This is the float input with valsel 0, bound to soll_var. Its source block and value
            // selector are the BlockId and ValSel bytes that InitBlockDetails reads and
            // GetBlockDetails writes.
            get;
            set;
        } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "", BindingVar = "soll_var", BindingConnectionVar = "Soll_Connection", InIndex = 0, IsIn = true, Label = "soll", };

        /// <summary>
        /// Eingang Ist
        /// </summary>
        public umsrBlockConnection Ist_Connection
        {
            // This is the float input with valsel 1, bound to ist_var. In the buffer, its
            // BlockId/ValSel pair follows the Soll pair.
            get;
            set;
        } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "", BindingVar = "ist_var", BindingConnectionVar = "Ist_Connection", InIndex = 1, IsIn = true, Label = "ist", };

        /// <summary>
        /// Ausgang Error
        /// </summary>
        public umsrBlockConnection Error_OutConnection
        {
            // The output is addressed by valsel 34, the number that GetOutLabel, GetConValue and
            // GetOutConnectionDataTyp answer to. It has no BlockId/ValSel bytes in the buffer;
            // only the error_var float is stored.
            get;
            set;
        } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Error_OutConnection", Desc = "", BindingVar = "error_var", InIndex = 34, IsIn = true, Label = "error", };


        // for internal use
        private float _soll_var;
        /// <summary>
        /// Offset of soll_var inside this block's device record. The device address is Id * 200 +
        /// offset, so Id 3 gives 600 + 68 = 668. WriteInValaue reads this field, while the soll_var
        /// setter uses the literal 68.
        /// </summary>
        public int soll_var_memaddr = 68;
        private float _ist_var;
        /// <summary>
        /// Offset of ist_var, 4 bytes after soll_var. WriteInValaue uses it for valsel 1.
        /// </summary>
        public int ist_var_memaddr = 72;
        private float _error_var;
        /// <summary>
        /// Offset of error_var. Offsets 68, 72 and 76 are three consecutive 4-byte floats in the
        /// same order that InitBlockDetails and BlockDataDetailsUpdate read them.
        /// </summary>
        public int error_var_memaddr = 76;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dev">das umsrDevice zu dem der Block gehört</param>
        public umsrBlock_Regler_Fehler(umsrSystem.umsrDevice dev)
            : base(dev)
        {
            // Builds a block from defaults only. Id is not assigned in this constructor.
            SetDefaults();
        }

        public umsrBlock_Regler_Fehler(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            // Id is set first because every device address this block computes is Id * 200 plus an
            // offset.
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode with the earlier ExtCode. The passed value
            // is stored afterwards, and InitByExtCode runs again so that it acts on that value.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Rebuilds a block from a device buffer. The defaults come first, then BlockInit(id, ba)
        /// runs with the buffer.
        /// </summary>
        public umsrBlock_Regler_Fehler(umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            // InitByExtCode runs last, so it acts on whatever state BlockInit leaves.
            InitByExtCode();
        }


        /// <summary>
        /// Default-Werte setzen
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // 4-byte values (bytes 60..79) that BlockDataDetailsUpdate reads.
            DataLength = 20;
            // BlockCode and the group strings (BlockName, BlockLabel, BlockDesc) are the same for
            // both block types here. FunctionCode is what tells the error block and the integrator
            // apart.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_FEHLER;


            // Name, Desc and Label describe this one function within the group. SymbolFile is a
            // relative image path.
            Name = "Fehler";
            Desc = "Berechnet den Fehler aus einer Sollwertvorgabe und einem Ist-Wert";
            Label = "Err";
            SymbolFile = "block_image2/et.png";

            ValueVataTyp = 7;  // für die Wertanzeige. muss nicht vorgegeben werden
            // Format is the number of decimal places that GetBlockValueText rounds error_var to.
            // With 3, the display shows at most three places.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            // Setting is 65535, the largest unsigned 16-bit value. The other MetaInfo fields are
            // reset to empty strings or zero.
            MetaInfo.Setting = 65535;

            // Param 0 clears every parameter bit, including the bit 0 that an ILimit wrapper would
            // read as false.
            Param = 0;


            // InitConnektionLists runs first, so InConnectionList and OutConnectionList are
            // already filled when InitByExtCode runs.
            InitConnektionLists();
            InitByExtCode();
        }






        /// <summary>
        /// die Konfiguration des Blockes aus dem Device-Puffer
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Each read starts at pos and moves pos forward, so the caller's pos ends past this
            // block's part. That is 12 bytes of floats plus 4 connection bytes, 16 in all.
            // BitConverter uses the machine's byte order.
            _soll_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _ist_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _error_var = BitConverter.ToSingle(ba, pos); pos += 4;

            // There is one BlockId/ValSel pair per input, with Soll before Ist. The output has no
            // pair.
            Soll_Connection.BlockId = ba[pos]; pos++;
            Soll_Connection.ValSel = ba[pos]; pos++;
            Ist_Connection.BlockId = ba[pos]; pos++;
            Ist_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Update Informationen aus einem gelesenen Block
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Writes go straight to the backing fields and not through the setters, so a value
            // read from the device is never sent back to it. PropertyChanged fires only for values
            // that differ.
            float val = 0;
            val = BitConverter.ToSingle(ba, pos); pos += 4;
            // The float comparison is exact. Two reads of 1.5 in a row give one notification, not
            // two.
            if (_soll_var != val)
            {
                _soll_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("soll_var"));
            }

            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_ist_var != val)
            {
                _ist_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("ist_var"));
            }

            // The third float follows the same order as InitBlockDetails: soll, ist, error. No
            // connection bytes are read here, so pos moves by 12 only.
            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_error_var != val)
            {
                _error_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("error_var"));
            }
        }

        /// <summary>
        /// die Konfiguration des Blockes im Device-Puffer aktualisieren
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The layout mirrors InitBlockDetails byte for byte. Any reordering on one side must
            // be repeated on the other, or reading the buffer back would swap fields.
            byte[] vb = BitConverter.GetBytes(soll_var);
            Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4;

            vb = BitConverter.GetBytes(ist_var);
            Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4;

            vb = BitConverter.GetBytes(error_var);
            Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4;

            // The connection pairs come after the floats, in the order InitBlockDetails reads
            // them.
            ba[pos] = Soll_Connection.BlockId; pos++;
            ba[pos] = Soll_Connection.ValSel; pos++;
            ba[pos] = Ist_Connection.BlockId; pos++;
            ba[pos] = Ist_Connection.ValSel; pos++;
        }

        /// <summary>
        /// Eigenschaften abrufen/ändern | Werte schreiben
        /// </summary>
        public float soll_var
        {
            get
            {
                return _soll_var;
            }
            set
            {
                // An unchanged value does nothing: there is no device write and no event.
                if (_soll_var != value)
                {
                    // Without a device or command channel, the value is still stored and
                    // announced, but only locally.
                    if ((Device != null) && (Device.commands != null))
                    {
                        // The address is Id * 200 + 68 and the payload is the 4-byte float, so Id
                        // 2 writes to 468. The device call comes before the field update, so if it
                        // throws, the old local value stays.
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)68, 4, BitConverter.GetBytes(value));
                    }
                    _soll_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("soll_var"));
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as soll_var, at offset 72.
        /// </summary>
        public float ist_var
        {
            get
            {
                return _ist_var;
            }
            set
            {
                if (_ist_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Id * 200 + 72, so Id 2 writes to 472.
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)72, 4, BitConverter.GetBytes(value));
                    }
                    _ist_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ist_var"));
                }
            }
        }

        /// <summary>
        /// This is the output value. Its setter writes offset 76 like the inputs do, while
        /// BlockDataDetailsUpdate refreshes it from the device without a write.
        /// </summary>
        public float error_var
        {
            get
            {
                return _error_var;
            }
            set
            {
                if (_error_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Id * 200 + 76, so Id 2 writes to 476.
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)76, 4, BitConverter.GetBytes(value));
                    }
                    _error_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("error_var"));
                }
            }
        }


        // Methoden sind speziell beim Block-Typen 

        public void InitConnektionLists()
        {
            // Collects the inputs in InIndex order (Soll, Ist) and the single output. ivars stays
            // empty because this block lists no internal variables.
            List<umsrBlockConnection> icons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> ocons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> ivars = new List<umsrInternVarDesc>();
            icons.Add(Soll_Connection);
            icons.Add(Ist_Connection);
            ocons.Add(Error_OutConnection);

            // Verbindungen klassifizieren
            NumericOutConnectionCount = ocons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // Any type other than dig_type counts as numeric. Here that gives 2 numeric inputs, 1
            // numeric output and no digital connections.
            NumericInConnectionCout = icons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = ocons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = icons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Zeiger auf parentblock setzen
            foreach (umsrBlockConnection bc in icons)
                bc.parentblock = this;

            // Every input and output points back to this block as its parent.
            foreach (umsrBlockConnection bc in ocons)
                bc.parentblock = this;

            // an zentraler Stelle in Listen zusammen führen
            InConnectionList = icons.ToArray();
            // The array order follows icons, so index 0 is Soll and 1 is Ist, the same numbers
            // used as valsel.
            OutConnectionList = ocons.ToArray();
            // InternVariableList becomes an empty array, not null.
            InternVariableList = ivars.ToArray();
        }

        /// <summary>
        /// Lesen eines digitalen Eingabewertes ( ist der Verbindungsanschluss nicht mit einem Ausgabe-Anschluss eines anderen Blocks verbunden, so entspricht der ValSel-Parameter dem Adressoffset im DIGI_INPUT-Bereich )
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // A numeric input read as a bool is true when nonzero, so 0.5 gives true and 0 gives
            // false. An unknown valsel returns false and leaves val unchanged.
            switch (valsel)
            {
                case 0:
                    val = (soll_var != 0);
                    return true;
                case 1:
                    val = (ist_var != 0);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lesen eines analogen Eingabewertes ( ist der Verbindungsanschluss nicht mit einem Ausgabe-Anschluss eines anderen Blocks verbunden, so entspricht der ValSel-Parameter dem Adressoffset im DIGI_INPUT-Bereich )
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // The int cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
            switch (valsel)
            {
                case 0:
                    val = (int)soll_var;
                    return true;
                case 1:
                    val = (int)ist_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lesen eines analogen Eingabewertes ( ist der Verbindungsanschluss nicht mit einem Ausgabe-Anschluss eines anderen Blocks verbunden, so entspricht der ValSel-Parameter dem Adressoffset im DIGI_INPUT-Bereich )
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // Returns the stored float as it is; the cast changes nothing.
            switch (valsel)
            {
                case 0:
                    val = (float)soll_var;
                    return true;
                case 1:
                    val = (float)ist_var;
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// lesen eines beliebigen Eingabe-Wertes
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns>0 wenn der Zugriff/Wert nicht vorhanden ist</returns>
        public override double GetInConValue(int valsel)
        {
            // An unknown valsel returns 0, so a caller cannot tell it from an input holding 0. The
            // ref overloads report that case with false.
            switch (valsel)
            {
                case 0:
                    return soll_var;
                case 1:
                    return ist_var;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Beschriftung für einen Ausgabe-Anschluss
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override string GetOutLabel(int valsel)
        {
            // Output labels are keyed by 34, the output's valsel, not by its position in
            // OutConnectionList. Any other number gives an empty string.
            switch (valsel)
            {
                case 34:
                    return "error";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Beschriftung für einen Eingabe-Anschluss
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override string GetInLabel(int valsel)
        {
            // These labels match the Label strings of Soll_Connection and Ist_Connection.
            switch (valsel)
            {
                case 0:
                    return "soll";
                case 1:
                    return "ist";
                default:
                    return "";
            }
        }


        /// <summary>
        /// Wert für einen Eingabeanschluss setzen
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, bool val)
        {
            // Goes through the property setters, so each changed value is also written to the
            // device. True is stored as 1 and false as 0, and an unknown valsel is ignored.
            switch (valsel)
            {
                case 0:
                    soll_var = val == true ? 1 : 0;
                    break;
                case 1:
                    ist_var = val == true ? 1 : 0;
                    break;
            }
        }

        /// <summary>
        /// The int to float conversion is exact up to 16777216. Beyond that it rounds, so 16777217
        /// is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    soll_var = val;
                    break;
                case 1:
                    ist_var = val;
                    break;
            }
        }

        /// <summary>
        /// The casts change nothing. The setter decides whether a device write happens.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    soll_var = (float)val;
                    break;
                case 1:
                    ist_var = (float)val;
                    break;
            }
        }


        /// <summary>
        /// dieser Wert soll ins device geschrieben werden, z.B. changed event
        /// </summary>
        /// <param name="valsel"></param>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for the shared lock. If the lock is not acquired, the method
            // returns without writing and without reporting anything.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] b = null;
                int memaddr = 0;
                // Sends the current stored value even when it has not changed, unlike the setters,
                // which skip equal values. Only valsel 0 and 1 select a value; the output is never
                // written here.
                switch (valsel)
                {
                    case 0:
                        b = BitConverter.GetBytes(soll_var);
                        memaddr = soll_var_memaddr;
                        break;
                    case 1:
                        b = BitConverter.GetBytes(ist_var);
                        memaddr = ist_var_memaddr;
                        break;
                }
                // b stays null for any other valsel, so nothing is sent.
                if (b != null)
                {
                    // The size comes from b.Length, 4 for a float. The address uses the *_memaddr
                    // field, so changing that field moves this write but not the setter's.
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)memaddr, (UInt32)b.Length, b);
                }
            }
            finally
            {
                // Exit runs only after a successful TryEnter, because the early return comes
                // before the try.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// lesen eines Ausgabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // The output is reached only with valsel 34. It reads true for any nonzero error.
            switch (valsel)
            {
                case 34:
                    val = (error_var != 0);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// lesen eines Ausgabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref int val)
        {
            // The cast truncates toward zero, so an error of -0.9 gives 0.
            switch (valsel)
            {
                case 34:
                    val = (int)error_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// lesen eines Ausgabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref float val)
        {
            // Returns error_var as it is.
            switch (valsel)
            {
                case 34:
                    val = (float)error_var;
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// lesen eines Datentyps eines Ausgabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Only 34 is an output of this block; any other number reports No.
            switch (valsel)
            {
                case 34:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// lesen eines Datentyps eines Eingabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Both inputs report float, and any other number reports No.
            switch (valsel)
            {
                case 0:
                case 1:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// optional - Block-Text anpassen
        /// wird vor allem in der Block-Ansicht/Fenster angezeigt
        /// </summary>
        /// <returns></returns>
        public override string GetBlockValueText()
        {
            // error_var is widened to double and rounded to MetaInfo.Format places, so 1.23456
            // with Format 3 gives 1.235. ToString uses the current culture's decimal separator.
            // Math.Round throws ArgumentOutOfRangeException if Format is outside 0..15.
            return (Math.Round(error_var, MetaInfo.Format)).ToString();
        }
    }


    /// <summary>
    /// Regler.I-Glied
    /// Der Integralregler berechnet das Stellsignal in Abhängigkeit der Regeldifferenz und der Nachstellzeit bzw. Integralzeit. Die Nachstellzeit beim I-Regler gibt die Zeit an, in welcher das Stellsignal, den Wert der Regeldifferenz erreicht.
    /// (T = 1/K)
    /// </summary>
    public class umsrBlock_Regler_I_Glied : umsrBlock
    {

        /// <summary>
        /// Eingang Reset
        /// </summary>
        public umsrBlockConnection Reset_Connection
        {
            // This is the digital input with valsel 0. It is held in bit 0 of DigiStateIn rather
            // than in a float field, and RisingEdgeIn marks it as reacting to a rising edge.
            get;
            set;
        } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Bei steigender Flake den I-Anteil zurücksetzen", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Reset_Connection", InIndex = 0, IsIn = true, Label = "reset", };

        /// <summary>
        /// Eingang X
        /// </summary>
        public umsrBlockConnection X_Connection
        {
            // This is the float input with valsel 1. It is stored in x_var at offset 68.
            get;
            set;
        } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Startwert", BindingVar = "x_var", BindingConnectionVar = "X_Connection", InIndex = 1, IsIn = true, Label = "x", };

        /// <summary>
        /// Eingang K
        /// </summary>
        public umsrBlockConnection K_Connection
        {
            // This is the float input with valsel 2. Its DefaultValue "1" agrees with the initial
            // value 1 of _k_var.
            get;
            set;
        } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", Desc = "", BindingVar = "k_var", BindingConnectionVar = "K_Connection", InIndex = 2, IsIn = true, Label = "K", };

        /// <summary>
        /// Eingang Intervall
        /// </summary>
        public umsrBlockConnection Interval_Connection
        {
            // This is the only int input, with valsel 3. Its DefaultValue "1" agrees with the
            // initial _interval_var, and GetInConnectionDataTyp reports int_type for it.
            get;
            set;
        } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1", Desc = "Intervall in ms", BindingVar = "interval_var", BindingConnectionVar = "Interval_Connection", InIndex = 3, IsIn = true, Label = "interval", };

        /// <summary>
        /// Ausgang y
        /// </summary>
        public umsrBlockConnection Y_OutConnection
        {
            // The output is addressed by valsel 33 and carries y_var. It has no BlockId/ValSel
            // pair in the buffer.
            get;
            set;
        } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Reglerausgangsgröße ", BindingVar = "y_var", InIndex = 33, IsIn = true, Label = "y", };


        // for internal use
        private float _x_var;
        /// <summary>
        /// Offsets 68..87 hold five consecutive 4-byte values in the order x, y, k, old_x,
        /// interval, the order InitBlockDetails reads them. The address is Id * 200 + offset, so x
        /// of block 1 is at 268.
        /// </summary>
        public int x_var_memaddr = 68;
        private float _y_var;
        public int y_var_memaddr = 72;
        /// <summary>
        /// k starts at 1, so a fresh block carries the connection default rather than 0.
        /// </summary>
        private float _k_var = 1;
        public int k_var_memaddr = 76;
        private float _old_x_var;
        /// <summary>
        /// old_x has no connection. It moves only through the buffer, BlockDataDetailsUpdate and
        /// its property.
        /// </summary>
        public int old_x_var_memaddr = 80;
        private int _interval_var = 1;
        /// <summary>
        /// interval is an Int32, not a float, so every conversion of it uses ToInt32 or
        /// GetBytes(int).
        /// </summary>
        public int interval_var_memaddr = 84;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dev">das umsrDevice zu dem der Block gehört</param>
        public umsrBlock_Regler_I_Glied(umsrSystem.umsrDevice dev)
            : base(dev)
        {
            // Builds a block from defaults only. Id is not assigned in this constructor.
            SetDefaults();
        }

        public umsrBlock_Regler_I_Glied(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode. ExtCode is stored afterwards, and
            // InitByExtCode runs again so that it acts on the passed value.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Regler_I_Glied(umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit gets the buffer after the defaults are in place. InitByExtCode follows, so
            // it sees the state BlockInit leaves.
            BlockInit(id, ba);
            InitByExtCode();
        }


        /// <summary>
        /// Default-Werte setzen
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the five
            // 4-byte values (bytes 60..87). The connection bytes follow it.
            DataLength = 28;
            // Shares BlockCode and the group strings with the error block. Only FunctionCode tells
            // the two apart.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_I_GLIED;


            Name = "I Glied";
            Desc = "Integralregler\nDer Integralregler berechnet das Stellsignal in Abhängigkeit der Regeldifferenz und der Nachstellzeit bzw. Integralzeit. Die Nachstellzeit beim I-Regler gibt die Zeit an, in welcher das Stellsignal, den Wert der Regeldifferenz erreicht.\nG(s) = K / s \n(T = 1/K)";
            Label = "I";
            SymbolFile = "block_image2/i_glied.png";

            ValueVataTyp = 15;  // für die Wertanzeige. muss nicht vorgegeben werden
            // Format sets how many decimal places GetBlockValueText shows for y_var.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;

            // Param 0 clears all parameter bits.
            Param = 0;
            DigiStateIn = 0; // keine digitale Eingang gesetzt

            // The lists are built before InitByExtCode runs, as in the error block.
            InitConnektionLists();
            InitByExtCode();
        }






        /// <summary>
        /// die Konfiguration des Blockes aus dem Device-Puffer
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Layout: four floats, then one Int32, then four BlockId/ValSel byte pairs. That is 20
            // + 8 = 28 bytes.
            _x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _k_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _old_x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // The fifth value must be read as Int32. The same four bytes read as a float would
            // give an unrelated number.
            _interval_var = BitConverter.ToInt32(ba, pos); pos += 4;

            // The pairs come in InIndex order: reset, x, K, interval. The output y has no pair.
            Reset_Connection.BlockId = ba[pos]; pos++;
            Reset_Connection.ValSel = ba[pos]; pos++;
            X_Connection.BlockId = ba[pos]; pos++;
            X_Connection.ValSel = ba[pos]; pos++;
            K_Connection.BlockId = ba[pos]; pos++;
            K_Connection.ValSel = ba[pos]; pos++;
            Interval_Connection.BlockId = ba[pos]; pos++;
            Interval_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Update Informationen aus einem gelesenen Block
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Writes go to the fields directly, so live values read from the device are not sent
            // back. An event fires only for values that differ.
            float val = 0;
            int intv = 0;
            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x_var != val)
            {
                _x_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }

            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_y_var != val)
            {
                _y_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }

            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_k_var != val)
            {
                _k_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("k_var"));
            }

            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_old_x_var != val)
            {
                _old_x_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("old_x_var"));
            }

            // interval is compared as an int, so a read of 5 after 5 raises nothing.
            intv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_interval_var != intv)
            {
                _interval_var = intv;
                OnPropertyChanged(new PropertyChangedEventArgs("interval_var"));
            }
        }

        /// <summary>
        /// die Konfiguration des Blockes im Device-Puffer aktualisieren
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Mirrors InitBlockDetails. y and old_x are written too, even though they are not
            // inputs.
            byte[] vb = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4;

            vb = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4;

            vb = BitConverter.GetBytes(k_var);
            Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4;

            vb = BitConverter.GetBytes(old_x_var);
            Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4;

            // GetBytes(int) yields 4 bytes, which keeps pos += 4 aligned with the read side.
            vb = BitConverter.GetBytes(interval_var);
            Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4;

            // The connection pairs follow the five values, in the same order InitBlockDetails
            // reads them.
            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;
            ba[pos] = X_Connection.BlockId; pos++;
            ba[pos] = X_Connection.ValSel; pos++;
            ba[pos] = K_Connection.BlockId; pos++;
            ba[pos] = K_Connection.ValSel; pos++;
            ba[pos] = Interval_Connection.BlockId; pos++;
            ba[pos] = Interval_Connection.ValSel; pos++;
        }

        /// <summary>
        /// Eigenschaften abrufen/ändern | Werte schreiben
        /// </summary>
        public float x_var
        {
            get
            {
                return _x_var;
            }
            set
            {
                // As with the other setters, an equal value does nothing. A different one is sent,
                // when a device is present, and then stored and announced.
                if (_x_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Id * 200 + 68, so Id 2 writes to 468.
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)68, 4, BitConverter.GetBytes(value));
                    }
                    _x_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
                }
            }
        }

        public float y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 72, so Id 2 writes to 472. The output can be written like an
                        // input here.
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)72, 4, BitConverter.GetBytes(value));
                    }
                    _y_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
                }
            }
        }

        public float k_var
        {
            get
            {
                return _k_var;
            }
            set
            {
                if (_k_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 76, so Id 2 writes to 476.
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)76, 4, BitConverter.GetBytes(value));
                    }
                    _k_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("k_var"));
                }
            }
        }

        public float old_x_var
        {
            get
            {
                return _old_x_var;
            }
            set
            {
                if (_old_x_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 80, so Id 2 writes to 480.
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)80, 4, BitConverter.GetBytes(value));
                    }
                    _old_x_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("old_x_var"));
                }
            }
        }

        public int interval_var
        {
            get
            {
                return _interval_var;
            }
            set
            {
                if (_interval_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 84, and the payload is the 4-byte int, not a float.
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)84, 4, BitConverter.GetBytes(value));
                    }
                    _interval_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("interval_var"));
                }
            }
        }


        // Methoden sind speziell beim Block-Typen 

        public void InitConnektionLists()
        {
            // Collects the inputs in InIndex order (reset, x, K, interval) and the single output
            // y. ivars stays empty.
            List<umsrBlockConnection> icons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> ocons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> ivars = new List<umsrInternVarDesc>();
            icons.Add(Reset_Connection);
            icons.Add(X_Connection);
            icons.Add(K_Connection);
            icons.Add(Interval_Connection);
            ocons.Add(Y_OutConnection);

            // Verbindungen klassifizieren
            NumericOutConnectionCount = ocons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // This gives 3 numeric inputs (x, K, interval), 1 digital input (reset), 1 numeric
            // output and no digital output.
            NumericInConnectionCout = icons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = ocons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = icons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Zeiger auf parentblock setzen
            foreach (umsrBlockConnection bc in icons)
                bc.parentblock = this;

            foreach (umsrBlockConnection bc in ocons)
                bc.parentblock = this;

            // an zentraler Stelle in Listen zusammen führen
            InConnectionList = icons.ToArray();
            // Array positions 0..3 match the inputs' valsel numbers.
            OutConnectionList = ocons.ToArray();
            // InternVariableList becomes an empty array.
            InternVariableList = ivars.ToArray();
        }

        /// <summary>
        /// Lesen eines digitalen Eingabewertes ( ist der Verbindungsanschluss nicht mit einem Ausgabe-Anschluss eines anderen Blocks verbunden, so entspricht der ValSel-Parameter dem Adressoffset im DIGI_INPUT-Bereich )
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    // Reset reads bit 0 of DigiStateIn only, so DigiStateIn 0x0002 reads false and
                    // 0x0003 reads true.
                    val = ((DigiStateIn & 1) != 0);
                    return true;
                case 1:
                    val = (x_var != 0);
                    return true;
                case 2:
                    val = (k_var != 0);
                    return true;
                case 3:
                    // Any nonzero interval reads true.
                    val = (interval_var != 0);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lesen eines analogen Eingabewertes ( ist der Verbindungsanschluss nicht mit einem Ausgabe-Anschluss eines anderen Blocks verbunden, so entspricht der ValSel-Parameter dem Adressoffset im DIGI_INPUT-Bereich )
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    // Reset becomes 1 or 0.
                    val = ((DigiStateIn & 1) != 0) ? 1 : 0;
                    return true;
                case 1:
                    val = (int)x_var;
                    return true;
                case 2:
                    val = (int)k_var;
                    return true;
                case 3:
                    // The cast changes nothing, because interval is already an int.
                    val = (int)interval_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lesen eines analogen Eingabewertes ( ist der Verbindungsanschluss nicht mit einem Ausgabe-Anschluss eines anderen Blocks verbunden, so entspricht der ValSel-Parameter dem Adressoffset im DIGI_INPUT-Bereich )
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    // Reset becomes 1.0 or 0.0.
                    val = ((DigiStateIn & 1) != 0) ? 1.0f : 0.0f;
                    return true;
                case 1:
                    val = (float)x_var;
                    return true;
                case 2:
                    val = (float)k_var;
                    return true;
                case 3:
                    // An int interval is widened to float.
                    val = (float)interval_var;
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// lesen eines beliebigen Eingabe-Wertes
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns>0 wenn der Zugriff/Wert nicht vorhanden ist</returns>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    // Reset gives 1.0 or 0.0. An unknown valsel gives 0, which cannot be told
                    // apart from a cleared reset.
                    return ((DigiStateIn & 1) != 0) ? 1.0 : 0.0;
                case 1:
                    return x_var;
                case 2:
                    return k_var;
                case 3:
                    return interval_var;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Beschriftung für einen Ausgabe-Anschluss
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                // Only 33, the output's valsel, has a label.
                case 33:
                    return "y";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Beschriftung für einen Eingabe-Anschluss
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                // These labels match the Label strings of the four input connections.
                case 0:
                    return "reset";
                case 1:
                    return "x";
                case 2:
                    return "K";
                case 3:
                    return "interval";
                default:
                    return "";
            }
        }


        /// <summary>
        /// Wert für einen Eingabeanschluss setzen
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    // Only bit 0 changes; the mask 0xfffe keeps bits 1..15. The x, K and interval
                    // cases go through setters that write to the device, while WriteInValaue(0)
                    // sends DigiStateIn to its address.
                    if (val == true)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1:
                    // A bool on a numeric input is stored as 1 or 0.
                    x_var = val == true ? 1 : 0;
                    break;
                case 2:
                    k_var = val == true ? 1 : 0;
                    break;
                case 3:
                    // interval becomes 1 or 0, so false writes an interval of 0.
                    interval_var = val == true ? 1 : 0;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    // Any nonzero int sets reset, so 5 and -1 both set it.
                    if (val != 0)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1:
                    x_var = val;
                    break;
                case 2:
                    k_var = val;
                    break;
                case 3:
                    // The int is stored unchanged.
                    interval_var = val;
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    // Any nonzero float sets bit 0, and 0.0 clears it.
                    if (val != 0)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1:
                    x_var = (float)val;
                    break;
                case 2:
                    k_var = (float)val;
                    break;
                case 3:
                    // The cast truncates toward zero, so 2.9 gives an interval of 2.
                    interval_var = (int)val;
                    break;
            }
        }


        /// <summary>
        /// dieser Wert soll ins device geschrieben werden, z.B. changed event
        /// </summary>
        /// <param name="valsel"></param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the shared lock and returns silently if it is not acquired.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] b = null;
                int memaddr = 0;
                switch (valsel)
                {
                    case 0:
                        // Reset sends the whole DigiStateIn value to DigiStateInAddrOffset. The
                        // byte count follows DigiStateIn's type through b.Length.
                        b = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        b = BitConverter.GetBytes(x_var);
                        memaddr = x_var_memaddr;
                        break;
                    case 2:
                        b = BitConverter.GetBytes(k_var);
                        memaddr = k_var_memaddr;
                        break;
                    case 3:
                        // interval is sent as 4 bytes of Int32.
                        b = BitConverter.GetBytes(interval_var);
                        memaddr = interval_var_memaddr;
                        break;
                }
                // b stays null for an unknown valsel, so nothing is sent.
                if (b != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * (UInt32)200) + (UInt32)memaddr, (UInt32)b.Length, b);
                }
            }
            finally
            {
                // Exit runs only after a successful TryEnter.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// lesen eines Ausgabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Only 33 reads y. Any nonzero y gives true.
                case 33:
                    val = (y_var != 0);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// lesen eines Ausgabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 33:
                    // The cast truncates toward zero, so 3.99 gives 3.
                    val = (int)y_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// lesen eines Ausgabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 33:
                    // Returns y_var as it is.
                    val = (float)y_var;
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// lesen eines Datentyps eines Ausgabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Only 33 is an output of this block.
                case 33:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// lesen eines Datentyps eines Eingabe-Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Both 0 and 16 report dig_type, 1 and 2 report float and 3 reports int. For 0..3
                // these match the DataType of the connection with that InIndex.
                case 0:
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                case 2:
                    return BlockConnectionDataTyp.float_type;
                case 3:
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// optional - Block-Text anpassen
        /// wird vor allem in der Block-Ansicht/Fenster angezeigt
        /// </summary>
        /// <returns></returns>
        public override string GetBlockValueText()
        {
            // y_var is rounded to MetaInfo.Format places, so 0.12345 with Format 3 shows 0.123,
            // using the current culture's decimal separator.
            return (Math.Round(y_var, MetaInfo.Format)).ToString();
        }
    }


}
