using System;
using System.Collections.Generic;
using System.Linq;
using valleLia.umsrSystem;
using System.Threading;



namespace valleLia
{
    namespace Blocks
    {
        /// <summary>
        /// PWM output block. It has no connections and no detail bytes; all selectors fall through
        /// to the default results.
        /// </summary>
        public class umsrBlock_Digital_Out_PWM_Out : umsrBlock
        {

            #region constructor
            /// <summary>
            /// Constructor - Klasse.
            /// Setze alle Defaultwerte die als Parameter gespeichert werden.
            /// </summary>
            /// <param name="dev"></param>
            public umsrBlock_Digital_Out_PWM_Out(umsrDevice dev) : base(dev)
            {
                SetDefaults();
            }
            /// <summary>
            /// Constructor - Klasse mit Parametern zum setzen von Id uns ExtCode.
            /// Setzt alle Defaultwerte wie im Konstruktor ohne Parameter.
            /// </summary>
            public umsrBlock_Digital_Out_PWM_Out(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
            {
                this.Id = id;
                SetDefaults();
                MetaInfo.ExtCode = ExtCode;
                // Repeated because SetDefaults ran InitByExtCode before ExtCode was assigned.
                InitByExtCode();
            }
            /// <summary>
            /// Konstruktor - Klasse mit Übergabe von Id und Byte-Array zur Erzeugung einer vollwertigen Block-Instanz.
            /// ID ist notwendig, da das empfangene Byte-Array kein eigenes Id enthät ID ist der Bytewert im größeren Packet.
            /// </summary>
            public umsrBlock_Digital_Out_PWM_Out(umsrDevice dev, byte id, byte[] ba) : base(dev)
            {
                this.Id = id;
                // Defaults come first; BlockInit then overwrites only the fields it reads.
                SetDefaults();  // Setze als erstes die Defaultwerte !!

                BlockInit(id, ba);      // Init: wertet nur Id, Funktionscode, Extcode und Position aus.
                // Repeated so that an ExtCode from the array can change the plugin format set in
                // SetDefaults.
                InitByExtCode();
            }


            /// <summary>
            /// Setze die Defaultwerte dieses Block
            /// </summary>
            public void SetDefaults()
            {
                // DataLength is the live data from record offset 60: 8 state bytes and 12 GPIO
                // bytes (bytes 60..79). The connection bytes follow it.
                DataLength = 20;        // gesamt Datenlänge dieses Block

                BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
                BlockName = "Digitale Ausgänge";
                BlockLabel = "dO";
                BlockDesc = "Funktionsgruppe der realen digitalen Ausgänge. Über die Blockfunktionen können reelle digitale Ausgänge zugewiesen werden.";

                FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_PWM_OUT;

                Name = "PWM Out";
                Desc = "Digitaler Ausgang für ein PWM (Pulsweitenmodulation ) -Signal.";
                Label = "PWM";

                SymbolFile = @"block_image/remote_dout.png";

                this.ValueVataTyp = 0;

                IsRealIO = true;                // Echt anliegende Eingänge. Bedeutet für den Editor: Einrasten der Block-Position in den möglichen IOs.
                MetaInfo.Format = 3;            // Block wird als Plugin behandelt. Standartmäßig als SmallPlugin. Berücksichtige: Wert wird bei InitByExtCode() möglicherweise auf Bigplugin gesetzt !
                MetaInfo.Name = "";
                MetaInfo.PosX = 0;
                MetaInfo.PosY = 0;
                MetaInfo.ImgAlt = 0;
                MetaInfo.SizeY = 100;
                MetaInfo.Category = "";
                MetaInfo.Unit = "";
                MetaInfo.Setting = 0xffff;

                //  Da Block-Parameter sich geändert haben können, hat die Wert und das Datenarray keine Werte. Warte bis zum ersten Refresh.
                Param = 0;

                // Erzeuge die Listen der Connections.
                InitConnektionLists();

                // Behandle den Extcode, falls er im Plugin zum Bigblock werden ließ. Kann in InitByExtCode() geändert werden.
                InitByExtCode();
            }

            #endregion

            #region BlockDataInit // Platform specific implementation

            /// <summary>
            /// Bestimmen die BlockDatenfelder. Wird auch für Update verwendet.
            /// Setze vorher Id und Funktionscode !
            /// </summary>
            /// <param name="id">Id des Blocks. muss im Array nicht vorliegen</param>
            /// <param name="ba">Array des Blocks. startet nach Id und Funktionscode</param>
            public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
            {
            }

            /// <summary>
            /// Bestimmen die BlockDatenfelder. Wird auch für Update verwendet.
            /// Mit updated Werten der Felder. NICHT DIE SETTINGS !
            /// Keine Settings, da sich diese unmittelbar auf Working Werte etc auswirken.
            /// </summary>
            /// <param name="ba">Array des Blocks. startet nach Id und Funktionscode</param>
            public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
            {
            }

            /// <summary>
            /// Gibt den Block in ein übergebenes Array aus
            /// 
            /// Entspricht dem remote-Block Format.
            /// </summary>
            /// <param name="id">Parameter wird nicht verwendet</param>
            /// <param name="ba">Byte-Array in das die Daten geschrieben werden. Muss initialisiert sein. Wird nicht gelöscht.</param>
            /// <param name="pos">Start-Position in den das Array geschrieben wird.</param>
            public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
            {

            }
            #endregion

            /// <summary>
            /// Erzeuge die In- und OutConnectionLists. Notwendig weil sie nicht to
            /// inialized werden können.
            /// </summary>
            public void InitConnektionLists()
            {
                List<umsrBlockConnection> mlinl = new List<umsrBlockConnection>();
                List<umsrBlockConnection> mloutl = new List<umsrBlockConnection>();
                List<umsrInternVarDesc> mlivl = new List<umsrInternVarDesc>();



                NumericOutConnectionCount = mloutl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
                NumericInConnectionCout = mlinl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
                DigitalOutConnectionCount = mloutl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
                DigitalInConnectionCount = mlinl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

                foreach (var inv in mlinl) inv.parentblock = this;
                foreach (var outv in mloutl) outv.parentblock = this;

                InConnectionList = mlinl.ToArray();
                OutConnectionList = mloutl.ToArray();
                InternVariableList = mlivl.ToArray();
            }

            public override bool GetInConValue(int valsel, ref bool val)
            {
                switch (valsel)
                {
                    default:
                        return false;
                }
            }
            public override bool GetInConValue(int valsel, ref int val)
            {
                switch (valsel)
                {
                    default:
                        return false;
                }
            }
            public override bool GetInConValue(int valsel, ref float val)
            {
                switch (valsel)
                {
                    default:
                        return false;
                }
            }
            public override double GetInConValue(int valsel)
            {
                switch (valsel)
                {
                    default:
                        return 0;
                }
            }
            public override string GetOutLabel(int valsel)
            {
                switch (valsel)
                {
                    default:
                        return "";
                }
            }
            public override string GetInLabel(int valsel)
            {
                switch (valsel)
                {
                    default:
                        return "";
                }
            }
            public override void SetInConValue(int valsel, bool val)
            {
                switch (valsel)
                {
                    default:
                        return;
                }
            }
            public override void SetInConValue(int valsel, int val)
            {
                switch (valsel)
                {
                    default:
                        return;
                }
            }
            public override void SetInConValue(int valsel, float val)
            {
                switch (valsel)
                {
                    default:
                        return;
                }
            }
            public override void WriteInValaue(int valsel)
            {
                // The lock is held briefly even though nothing is sent; if it is not obtained
                // within 1000 ms, the method returns at once.
                if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
                try
                {
                    byte[] res = null;
                    int offsetAddr = 0;

                    // res is never assigned, so this branch never runs.
                    if (res != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)offsetAddr, (uint)res.Length, res);
                    }
                }
                finally
                {
                    Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }

            public override bool GetConValue(int valsel, ref bool val)
            {
                switch (valsel)
                {
                    default:
                        return false;
                }
            }
            public override bool GetConValue(int valsel, ref int val)
            {
                switch (valsel)
                {
                    default:
                        return false;
                }
            }
            public override bool GetConValue(int valsel, ref float val)
            {
                switch (valsel)
                {
                    default:
                        return false;
                }
            }

            public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
            {
                switch (valsel)
                {

                    default:
                        return BlockConnectionDataTyp.No;
                }
            }
            public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
            {
                switch (valsel)
                {

                    default:
                        return BlockConnectionDataTyp.No;
                }
            }
        }

    }
}
