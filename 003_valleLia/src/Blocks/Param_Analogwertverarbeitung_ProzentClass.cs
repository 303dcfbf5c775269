/*
 * Exposes bit 0 of the owning block's Param as the Limit flag for a property editor.
 */
using valleLia.Blocks;
using valleLia.Config;
using System.ComponentModel;

namespace valleLia.Blocks
{
	public class Param_Analogwertverarbeitung_ProzentClass : umsrBitField
	{
		private umsrBlock parentblock;
		public Param_Analogwertverarbeitung_ProzentClass(umsrBlock block)
		{
			parentblock = block;
		}
		[Description("Begrenze den Wert auf 0 .. 100%")]
		[DefaultValue(false)]
		[Category("Parameter")]
		public bool Limit
		{
			get
			{
				return ((parentblock.Param & 0x01) != 0) ? true : false;
			}
			set
			{
				// Setting ORs in 0x01 and clearing ANDs with 0xfe, so other bits stay unchanged:
				// 0x03 becomes 0x02. The change is then announced and written through the block.
				if (value)
				{
					parentblock.Param |= 0x01;
				}
				else
				{
					parentblock.Param &= 0xfe;
				}
				OnPropertyChanged("Limit");
				parentblock.WriteParam();
			}
		}
	}
}
