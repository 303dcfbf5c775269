using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using valleLia.umsrSystem;
using valleLia.Config;
using valleLia.Converter;
using System.Resources;
#pragma warning disable
#nullable disable

namespace valleLia.Blocks
{
    public class Param_Analogwertverarbeitung_TC_ConvertClass : umsrBitField
    {
        private umsrBlock parentblock;

        public Param_Analogwertverarbeitung_TC_ConvertClass(umsrBlock block)
        {
            parentblock = block;
        }

        [TypeConverter(typeof(valleLia.Converter.EnumDescriptionTypeConverter))]
        public enum Tc_Type_value
        {
            [Description("tc_type_k")]
            Tc_Type_tc_type_k = 0x00,
            [Description("tc_type_j")]
            Tc_Type_tc_type_j = 0x01,
            [Description("tc_type_t")]
            Tc_Type_tc_type_t = 0x02,
            [Description("tc_type_n")]
            Tc_Type_tc_type_n = 0x03,
            [Description("tc_type_e")]
            Tc_Type_tc_type_e = 0x04,
            [Description("tc_type_r")]
            Tc_Type_tc_type_r = 0x05,
            [Description("tc_type_s")]
            Tc_Type_tc_type_s = 0x06,
            [Description("tc_type_b")]
            Tc_Type_tc_type_b = 0x07,
            [Description("tc_type_user1")]
            Tc_Type_tc_type_user1 = 0x08,
            [Description("tc_type_user2")]
            Tc_Type_tc_type_user2 = 0x09,
            [Description("tc_type_user3")]
            Tc_Type_tc_type_user3 = 0x0A,
        }
        /// <summary>
        /// Thermoelementtyp
        /// </summary>
        [Description("Thermoelementtyp")]
        [DefaultValue(Tc_Type_value.Tc_Type_tc_type_k)]
        [Category("Parameter")]
        public Tc_Type_value Tc_Type
        {
            get { return (Tc_Type_value)(parentblock.Param & 0x0F); }
            set { byte bitVal = (byte)((byte)value & 0x0F); parentblock.Param = (byte)(parentblock.Param & 0xF0); parentblock.Param = (byte)(parentblock.Param | bitVal); OnPropertyChanged(nameof(Tc_Type)); parentblock.WriteParam(); }
        }

        /// <summary>
        /// false: Last value, true: Use default value
        /// </summary>
        [Description("false: Last value, true: Use default value")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool Error_Mode
        {
            get { return (parentblock.Param & 0x10) != 0; }
            set { if (value == true) parentblock.Param |= 0x10; else parentblock.Param &= 0xEF; OnPropertyChanged(nameof(Error_Mode)); parentblock.WriteParam(); }
        }

        [TypeConverter(typeof(valleLia.Converter.EnumDescriptionTypeConverter))]
        public enum DefaultValue_value
        {
            [Description("temp_invalid")]
            DefaultValue_temp_invalid = 0x00,
            [Description("temp_0")]
            DefaultValue_temp_0 = 0x01,
            [Description("temp_25")]
            DefaultValue_temp_25 = 0x02,
            [Description("temp_1000")]
            DefaultValue_temp_1000 = 0x03,
        }
        /// <summary>
        /// Ausgabewert im Fehlerfall, wenn error_mode = true ist
        /// </summary>
        [Description("Ausgabewert im Fehlerfall, wenn error_mode = true ist")]
        [DefaultValue(DefaultValue_value.DefaultValue_temp_25)]
        [Category("Parameter")]
        public DefaultValue_value DefaultValue
        {
            get { return (DefaultValue_value)((parentblock.Param & 0x60) >> 5); }
            set { byte bitVal = (byte)(((byte)value << 5) & 0x60); parentblock.Param = (byte)(parentblock.Param & 0x9F); parentblock.Param = (byte)(parentblock.Param | bitVal); OnPropertyChanged(nameof(DefaultValue)); parentblock.WriteParam(); }
        }

        public override void AllPropertychanged()
        {
			OnPropertyChanged(nameof(Tc_Type));
			OnPropertyChanged(nameof(Error_Mode));
			OnPropertyChanged(nameof(DefaultValue));
        }
    }


