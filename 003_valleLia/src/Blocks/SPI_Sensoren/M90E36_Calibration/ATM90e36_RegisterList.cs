/*
 * Builds the register table from ATM90e36_RegisterList.xml and, when the file is missing or empty,
 * seeds it with 300 blank entries and saves them.
 */
using valleLia.umsrSystem;

namespace valleLia.Blocks.SPI_Sensoren.M90E36_Calibration
{
    public class ATM90e36_RegisterList
    {
        /// <summary>
        /// Shared device used by every ICRegDesc register read and write; it must be set before
        /// those calls or they throw.
        /// </summary>
        public static umsrDevice umsr_device;
        public RegisterList register = new RegisterList();

        public ATM90e36_RegisterList()
        {
            register.Dateiname = "ATM90e36_RegisterList.xml";
            register.Read();
            if (register.Count == 0)
            {
                for (ushort i = 0; i < 300; i++)
                {
                    register.Add(new ICRegDesc { Adresse = (ushort)i });
                }
                register.Save();
            }
        }
    }
}
