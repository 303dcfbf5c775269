/*
 * Exposes the low eight bits of the parent block's Param as an editable property, pushing changes
 * back through the block and raising change notifications.
 */
using System;
using System.ComponentModel;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace valleLia.Blocks
{
	public class Param_Logggen_Und_Kommunikation__Remote_Net_ControlClass : valleLia.Config.umsrBitField
	{
		private umsrBlock parentblock;

		public Param_Logggen_Und_Kommunikation__Remote_Net_ControlClass(umsrBlock block) : base()
		{
			this.parentblock = block;
		}

		[Description("Startwert für die read states nach Programmstart")]
		[DefaultValue(typeof(System.UInt32), "0")]
		[Category("Parameter")]
		public UInt32 DefaultDig
		{
			get
			{
				// Only bits 0–7 are returned, so a Param of 0x1234 reads as 0x34.
				UInt32 val = (UInt32)parentblock.Param & 0xff;
				return val;
			}
			set
			{
				// Inputs above 255 are truncated, so 0x1FF is stored as 0xFF.
				UInt32 val = value & 0xff;
				bool valuechanged = DefaultDig != value;
				parentblock.Param &= 0;
				parentblock.Param |= (byte)val;
				OnPropertyChanged("DefaultDig");
    			// Runs after the notification, once Param already holds the new byte.
    			parentblock.WriteParam();
			}
		}
		public override void AllPropertychanged()
		{
			OnPropertyChanged("DefaultDig");
		}
	}
}