    public partial class umsrBlock_Analogwertverarbeitung_TC_Convert : umsrBlock
    {
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inConnList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outConnList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVarList = new List<umsrInternVarDesc>();
            Enable_Connection.BlockId = (byte)255;
            Enable_Connection.ValSel = (Byte)(0);
            inConnList.Add(Enable_Connection);
            Tc_Voltage_Mv_Connection.BlockId = (byte)255;
            Tc_Voltage_Mv_Connection.ValSel = (Byte)(0);
            inConnList.Add(Tc_Voltage_Mv_Connection);
            Cold_Junction_Temp_Connection.BlockId = (byte)255;
            Cold_Junction_Temp_Connection.ValSel = (Byte)(0);
            inConnList.Add(Cold_Junction_Temp_Connection);
            
            outConnList.Add(Error_OutConnection);
            outConnList.Add(NotError_Connection);
            outConnList.Add(Cold_Junction_Temp_OutConnection);
            outConnList.Add(Temperature_OutConnection);
            
            internVarList.Add(Last_T_Tc_InternVarDesc);
            internVarList.Add(Tc_Type_InternVarDesc);
            NumericOutConnectionCount = outConnList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inConnList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outConnList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inConnList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (var b in inConnList)
                b.parentblock = this;
            foreach (var b in outConnList)
                b.parentblock = this;

