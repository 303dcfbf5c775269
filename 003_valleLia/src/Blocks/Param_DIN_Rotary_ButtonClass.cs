/*
 * Shows the low four bits of the parent block's Param byte as a named divider setting. Reads mask
 * those bits out; writes replace only them, keeping the upper four, raise change notification,
 * then have the block write its parameter.
 */
using System.ComponentModel;
using valleLia.Config;
using valleLia.Converter;



namespace valleLia.Blocks
{
  public class Param_DIN_Rotary_ButtonClass : umsrBitField
  {
    private umsrBlock parentblock;
    public Param_DIN_Rotary_ButtonClass(umsrBlock block)
    {
      parentblock = block;
    }
    #region Public properties


	
	[Category("Parameter")]
	[DefaultValue(Divider_value.Divider_divider1)]
	[Description("Teiler, bei divider1 wird jeder Impuls gezählt, bei divider2 wird jeder 2. Impuls gezählt, usw.")]
	public Divider_value Divider
	{
	  get
	  {
		return (Divider_value)(parentblock.Param & 0x0F);
	  }
	  set
	  {
		byte currentFieldValue = (byte)(((byte)value) & 0x0F);
		// Clears the low nibble before merging, e.g. Param 0xA7 set to Divider_divider3 (2)
		// becomes 0xA0, then 0xA2.
		parentblock.Param &= unchecked((byte)~0x0F);
		parentblock.Param |= currentFieldValue;
		OnPropertyChanged(nameof(Divider));
		parentblock.WriteParam();
	  }
	}
	
	/// <summary>
	/// The converter lets editors show the Description texts instead of the member names.
	/// </summary>
	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum Divider_value
	{
	  [Description("divider1")]
	  Divider_divider1 = 0,
	  [Description("divider2")]
	  Divider_divider2 = 1,
	  [Description("divider3")]
	  Divider_divider3 = 2,
	  [Description("divider4")]
	  Divider_divider4 = 3,
	  [Description("divider5")]
	  Divider_divider5 = 4,
	  [Description("divider6")]
	  Divider_divider6 = 5,
	  [Description("divider7")]
	  Divider_divider7 = 6,
	  [Description("divider8")]
	  Divider_divider8 = 7,
	  [Description("divider9")]
	  Divider_divider9 = 8,
	  [Description("divider10")]
	  Divider_divider10 = 9,
	  [Description("divider11")]
	  Divider_divider11 = 10,
	}
	
    /// <summary>
    /// Raises notification for Divider, the only property mapped here, so bound views re-read it.
    /// </summary>
    public override void AllPropertychanged()
    {
      OnPropertyChanged(nameof(Divider));
    }
    #endregion Public properties
  }
}
