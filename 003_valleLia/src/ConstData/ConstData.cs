/*
 * Wraps one 32-byte entry of the constant table in a private copy and reads its type, value and
 * name from fixed offsets. The int and float views read the same four bytes, and DataType picks
 * which one ToString shows.
 */
using System;
using valleLia.Tools;
using valleLia.umsrSystem;

namespace valleLia.ConstData
{
    /// <summary>
    /// Ein Konstanten-Element der Konstantentabelle, 32 Byte: [0] DataType, [1..3] frei,
    /// [4..7] Wert (int oder float), [8..31] Name (UTF-8, mit 0 aufgefüllt).
    /// </summary>
    public class ConstData
    {
        private const int CONFIGSIZE = 32;
        private readonly byte[] data = new byte[CONFIGSIZE];

        public byte Id { get; }

        public ConstData(umsrDevice dev, byte id)
        {
            Id = id;
        }

        public ConstData(umsrDevice dev, byte id, byte[] ba) : this(dev, id)
        {
            // Copies exactly the first 32 bytes, so a shorter array makes Buffer.BlockCopy throw.
            Buffer.BlockCopy(ba, 0, data, 0, CONFIGSIZE);
        }

        public byte[] GetConstDataBytes()
        {
            return (byte[])data.Clone();
        }

        public ConstDataTyp DataType { get { return (ConstDataTyp)data[0]; } }

        public int IntValue { get { return BitConverter.ToInt32(data, 4); } }

        public float FloatValue { get { return BitConverter.ToSingle(data, 4); } }

        public string Name { get { return data.GetNullTerminatedString(8, CONFIGSIZE - 8); } }

        public override string ToString()
        {
            // Every type other than float_type is shown as an int.
            if (DataType == ConstDataTyp.float_type)
                return Name + " = " + FloatValue.ToString();
            return Name + " = " + IntValue.ToString();
        }
    }
}
