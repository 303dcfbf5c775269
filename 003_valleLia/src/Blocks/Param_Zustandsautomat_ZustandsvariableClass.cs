/*
 * Shows bit 0 of the parent block's Param value in a property grid as the boolean StateLimit. Each
 * assignment changes that bit, raises a change notification and then calls the parent's
 * WriteParam.
 */
using System.ComponentModel;
using System.Windows;
using valleLia.Config;



namespace valleLia.Blocks
{
	public class Param_Zustandsautomat_ZustandsvariableClass : umsrBitField
	{
        private umsrBlock parentblock;


        public Param_Zustandsautomat_ZustandsvariableClass( umsrBlock block )
        {
   
            parentblock = block;
        }

		[Description( "Wenn nicht gesetzt, dann wird bei einer Erhöhung, bzw. beim Setzen der Zustandsnummer über den MaxState bei 0 wieder begonnen, sonst bleibt MaxState. Das gleiche gilt umgekehrt auch für MinState. ")]
		[DefaultValue(true)]
		[Category("Parameter")]
		public bool StateLimit {
			get {
				// Only bit 0 is read, so a Param of 0x03 gives true and 0x02 gives false.
				return ( ( parentblock.Param & 0x00000001 ) != 0x00 );
			}
			set
			{
				if( value )
				{
					parentblock.Param |= 0x00000001;
				}
				else
				{
					parentblock.Param &= 0xFE;
                }
                // The notification comes before WriteParam, so bindings see the new value even if
                // the write fails.
                OnPropertyChanged( "StateLimit" );
				parentblock.WriteParam();
			}
		}

	}

}