            InConnectionList = inConnList.ToArray();
            OutConnectionList = outConnList.ToArray();
            InternVariableList = internVarList.ToArray();
        }

        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0b0000000000000001) != 0; return true;
                case 1: val = ((tc_voltage_mv_var != 0.0f)); return true;
                case 2: val = ((cold_junction_temp_var != 0.0f)); return true;
                default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0b0000000000000001) != 0 ? 1 : 0); return true;
                case 1: val = (int)tc_voltage_mv_var; return true;
                case 2: val = (int)cold_junction_temp_var; return true;
                default: return false;
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0b0000000000000001) != 0 ? 1 : 0); return true;
                case 1: val = (float)tc_voltage_mv_var; return true;
                case 2: val = (float)cold_junction_temp_var; return true;
                default: return false;
            }
        }
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return ((DigiStateIn & 0b0000000000000001) != 0 ? 1 : 0);
                case 1: return tc_voltage_mv_var;
                case 2: return cold_junction_temp_var;
                default: return 0.0;
            }
        }



        public override void SetInConValue(int valsel, bool val)
        {
           switch (valsel)
            {
                case 0: if( val == true) DigiStateIn |= 0b0000000000000001; else DigiStateIn &= 0b1111111111111110; break;
                case 1: tc_voltage_mv_var = (val == true ? 1 : 0); break;
                case 2: cold_junction_temp_var = (val == true ? 1 : 0); break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
           switch (valsel)
            {
                case 0: if( val != 0) DigiStateIn |= 0b0000000000000001; else DigiStateIn &= 0b1111111111111110; break;
                case 1: tc_voltage_mv_var = (int)val; break;
                case 2: cold_junction_temp_var = (int)val; break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
           switch (valsel)
            {
                case 0: if( val != 0) DigiStateIn |= 0b0000000000000001; else DigiStateIn &= 0b1111111111111110; break;
                case 1: tc_voltage_mv_var = (float)val; break;
                case 2: cold_junction_temp_var = (float)val; break;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] valBytes = null;
                int address = 0;
                switch (valsel)
                {
                    case 0: valBytes = System.BitConverter.GetBytes(DigiStateIn); address = DigiStateInAddrOffset; break;
                    case 1: valBytes = System.BitConverter.GetBytes(tc_voltage_mv_var); address = tc_voltage_mv_var_memaddr; break;
                    case 2: valBytes = System.BitConverter.GetBytes(cold_junction_temp_var); address = cold_junction_temp_var_memaddr; break;
                }
                if( valBytes != null)Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + (uint)address), ((uint)valBytes.Length), valBytes);
            }
            finally { Monitor.Exit(DataUpdateLock); }
        }


        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: val = (Status != 0); return true;
                case 0: val = ((DigiStateOut & 0b0000000000000001) != 0); return true;
                case 16: val = ((DigiStateOut & 0b0000000000000001) == 0); return true;
                case 33: val = ((cold_junction_temp_var != 0.0f)); return true;
                case 34: val = ((temperature_var != 0.0f)); return true;
                default: return false;
            }
        }



        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = ((int)Status); return true;
                case 0: val = ((DigiStateOut & 0b0000000000000001) != 0 ? 1 : 0); return true;
                case 16: val = ((DigiStateOut & 0b0000000000000001) != 0 ? 0 : 1); return true;
                case 33: val = (int)cold_junction_temp_var; return true;
                case 34: val = (int)temperature_var; return true;
                default: return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = ((float)Status); return true;
                case 0: val = ((DigiStateOut & 0b0000000000000001) != 0 ? 1 : 0); return true;
                case 16: val = ((DigiStateOut & 0b0000000000000001) != 0 ? 0 : 1); return true;
                case 33: val = (float)cold_junction_temp_var; return true;
                case 34: val = (float)temperature_var; return true;
                default: return false;
            }
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200: return BlockConnectionDataTyp.int_type;
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 33: return BlockConnectionDataTyp.float_type;
                case 34: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.float_type;
                case 2: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        public override string GetBlockValueText()
        {
            return Math.Round(temperature_var, MetaInfo.Format).ToString() + MetaInfo.Unit;
        }

        public bool digin_Enable
        {
            get
            {
                return (DigiStateIn & 0x0001) != 0;
            }
            set
            {
                bool orgVal = (DigiStateIn & 0x0001) != 0;
                if (value != orgVal)
                {
                    if (value) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged(nameof(digin_Enable));
                }
            }
        }


        public override bool IsEnableInSet
        {
            get
            {
                return DigiStateIn_Bit0 != 0;
            }
            set
            {
            }
        }







        public bool digout_Error
        {
            get
            {
                return (DigiStateOut & 0x0001) != 0;
            }
        }




		public float tc_voltage_mv_var
		{
			get { return _tc_voltage_mv_var; }
			set
			{
				if (_tc_voltage_mv_var == value) return;
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 68), 4, System.BitConverter.GetBytes(value));
				_tc_voltage_mv_var = value;
				OnPropertyChanged(nameof(tc_voltage_mv_var));
			}
		}

		public float cold_junction_temp_var
		{
			get { return _cold_junction_temp_var; }
			set
			{
				if (_cold_junction_temp_var == value) return;
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 72), 4, System.BitConverter.GetBytes(value));
				_cold_junction_temp_var = value;
				OnPropertyChanged(nameof(cold_junction_temp_var));
			}
		}

		public float temperature_var
		{
			get { return _temperature_var; }
			set
			{
				if (_temperature_var == value) return;
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 76), 4, System.BitConverter.GetBytes(value));
				_temperature_var = value;
				OnPropertyChanged(nameof(temperature_var));
			}
		}

		public float last_t_tc_var
		{
			get { return _last_t_tc_var; }
			set
			{
				if (_last_t_tc_var == value) return;
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 80), 4, System.BitConverter.GetBytes(value));
				_last_t_tc_var = value;
				OnPropertyChanged(nameof(last_t_tc_var));
			}
		}

		public int tc_type_var
		{
			get { return _tc_type_var; }
			set
			{
				if (_tc_type_var == value) return;
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 84), 4, System.BitConverter.GetBytes(value));
				_tc_type_var = value;
				OnPropertyChanged(nameof(tc_type_var));
			}
		}
}

}
