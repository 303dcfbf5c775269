namespace valleLia.ConstData
{
	/// <summary>
	/// Applikationsauswertung des Schreibstatus außerhalb des transportneutralen Codecs.
	/// </summary>
	public enum ConstantWriteStatus : byte
	{
		/// <summary>
		/// Values after Ok count up from 1 implicitly; adding members in between renumbers the
		/// rest.
		/// </summary>
		Ok = 0,
		InvalidCount,
		InvalidIndex,
		NotExternalWritable,
		DuplicateIndex,
		InvalidValue,
		Busy
	}
}
