/*
 * Exposes bit 0 of the owning block's Param value as the bool CalibRes; setting it changes only
 * that bit, raises a change notification, then has the block write Param.
 */
using System.ComponentModel;

using valleLia.Config;

namespace valleLia.Blocks;

public class Param_SPI_Sensoren_BME680Class : umsrBitField
{
    private umsrBlock parentblock;

    public Param_SPI_Sensoren_BME680Class( umsrBlock block )
    {
        parentblock = block;
    }

    [Description( "?" )]
    [DefaultValue( false )]
    [Category( "Parameter" )]
    public bool CalibRes
    {
        get => ( parentblock.Param & 1 << 0 ) != 0;
        set
        {
            if ( value )
                parentblock.Param |= 1 << 0;
            else
                parentblock.Param &= 0xFF & ~ ( 1 << 0 );

            OnPropertyChanged( "CalibRes" );
            parentblock.WriteParam();
        }
    }

    /// <summary>
    /// Re-raises the CalibRes notification so bindings reread it after Param changes elsewhere.
    /// </summary>
    public override void AllPropertychanged()
    {
        OnPropertyChanged( "CalibRes" );
    }
}
