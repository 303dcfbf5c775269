namespace valleLia.ConstData {
	public sealed class ConstantValueUpdate {
		public byte Index { get; }
		/// <summary>
		/// True when FloatValue is meaningful; otherwise IntValue holds the value.
		/// </summary>
		public bool IsFloat { get; }
		public int IntValue { get; }
		public float FloatValue { get; }

		/// <summary>
		/// Integer form; IsFloat stays false and FloatValue 0.
		/// </summary>
		public ConstantValueUpdate( byte index, int value ) {
			Index = index;
			IntValue = value;
		}

		/// <summary>
		/// Float form; IntValue stays 0.
		/// </summary>
		public ConstantValueUpdate( byte index, float value ) {
			Index = index;
			IsFloat = true;
			FloatValue = value;
		}
	}
}
