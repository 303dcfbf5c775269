/*
 * Models one ramp function block of a connected device and keeps a local copy of its three float
 * values x, y and ramp, which live in the device's memory at offsets 68, 72 and 76 inside a
 * 200-byte region per block Id. The constructors fill in fixed metadata and the connection lists,
 * and one of them then parses a byte image of the block. Property setters and WriteInValaue push
 * single values to the device, while BlockDataDetailsUpdate pulls fresh values back and raises
 * change notifications without writing anything. The GetInConValue, SetInConValue and GetConValue
 * overloads let other blocks read and drive the inputs 0, 1, 2 and the outputs 0, 16, 33 by those
 * index numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
namespace valleLia.Blocks
{
    public class umsrBlock_Analogwertverarbeitung_Rampe : umsrBlock
    {
        /// <summary>
        /// Backing fields for the three device values, read and written in the order x, y, ramp by
        /// both the parse and the serialize methods.
        /// </summary>
        private float _x_var;

        private float _y_var;

        private float _ramp_var;

        /// <summary>
        /// Input 0 is digital and is held in bit 0 of DigiStateIn rather than in a float field.
        /// </summary>
        public umsrBlockConnection Enable_Connection
        {
            get;
            set;
        } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = "Rampenfunktion einschalten \nBei 0 wird der Eingangswert direkt auf den Ausgang übertragen.",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable"
        };
        public umsrBlockConnection X_Connection
        {
            get;
            set;
        } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue="0",
            Desc = "Eingangswert",
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x"
        };
        public umsrBlockConnection Ramp_Connection
        {
            get;
            set;
        } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue="0",
            Desc = "Rampe\n Anstieg pro s",
            BindingVar = "ramp_var",
            BindingConnectionVar = "Ramp_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "ramp"
        };
        /// <summary>
        /// Outputs 0 and 16 both bind to the same digital state; output 16 has IsNot set, and
        /// GetConValue returns the inverse of bit 0 of DigiStateOut for it.
        /// </summary>
        public umsrBlockConnection Isramp_OutConnection
        {
            get;
            set;
        } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = "Ist gesetzt, wenn die Rampe gerade angewendet wird.\nIst der Eingangswert gleich dem Ausgangswert schaltet dieser Ausgang auf 0.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Isramp_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "IsRamp"
        };
        public umsrBlockConnection NotIsramp_Connection
        {
            get;
            set;
        } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = "NICHT  Ist gesetzt, wenn die Rampe gerade angewendet wird.\nIst der Eingangswert gleich dem Ausgangswert schaltet dieser Ausgang auf 0.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIsramp_Connection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! IsRamp"
        };
        /// <summary>
        /// InIndex 33 is the index that GetConValue, GetOutLabel and GetOutConnectionDataTyp use
        /// for the y output.
        /// </summary>
        public umsrBlockConnection Y_OutConnection
        {
            get;
            set;
        } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue="0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Ausgangswert",
            BindingVar = "y_var",
            InIndex = 33,
            IsIn = false,
            Label = "y"
        };
        /// <summary>
        /// Offsets used only by WriteInValaue; the property setters use the literal values 68, 72
        /// and 76 instead, so a change here has to be made there as well.
        /// </summary>
        public int x_var_memaddr = 68;

        public int y_var_memaddr = 72;

        public int ramp_var_memaddr = 76;

        /// <summary>
        /// Builds a block with default metadata only; Id stays at whatever the base constructor
        /// leaves.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Rampe(umsrDevice dev) : base(dev)
        {
            this.SetDefaults();
        }

        /// <summary>
        /// ExtCode is stored after SetDefaults has already called InitByExtCode, so InitByExtCode
        /// runs again here to apply the value passed in.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Rampe(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }

        /// <summary>
        /// SetDefaults runs first so that the connection objects exist before base BlockInit
        /// processes the byte image and fills them in; InitByExtCode then runs once more on the
        /// result.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Rampe(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            base.BlockInit(id, ba);
            this.InitByExtCode();
        }

        /// <summary>
        /// Resets all metadata, clears DigiStateIn and rebuilds the connection lists, so calling it
        /// on a configured block discards that configuration.
        /// </summary>
        public void SetDefaults()
        {
            this.DataLength = 20;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            this.BlockName = "Analogwertverarbeitung";
            this.BlockLabel = "av";
            this.BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RAMPE;
            this.Name = "Rampe";
            this.Desc = "Mit dieser Funktion wird ein Wert mit einer Rampe über die Zeit gesetzt.";
            this.Label = "ramp";
            this.SymbolFile = "block_image2/an_rampe.png";
            // MetaInfo.Format set here is also the number of decimal places that GetBlockValueText
            // uses.
            this.ValueVataTyp = 7u;
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = "";
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Category = "";
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 65535;
            base.Param = 0;
            this.DigiStateIn = 0;
            this.InitConnektionLists();
            this.InitByExtCode();
        }

        /// <summary>
        /// Reads 18 bytes from pos and advances pos past them: three 4-byte floats, then one
        /// BlockId and ValSel byte pair for each of the enable, x and ramp inputs. It writes the
        /// backing fields directly, so nothing is sent back to the device. For example, with pos 10
        /// on entry, x is read from bytes 10 to 13 and pos ends at 28.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            this._x_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._ramp_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this.Enable_Connection.BlockId = ba[pos];
            pos++;
            this.Enable_Connection.ValSel = ba[pos];
            pos++;
            this.X_Connection.BlockId = ba[pos];
            pos++;
            this.X_Connection.ValSel = ba[pos];
            pos++;
            this.Ramp_Connection.BlockId = ba[pos];
            pos++;
            this.Ramp_Connection.ValSel = ba[pos];
            pos++;
        }

        /// <summary>
        /// Refreshes the three floats from a device data image and advances pos by 12. It writes
        /// the backing fields directly instead of using the setters, so incoming data is not echoed
        /// back to the device. PropertyChanged is raised only for values that differ under exact
        /// float comparison.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float val = 0f;
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._x_var != val)
            {
                this._x_var = val;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));
            }
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._y_var != val)
            {
                this._y_var = val;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));
            }
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._ramp_var != val)
            {
                this._ramp_var = val;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ramp_var"));
            }
        }

        /// <summary>
        /// Writes the same 18-byte layout that InitBlockDetails reads; ba must have room from pos
        /// onward. The floats use BitConverter and therefore the machine's byte order.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] val = BitConverter.GetBytes(this.x_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;
            val = BitConverter.GetBytes(this.y_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;
            val = BitConverter.GetBytes(this.ramp_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;
            ba[pos] = this.Enable_Connection.BlockId;
            pos++;
            ba[pos] = this.Enable_Connection.ValSel;
            pos++;
            ba[pos] = this.X_Connection.BlockId;
            pos++;
            ba[pos] = this.X_Connection.ValSel;
            pos++;
            ba[pos] = this.Ramp_Connection.BlockId;
            pos++;
            ba[pos] = this.Ramp_Connection.ValSel;
            pos++;
        }

        /// <summary>
        /// Setting a value sends 4 bytes to address Id*200+68 when a device with commands is
        /// attached, then stores the value and raises PropertyChanged. If no device is attached,
        /// only the local copy changes. An equal value returns early, so nothing is sent and no
        /// notification is raised. Example: Id 3 writes to address 668.
        /// </summary>
        public float x_var
        {
            get
            {
                return this._x_var;
            }
            set
            {
                if (this._x_var == value)
                {
                    return;
                }
                if (base.Device != null && base.Device.commands != null)
                {
                    base.Device.commands.umsr_BlockSetBlockConfig((uint)((ulong)this.Id * 200uL + 68uL), 4u, BitConverter.GetBytes(value));
                }
                this._x_var = value;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));
            }
        }

        /// <summary>
        /// Same pattern as x_var with offset 72; for Id 3 the address is 672.
        /// </summary>
        public float y_var
        {
            get
            {
                return this._y_var;
            }
            set
            {
                if (this._y_var == value)
                {
                    return;
                }
                if (base.Device != null && base.Device.commands != null)
                {
                    base.Device.commands.umsr_BlockSetBlockConfig((uint)((ulong)this.Id * 200uL + 72uL), 4u, BitConverter.GetBytes(value));
                }
                this._y_var = value;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// Same pattern as x_var with offset 76; for Id 3 the address is 676.
        /// </summary>
        public float ramp_var
        {
            get
            {
                return this._ramp_var;
            }
            set
            {
                if (this._ramp_var == value)
                {
                    return;
                }
                if (base.Device != null && base.Device.commands != null)
                {
                    base.Device.commands.umsr_BlockSetBlockConfig((uint)((ulong)this.Id * 200uL + 76uL), 4u, BitConverter.GetBytes(value));
                }
                this._ramp_var = value;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ramp_var"));
            }
        }

        /// <summary>
        /// Collects the inputs and outputs in valsel order, stores the per-type counts and sets
        /// each connection's parentblock to this block. With the six connections declared above,
        /// the counts come out as 2 numeric inputs, 1 digital input, 1 numeric output and 2 digital
        /// outputs. This block has no internal variables, so the internal variable list is empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intervarList = new List<umsrInternVarDesc>();
            inConList.Add(this.Enable_Connection);
            inConList.Add(this.X_Connection);
            inConList.Add(this.Ramp_Connection);
            outConList.Add(this.Isramp_OutConnection);
            outConList.Add(this.NotIsramp_Connection);
            outConList.Add(this.Y_OutConnection);
            this.NumericOutConnectionCount = outConList.Where((umsrBlockConnection b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inConList.Where((umsrBlockConnection b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outConList.Where((umsrBlockConnection b) => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inConList.Where((umsrBlockConnection b) => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach (umsrBlockConnection con in inConList)
            {
                con.parentblock = this;
            }
            foreach (umsrBlockConnection con2 in outConList)
            {
                con2.parentblock = this;
            }
            this.InConnectionList = inConList.ToArray();
            this.OutConnectionList = outConList.ToArray();
            this.InternVariableList = intervarList.ToArray();
        }

        /// <summary>
        /// Reads an input as a bool: a float input counts as true when it is non-zero. An unknown
        /// valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & 1u) != 0u);
                    return true;
                case 1:
                    val = ((double)this.x_var != 0.0);
                    return true;
                case 2:
                    val = ((double)this.ramp_var != 0.0);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The int cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (((this.DigiStateIn & 1u) == 0u) ? 0 : 1);
                    return true;
                case 1:
                    val = (int)this.x_var;
                    return true;
                case 2:
                    val = (int)this.ramp_var;
                    return true;
                default:
                    return false;
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (((this.DigiStateIn & 1u) == 0u) ? 0f : 1f);
                    return true;
                case 1:
                    val = this.x_var;
                    return true;
                case 2:
                    val = this.ramp_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unlike the ref overloads, this one cannot report an unknown valsel and returns 0.0 for
        /// it.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (double)(((this.DigiStateIn & 1u) == 0u) ? 0u : 1u);
                case 1:
                    return (double)this.x_var;
                case 2:
                    return (double)this.ramp_var;
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// The output indices 0, 16 and 33 match the InIndex values of the output connections.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "IsRamp";
                case 16:
                    return "!IsRamp";
                case 33:
                    return "y";
                default:
                    return "";
            }
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "enable";
                case 1:
                    return "x";
                case 2:
                    return "ramp";
                default:
                    return "";
            }
        }

        /// <summary>
        /// For valsel 0 only the local DigiStateIn bit changes, and WriteInValaue(0) has to be
        /// called to send it. Valsel 1 and 2 go through the property setters, which write to the
        /// device straight away. A true value maps to 1f and false to 0f.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                    {
                        this.DigiStateIn |= 1;
                        return;
                    }
                    // Masking with 65534 clears bit 0 and also any bit above 15, while keeping
                    // bits 1 to 15.
                    this.DigiStateIn &= 65534;
                    break;
                case 1:
                    this.x_var = (val ? 1f : 0f);
                    break;
                case 2:
                    this.ramp_var = (val ? 1f : 0f);
                    break;
            }
        }

        /// <summary>
        /// Any non-zero int switches the enable bit on. The int is converted to float for x and
        /// ramp, and values beyond 2^24 lose precision in that conversion.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 1;
                        return;
                    }
                    this.DigiStateIn &= 65534;
                    break;
                case 1:
                    this.x_var = (float)val;
                    break;
                case 2:
                    this.ramp_var = (float)val;
                    break;
            }
        }

        /// <summary>
        /// Any non-zero float switches the enable bit on, including NaN, because NaN != 0f is true.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0f)
                    {
                        this.DigiStateIn |= 1;
                        return;
                    }
                    this.DigiStateIn &= 65534;
                    break;
                case 1:
                    this.x_var = val;
                    break;
                case 2:
                    this.ramp_var = val;
                    break;
            }
        }

        /// <summary>
        /// Sends the current local value of one input to the device under the shared static
        /// DataUpdateLock. If the lock cannot be taken within 1000 ms, the method returns without
        /// sending anything or reporting it. An unknown valsel leaves val null, so nothing is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, TimeSpan.FromMilliseconds(1000.0)))
            {
                return;
            }
            try
            {
                byte[] val = null;
                int offset = 0;
                switch (valsel)
                {
                    case 0:
                        // The number of bytes sent is the size of DigiStateIn's type, because
                        // BitConverter.GetBytes picks its overload from that type.
                        val = BitConverter.GetBytes(this.DigiStateIn);
                        offset = this.DigiStateInAddrOffset;
                        break;
                    case 1:
                        val = BitConverter.GetBytes(this.x_var);
                        offset = this.x_var_memaddr;
                        break;
                    case 2:
                        val = BitConverter.GetBytes(this.ramp_var);
                        offset = this.ramp_var_memaddr;
                        break;
                }
                if (val != null)
                {
                    // The address is computed the same way as in the setters: Id*200 plus the
                    // offset. For example, Id 2 with valsel 2 writes 4 bytes at 476.
                    base.Device.commands.umsr_BlockSetBlockConfig((uint)((ulong)this.Id * 200uL + (ulong)((long)offset)), (uint)val.Length, val);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Output 0 is bit 0 of DigiStateOut, output 16 is its inverse, and output 33 is y read as
        /// non-zero. Any other valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & 1u) != 0u);
                    return true;
                case 16:
                    val = ((this.DigiStateOut & 1u) == 0u);
                    return true;
                case 33:
                    val = ((double)this.y_var != 0.0);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Outputs 0 and 16 always give opposite 0 or 1 values; y is truncated toward zero.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (((this.DigiStateOut & 1u) == 0u) ? 0 : 1);
                    return true;
                case 16:
                    val = (((this.DigiStateOut & 1u) != 0u) ? 0 : 1);
                    return true;
                case 33:
                    val = (int)this.y_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the same values as the int overload, but y is passed through without truncation.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (((this.DigiStateOut & 1u) != 0u) ? 1f : 0f);
                    return true;
                case 16:
                    val = (((this.DigiStateOut & 1u) != 0u) ? 0f : 1f);
                    return true;
                case 33:
                    val = this.y_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unknown output indices map to BlockConnectionDataTyp.No rather than failing.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 33:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.float_type;
                case 2:
                    return BlockConnectionDataTyp.float_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Rounds y to MetaInfo.Format decimals using Math.Round's default midpoint-to-even rule.
        /// With Format 3, a y of 1.23456 gives 1.235, and ToString applies the current culture's
        /// decimal separator.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round((double)this.y_var, (int)MetaInfo.Format).ToString();
        }
    }
}
