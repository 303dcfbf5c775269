using System.ComponentModel;
using valleLia.Resources;

namespace valleLia.Config {
	/// <summary>
	/// A DescriptionAttribute that resolves its text from the API resource file at
	/// access time (culture resolved per call, not frozen at first use), with the
	/// given text kept as fallback for keys missing in a culture.
	/// </summary>
	public sealed class ApiLocalizedDescriptionAttribute : DescriptionAttribute {
		private readonly string key;
		private readonly string fallback;

		public ApiLocalizedDescriptionAttribute( string key, string fallback ) : base( fallback ) {
			this.key = key;
			this.fallback = fallback;
		}

		/// <summary>
		/// Looked up on every read, so a culture change after startup takes effect; a key missing
		/// from the resources gives the fallback text.
		/// </summary>
		public override string Description =>
			API_Strings.ResourceManager.GetString( key, API_Strings.Culture ) ?? fallback;
	}
}
