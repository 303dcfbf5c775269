using System;
using System.Linq;
using valleLia.Interface;

namespace xSimCtrl
{
    /// <summary>
    /// Verbindung zum Simulator im eigenen Prozess: ExecCommand gibt den Befehl an
    /// umsrSim.DoCommand, dessen Arbeitsschleife laufen muss (InitSimulator).
    /// </summary>
    public class SimulationsInterface : UMSRInterface
    {
        private readonly umsrSim sim;

        public SimulationsInterface(umsrSim sim)
        {
            this.sim = sim;
        }

        public override string ConText
        {
            get
            {
                return "SIM" + sim.SimFileName;
            }
        }

        /// <summary>
        /// Die Firmware antwortet wie über TCP mit [u16 Länge][Antwort]; zurück geht die Antwort
        /// ohne Längenpräfix.
        /// </summary>
        public override byte[] ExecCommand(byte[] rb, uint len = 0)
        {
            lock (lockob)
            {
                byte[] res = sim.DoCommand(rb);
                return res.Skip(2).Take(BitConverter.ToUInt16(res, 0)).ToArray();
            }
        }
    }
}
