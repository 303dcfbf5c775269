using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace valleLia.Interface {
	/// <summary>
	/// <para>
	/// Interpretation of a console's identification block (the reply to the bare ESC probe, and therefore common to every transport). It is a free-standing validator, so it can also be applied to replies that never passed through a transport.<br></br>
	/// The block contains the words "umsr"+new line"fw"+new line"hw". 
	/// <br></br>
	/// <b>"umsr"</b> identifies the console firmware product and is always followed by the tab character and the firmware's numeric version number: <i>EG umsr[Tab]6.4.1</i>
	/// <br></br>
	/// <b>"fw"</b> identifies the current firmware running on the device. It is always followed by the tab character and the firmware's numeric version number: <i>EG fw[Tab]6.4.1</i>
	/// <br></br>
	/// <b>"hw"</b> identifies the underlying hardware the firmware is running on top of and is followed by a brief description of the specific hardware: <i>EG hw[Tab] 72MHz Cortex-M3 +8Mb SPI Flash</i>
	/// </para>
	/// The trailing argument of the umsr, fw and hw entries is required to be non-empty.(before the line feed)
	/// </summary>
	public static class ClDeviceIdentity {
		private static readonly UTF8Encoding Utf8 = new UTF8Encoding(false, true);
		private static readonly Regex Version = new Regex(@"^\d{1,5}(?:\.\d{1,5}){1,3}$",RegexOptions.CultureInvariant);

		public const int MaximumResponseBytes = 1024;
		public const int ProbeTimeoutMilliseconds = 700;

		/// <summary>
		/// Returns true only when the block has exactly one umsr, fw and hw line each, all well
		/// formed, and no other control characters.
		/// </summary>
		public static bool IsValid( byte[] response ) {
			if (response == null || response.Length == 0 || response.Length > MaximumResponseBytes) 
				return false;
			string text;
			try { 
				// The strict decoder throws on invalid UTF-8, which is turned into a false result;
				// trailing NUL padding is removed first.
				text = Utf8.GetString(response).TrimEnd('\0');
			}
			catch (DecoderFallbackException) 
			{ 
				return false; 
			}
			if (!text.StartsWith("umsr\t", StringComparison.Ordinal))
				return false;
			foreach (char ch in text)
				if (char.IsControl(ch) && ch != '\t' && ch != '\r' && ch != '\n')
					return false;
			var keys = new HashSet<string>(StringComparer.Ordinal);
			// Empty lines are skipped; lines with other lowercase keys are accepted but not
			// counted.
			foreach (string raw in text.Split('\n')) {
				var line = raw.TrimEnd('\r');
				if (line.Length == 0) 
					continue;
				string[] fields = line.Split('\t');
				// A line without a tab or with an empty key makes the whole block invalid.
				if (fields.Length < 2 || fields[0].Length == 0) 
					return false;
				foreach (char ch in fields[0]) 
					if (ch != '_' && (ch < 'a' || ch > 'z')) 
						return false;
				if (fields[0]=="umsr" || fields[0]=="fw"){ // The product and firmware versions are dotted versions, such as 4.1 or 4.1.2.
					// A repeated key fails through HashSet.Add returning false.
					if (!Version.IsMatch(fields[1]) || !keys.Add(fields[0])) return false;
				}else if (fields[0] == "hw"){
					if( string.IsNullOrWhiteSpace( fields[1] ) || !keys.Add(fields[0]) ) return false;
				}
			}
			// Three distinct keys can only be umsr, fw and hw.
			return keys.Count == 3;
		}
	}
}
