using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace valleLia.Converter {
	/// <summary>
	/// <para>
	/// Class used to convert and allow editing of enumerations in propertyGrids.<br></br>
	/// Pass as a attribute to the enum itself to use it!<br></br>
	/// Add description attributes to the enum to display it accordingly when editing the value.:<br></br>
	/// using System.ComponentModel, using System.Reflection, using System.Globalization
	/// </para>
	/// </summary>
	public class EnumDescriptionTypeConverter : EnumConverter {
		public EnumDescriptionTypeConverter( Type type ) : base( type ) { }
		public override object ConvertTo( ITypeDescriptorContext? context, CultureInfo? culture, object? value, Type destinationType ) {
			if( destinationType == typeof( string ) &&
				value != null ) {

				// Looks up the enum field named by the value; a combined or undefined value has no
				// such field and goes to the base converter.
				var memInfo = value.GetType().GetField( value.ToString()!);
				if( memInfo == null ) 
					return base.ConvertTo( context, culture, value, destinationType );

				var attributes = 
					(DescriptionAttribute[])
					memInfo.GetCustomAttributes( typeof( DescriptionAttribute ), false );

				// Members without a Description show their plain name.
				if( attributes.Length == 0 ) 
					return value.ToString()!;
			
				return attributes[0].Description;
			}

			return base.ConvertTo( context, culture, value, destinationType );
		}
	}
}
