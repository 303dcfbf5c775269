/*
 * Exposes one byte of a parent block's parameter as three editable settings: bandwidth in bits
 * 0–1, power-save mode in bits 2–3 and transmit power in bits 4–7. Each getter masks and shifts
 * the shared Param byte. Each setter clears only its own bits, merges the new value, raises a
 * change notification and then has the block write the byte back, so the other two fields keep
 * their values. AllPropertychanged refreshes all three at once.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using valleLia.Converter;

namespace valleLia.Blocks
{
	public class Param_System_Wifi_DiagnoseClass : Config.umsrBitField
	{
		/// <summary>
		/// Holds the Param byte that all three properties share; each setter writes back through
		/// it.
		/// </summary>
		umsrBlock parentblock;
		public Param_System_Wifi_DiagnoseClass(umsrBlock block)
		{
			parentblock = block;
		}

		[Description("?")]
		[DefaultValue(BANDWIDTH_value.BANDWIDTH_Unchanged)]
		[Category("Parameter")]
		public BANDWIDTH_value BANDWIDTH
		{
			get
			{
				// Reads bits 0–1 only; a stored 3 casts to a value with no named member.
				return (BANDWIDTH_value)((parentblock.Param & 0x3));
			}
			set
			{
				byte val = (byte)((byte)value & 0x3);
				// Clearing bits 0–1 first keeps old bits from surviving the OR, e.g. Param 0x27
				// set to bandwidth 1 becomes 0x24, then 0x25.
				parentblock.Param &= 0xfc;
				parentblock.Param |= val;
				OnPropertyChanged();
				parentblock.WriteParam();
			}
		}
		[TypeConverter(typeof(EnumDescriptionTypeConverter))]
		public enum BANDWIDTH_value
		{
			[Description("Unchanged")]
			BANDWIDTH_Unchanged = 0,
			[Description("BANDWIDTH_20")]
			BANDWIDTH_BANDWIDTH_20 = 1,
			[Description("BANDWIDTH_40")]
			BANDWIDTH_BANDWIDTH_40 = 2
		}

		[Description("Legt den Energiesparmodus des WLAN-Modems fest. Der Modus beeinflusst Stromverbrauch und Empfangslatenz während einer bestehenden WiFi-Verbindung.")]
		[DefaultValue(POWER_SAVE_value.POWER_SAVE_Unchanged)]
		[Category("Parameter")]
		public POWER_SAVE_value POWER_SAVE
		{
			get
			{
				// Example: Param 0x2D gives (0x2D & 0x0C) >> 2 = 3, which is POWER_SAVE_MAX.
				return (POWER_SAVE_value)((parentblock.Param & 0xc) >>2);
			}
			set
			{
				// Setting MAX (3) on Param 0x25 gives val = 0x0C, then 0x25 & 0xF3 = 0x21 and 0x21
				// | 0x0C = 0x2D.
				byte val = (byte)(((byte)value << 2) & 0xC);
				parentblock.Param &= 0xf3;
				parentblock.Param |= val;
				OnPropertyChanged();
				parentblock.WriteParam();
			}
		}
		[TypeConverter(typeof(EnumDescriptionTypeConverter))]
		public enum POWER_SAVE_value
		{
			[Description("Unchanged")]
			POWER_SAVE_Unchanged = 0,
			[Description("NONE")]
			POWER_SAVE_NONE = 1,
			[Description("MIN")]
			POWER_SAVE_MIN = 2,
			[Description("MAX")]
			POWER_SAVE_MAX = 3
		}

		[Description("Legt die maximale WLAN-Sendeleistung fest. Die Auswahl erfolgt in dBm; die entsprechende Sendeleistung in mW ist zusätzlich angegeben.")]
		[DefaultValue(TX_POWER_value.TX_POWER_Power_UNCHANGED)]
		[Category("Parameter")]
		public TX_POWER_value TX_POWER
		{
			get
			{
				// Reads the upper nibble, e.g. 0x25 gives 2 (Power_5dBm_3mW); stored values 12–15
				// have no named member.
				return (TX_POWER_value)((parentblock.Param & 0xf0) >> 4);
			}
			set
			{
				// The 0xF0 mask drops any shifted bits above bit 7.
				byte val =(byte)(((byte)value << 4) & 0xF0);
				parentblock.Param &= 0x0f;
				parentblock.Param |= val;
				OnPropertyChanged();
				parentblock.WriteParam();
			}
		}
		[TypeConverter(typeof(EnumDescriptionTypeConverter))]
		public enum TX_POWER_value
		{
			[Description("Power_UNCHANGED")]
			TX_POWER_Power_UNCHANGED = 0,
			[Description("Power_2dBm_2mW")]
			TX_POWER_Power_2dBm_2mW = 1,
			[Description("Power_5dBm_3mW")]
			TX_POWER_Power_5dBm_3mW = 2,
			[Description("Power_7dBm_5mW")]
			TX_POWER_Power_7dBm_5mW = 3,
			[Description("Power_8dBm_7mW")]
			TX_POWER_Power_8dBm_7mW = 4,
			[Description("Power_11dBm_13mW")]
			TX_POWER_Power_11dBm_13mW = 5,
			[Description("Power_13dBm_20mW")]
			TX_POWER_Power_13dBm_20mW = 6,
			[Description("Power_14dBm_25mW")]
			TX_POWER_Power_14dBm_25mW = 7,
			[Description("Power_15dBm_32mW")]
			TX_POWER_Power_15dBm_32mW = 8,
			[Description("Power_16dBm_45mW")]
			TX_POWER_Power_16dBm_45mW = 9,
			[Description("Power_18dBm_63mW")]
			TX_POWER_Power_18dBm_63mW = 10,
			[Description("Power_20dBm_100mW")]
			TX_POWER_Power_20dBm_100mW = 11
		}

		/// <summary>
		/// Raises a notification for each property by name, so bound views reread all three fields
		/// from Param.
		/// </summary>
		public override void AllPropertychanged()
		{
			OnPropertyChanged("BANDWIDTH");
				OnPropertyChanged("POWER_SAVE");
				OnPropertyChanged("TX_POWER");
		}
	}
}
