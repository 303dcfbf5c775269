/*
 * Builds, in its constructor, a fixed table of block types. Each table entry is a BlockDescription
 * with a group (BlockCode plus group name, group label and group text), a function (FunctionCode
 * plus name, label, icon path and help text), a running number Nr and an IsReal flag. The
 * constructor creates one object per block type, fills its fields and appends it with Add. List
 * order therefore equals construction order, and nothing is sorted, checked or merged afterwards.
 * Nr 1 to 128 and the variants from Nr 1000 carry German literal text, while Nr 129 to 253 read
 * their group and function texts from API_Strings. Because the class is itself a
 * List<BlockDescription>, a caller has the whole catalog as soon as it is constructed and uses it
 * like any other list.
 */
using System;
using System.Collections.Generic;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Derives from List&lt;BlockDescription&gt; rather than wrapping one, so every list member
    /// (Count, the indexer, Find, Remove, Add) is public on the catalog. A caller can change the
    /// contents after construction, and nothing here prevents duplicate or removed entries.
    /// </summary>
    public class BlockCatalog : List<BlockDescription>
    {
        /// <summary>
        /// Fills the list with 259 entries in one pass: Nr 1 to 253 in ascending order, then Nr
        /// 1000 to 1005. For the first run the list index is Nr minus one, so Nr 42 sits at index
        /// 41 and Nr 253 at index 252. The six variants follow at indices 253 to 258. Every call
        /// builds its own set of BlockDescription objects, so two catalogs never hold the same
        /// entry object.
        /// </summary>
        public BlockCatalog()
        {
            {
            // Each entry sits in its own brace block so that the local name x can be declared
            // again for the next entry. C# forbids a second x in the same scope, and the closing
            // brace ends this x before the next block declares a new one.
            var x = new BlockDescription();
            // Nr runs from 1 to 253 for the standard entries. The variants added at the end start
            // at 1000, so Nr is the field that tells entries apart where FunctionCode repeats.
            x.Nr = 1;
            // BlockCode selects the group. A group can appear in several separate runs of the
            // list: digital inputs come back at Nr 130 to 136, far from this entry. Code that
            // gathers a group has to compare BlockCode rather than rely on neighbouring positions.
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            x.BlockGroupName = "Digitale Eingänge";
            x.BlockGroupLabel = "dI";
            x.BlockGroupDesc = "Funktionsgruppe der realen digitalen Eingängen. Über die Blockfunktionen können reelle digitale Eingänge zugewiesen werden.";
            // BlockGroupSymbolFile is the empty string in every one of the 259 entries, so no
            // group carries an icon of its own here. Any code that shows a group image has to cope
            // with an empty path.
            x.BlockGroupSymbolFile = "";
            // FunctionCode picks the concrete function inside the group. Each of Nr 1 to 253 names
            // a different FunctionCode member. Only the variants from Nr 1000 reuse three of these
            // members, and they are told apart by ExtCode.
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIN;
            // Name is the display name and is not unique. "Addition", "Subtraktion",
            // "Multiplikation", "Division", "Min Max", "Grenzwerte", "Vergleich" and "Absolutwert"
            // each appear once in the integer group and again in the float group, so a lookup by
            // Name alone can return the wrong entry.
            x.Name = "DIN";
            // Label is the short tag for the block symbol. Tags repeat across entries, for example
            // "Cnt" at Nr 24 and Nr 66, "+" at Nr 32 and Nr 46, and "meas" at Nr 107 and Nr 184. A
            // label therefore cannot serve as a key.
            x.Label = "di";
            // The icon paths are relative and point mostly into one of two image folders,
            // block_image or block_image2.
            x.SymbolFile = "block_image/remote_din.png";
            x.Desc = "Digitaler Eingang";
            // IsReal is true only for entries tied to physical hardware (the block's IsRealIO).
            // Every logical block sets it to false.
            x.IsReal = true;
            // Add comes after all the assignments, so the entry joins the list with every field
            // set. If the Add line of an entry is removed, that entry disappears from the catalog
            // and every later entry moves down one index, which breaks the rule that the index is
            // Nr minus one.
            this.Add(x);
            }

            {
            // First of four digital-output entries, Nr 2 to 5. They share BlockCode DIGITAL_OUT,
            // the group texts, the group label "dO" and the icon remote_dout.png, and differ only
            // in FunctionCode, Name, Label and Desc. The icon alone therefore does not tell them
            // apart.
            var x = new BlockDescription();
            x.Nr = 2;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            x.BlockGroupName = "Digitale Ausgänge";
            x.BlockGroupLabel = "dO";
            x.BlockGroupDesc = "Funktionsgruppe der realen digitalen Ausgänge. Über die Blockfunktionen können reelle digitale Ausgänge zugewiesen werden.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT;
            x.Name = "DOut";
            x.Label = "dOut";
            x.SymbolFile = "block_image/remote_dout.png";
            x.Desc = "Digitaler Ausgang";
            x.IsReal = true;
            this.Add(x);
            }

            {
            // Counter form of the digital output, at list index 2. It shares the icon of Nr 2, so
            // only FunctionCode DIGITAL_OUT_DOUT_COUNTER and the label "dOCnt" separate the two
            // for a consumer.
            var x = new BlockDescription();
            x.Nr = 3;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            x.BlockGroupName = "Digitale Ausgänge";
            x.BlockGroupLabel = "dO";
            x.BlockGroupDesc = "Funktionsgruppe der realen digitalen Ausgänge. Über die Blockfunktionen können reelle digitale Ausgänge zugewiesen werden.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT_COUNTER;
            x.Name = "DOut Counter";
            x.Label = "dOCnt";
            x.SymbolFile = "block_image/remote_dout.png";
            x.Desc = "Digitaler Ausgang als Zähler.";
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 4;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            x.BlockGroupName = "Digitale Ausgänge";
            x.BlockGroupLabel = "dO";
            x.BlockGroupDesc = "Funktionsgruppe der realen digitalen Ausgänge. Über die Blockfunktionen können reelle digitale Ausgänge zugewiesen werden.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_PWM_OUT;
            x.Name = "PWM Out";
            x.Label = "PWM";
            x.SymbolFile = "block_image/remote_dout.png";
            // The text spells out the abbreviation PWM as pulse width modulation. The label "PWM"
            // is reused in spirit by Nr 74 ("PWM?") and Nr 75 ("PWM!"), but those sit in the time
            // group, have IsReal false, and have their own FunctionCode members.
            x.Desc = "Digitaler Ausgang für ein PWM (Pulsweitenmodulation ) -Signal.";
            x.IsReal = true;
            this.Add(x);
            }

            {
            // Nr 5 ends the first digital-output run. The group resumes at Nr 165 to 167, whose
            // group name and text come from API_Strings instead of these literals, so editing the
            // German group text here leaves those later entries unchanged.
            var x = new BlockDescription();
            x.Nr = 5;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            x.BlockGroupName = "Digitale Ausgänge";
            x.BlockGroupLabel = "dO";
            x.BlockGroupDesc = "Funktionsgruppe der realen digitalen Ausgänge. Über die Blockfunktionen können reelle digitale Ausgänge zugewiesen werden.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_FREQ_OUT;
            x.Name = "FREQ Out";
            x.Label = "fO";
            x.SymbolFile = "block_image/remote_dout.png";
            x.Desc = "Digitaler Ausgang einer Frequenzmessung.";
            x.IsReal = true;
            this.Add(x);
            }

            {
            // Opens the Merker und Datenlisten group, Nr 6 to 16 in this run. Each of the eleven
            // entries repeats the same group name, the label "M" and the multi-line group text, so
            // changing the group text means editing every copy. The variants from Nr 1000 use the
            // shorter text "Gruppe der Merker" under the same BlockCode.
            var x = new BlockDescription();
            x.Nr = 6;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            // The group text uses \n line breaks and speaks of lists of up to 16 values, chained
            // to up to 32. That limit exists here only as text; nothing in the catalog checks it.
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITAL;
            x.Name = "Digital";
            x.Label = "d";
            x.SymbolFile = "block_image/boolmerker.png";
            x.Desc = "Digitaler Merker zum Abfragen oder Setzen eines digitalen Zustands.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // The integer marker uses the single-letter label "i", like the other markers of this
            // run ("d", "f", "dt"). Because labels this short repeat in other groups, "f" also
            // labels Nr 53 in the float group.
            var x = new BlockDescription();
            x.Nr = 7;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INTEGER;
            x.Name = "Integer";
            x.Label = "i";
            x.SymbolFile = "block_image/intmerker.png";
            x.Desc = "Digitaler Merker für Ganzzahlen.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // The icon name floatmerker_0000.png follows the same _0000 pattern as the DateTime
            // marker's icon at Nr 9. The catalog only stores these paths; it does not check that
            // the files exist.
            var x = new BlockDescription();
            x.Nr = 8;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_FLOAT;
            x.Name = "Float";
            x.Label = "f";
            x.SymbolFile = "block_image/floatmerker_0000.png";
            x.Desc = "Digitaler Merker für Fließkommawerte.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // The DateTime marker takes its icon from block_image2 while Nr 6 to 8 use
            // block_image, so icons within one group mix the two folders. Code that resolves icons
            // must use the full relative path stored here and not assume one folder per group.
            var x = new BlockDescription();
            x.Nr = 9;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DATETIME;
            x.Name = "DateTime";
            x.Label = "dt";
            x.SymbolFile = "block_image2/datetime_merker_0000.png";
            x.Desc = "Digitaler Merker für einen Schaltzeitpunkt.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 10;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE;
            x.Name = "DigitalListe";
            x.Label = "dL";
            x.SymbolFile = "block_image/boolmerker.png";
            // Per the text the list holds 8 input values and 8 output values, 16 in all. It reuses
            // boolmerker.png from Nr 6, so the digital marker and the digital list look alike and
            // only FunctionCode separates them.
            x.Desc = "Digitale Liste zur Aufnahme von 8 Eingangswerten und 8 Ausgangswerten.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens three pairs of selectable lists. Nr 11 and 12 hold 16 values. Nr 13 and 14
            // hold 2 x 8 = 16. Nr 15 and 16 hold 3 x 5 = 15. In each pair the first entry is the
            // numeric form ("num") and the second the integer form, and each of the six entries
            // has its own FunctionCode.
            var x = new BlockDescription();
            x.Nr = 11;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE;
            x.Name = "num WerteListe";
            x.Label = "nWL";
            x.SymbolFile = "block_image2/ulist.png";
            x.Desc = "Digitale Liste von 16 numerischen Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // FunctionCode WERTELISTE here is also used by the bitfield list Nr 1000 and the
            // switching-time list Nr 1001. This entry never assigns ExtCode while those two set 1
            // and 2, so only ExtCode or Nr tells the three apart.
            var x = new BlockDescription();
            x.Nr = 12;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE;
            x.Name = "WerteListe";
            x.Label = "gWL";
            x.SymbolFile = "block_image2/glist.png";
            x.Desc = "Digitale Liste von 16 Ganzzahl-Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Numeric list split into two banks of eight. Per the text, an integer input selects
            // the value, and several such lists can be chained.
            var x = new BlockDescription();
            x.Nr = 13;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_2;
            x.Name = "num WerteListe 2";
            x.Label = "nWL2";
            x.SymbolFile = "block_image2/mer_numlist2.png";
            x.Desc = "Digitale Liste von 2 x 8 numerischen Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // FunctionCode WERTELISTE_2 is shared with Nr 1002 (ExtCode 1) and Nr 1003 (ExtCode
            // 2). As with Nr 12, this entry leaves ExtCode unassigned, so it is the base form of
            // that code.
            var x = new BlockDescription();
            x.Nr = 14;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_2;
            x.Name = "WerteListe 2";
            x.Label = "gWL2";
            x.SymbolFile = "block_image2/mer_intlist2.png";
            x.Desc = "Digitale Liste von 2 x 8 Ganzzahl-Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // The 3 x 5 layout gives 15 selectable values rather than 16. The icon file name
            // mer_numlist_3.png carries an underscore before the 3, unlike mer_numlist2.png at Nr
            // 13, so icon names cannot be derived from one another by a simple rule.
            var x = new BlockDescription();
            x.Nr = 15;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_3;
            x.Name = "num WerteListe 3";
            x.Label = "nWL3";
            x.SymbolFile = "block_image2/mer_numlist_3.png";
            x.Desc = "Digitale Liste von 3 x 5 numerischen Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // FunctionCode WERTELISTE_3 is shared with Nr 1004 and Nr 1005, which set ExtCode 1
            // and 2. This entry is the one of the three without an ExtCode assignment.
            var x = new BlockDescription();
            x.Nr = 16;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_3;
            x.Name = "WerteListe 3";
            x.Label = "nWL3";
            x.SymbolFile = "block_image2/mer_intlist_3.png";
            x.Desc = "Digitale Liste von 3 x 5 numerischen Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens the digital basic functions, Nr 17 to 30 here and again at Nr 172 to 180. Each
            // gate Desc in this run puts a short German title before the first \n and the
            // explanation after it, and every entry of the group has IsReal false.
            var x = new BlockDescription();
            x.Nr = 17;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AND;
            x.Name = "AND";
            x.Label = "AND";
            x.SymbolFile = "block_image/dg_and.png";
            // Per the text, out is 1 only when all IN inputs are 1: inputs 1,1,1 give 1, and
            // inputs 1,1,0 give 0.
            x.Desc = "UND-Verknüpfung, Konjunktion \nDie Ausgangsvariable 'out' nimmt nur dann den Wert 1 an, wenn ALLE Eingangsvariablen 'IN' den Wert 1 haben.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 18;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_OR;
            x.Name = "OR";
            x.Label = "OR";
            x.SymbolFile = "block_image/dg_or.png";
            // Per the text, out is 1 when at least one IN input is 1: inputs 0,0,1 give 1, and
            // only all-zero inputs give 0.
            x.Desc = "ODER-Verknüpfung \nDisjunktion: Der Ausgang 'out' ist dann 1, wenn MINDESTENS ein Eingang 'IN' 1 ist.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 19;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_XOR;
            x.Name = "XOR";
            x.Label = "XOR";
            x.SymbolFile = "block_image/dg_xor.png";
            // The text describes out as 1 when exactly one IN input is 1: with two inputs, 1,0
            // gives 1 and 1,1 gives 0. With three inputs, 1,1,0 gives 0 under this wording.
            x.Desc = "Entweder-ODER-Verknüpfung\nDer Ausgang 'out' eines XOR-Gatters ist dann 1, wenn GENAU EIN Eingang 'IN' den Wert 1 hat. In allen anderen Fällen ist die Ausgangsvariable out gleich 0.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 20;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOR;
            x.Name = "NOR";
            x.Label = "NOR";
            x.SymbolFile = "block_image/dg_nor.png";
            // Per the text, NOR inverts OR: inputs 0,0 give 1, and any input at 1 gives 0.
            x.Desc = "NOR-Verknüpfung \nBei der NOR-Verknüpfung wird das Ergebnis einer ODER-Verknüpfung umgedreht. Die Ausgangsvariable 'out' ist immer dann 0, wenn mindestens eine Eingangsvariable 'IN' den Wert 1 hat.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 21;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NAND;
            x.Name = "NAND";
            x.Label = "NAND";
            x.SymbolFile = "block_image/dg_nand.png";
            // Per the text, NAND inverts AND: inputs 1,1 give 0, and 1,0 gives 1.
            x.Desc = "NAND-Verknüpfung \nDurch die Negation wird bei der NAND-Verknüpfung das Ergebnis einer UND-Verknüpfung umgedreht. Die Ausgangsvariable 'out' hat nur dann den Wert 0, wenn alle Eingangsvariablen 'IN' den Wert 1 haben.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 22;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOT;
            x.Name = "NOT";
            x.Label = "NOT";
            x.SymbolFile = "block_image/dg_not.png";
            // Per the text, IN_A is inverted onto out: IN_A 1 gives out 0, and IN_A 0 gives out 1.
            x.Desc = "Negation einer UND- oder OR-Verknüpfung \nDas Ergebnis einer UND- oder einer ODER-Verknüpfung kann negiert werden. Der Eingang wird negiert als Ausgang, d.h. wenn 'IN_A' = 1 dann ist 'out' = 0.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Per its text, the latching relay takes into account the previous output state as
            // well as the inputs. Unlike the gates above it is described as keeping state between
            // evaluations, which matters when a block is reset or reloaded.
            var x = new BlockDescription();
            x.Nr = 23;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS;
            x.Name = "RS";
            x.Label = "RS";
            x.SymbolFile = "block_image/dgs_selbsthalterelais.png";
            x.Desc = "Selbsthalterelais \nDer Wert am Ausgang richtet sich nach den Zuständen an den Eingängen und dem bisherigen Zustand am Ausgang.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Named "Zähler" with label "Cnt", exactly like Nr 66 in the time group. The two
            // differ in FunctionCode (DIGITALE_GRUNDFUNKTIONEN_ZAEHLER versus
            // ZEIT_TAKT_UND_ALARM_ZAEHLER), in BlockCode and in icon, and those fields are what
            // separate them.
            var x = new BlockDescription();
            x.Nr = 24;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ZAEHLER;
            x.Name = "Zähler";
            x.Label = "Cnt";
            x.SymbolFile = "block_image/counter.png";
            x.Desc = "Zähler";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 25;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EVERZ;
            x.Name = "EVerz";
            x.Label = "EV";
            x.SymbolFile = "block_image/dgs_einschaltverzgerung.png";
            // Per the text the on-delay starts its time when the block starts and switches the
            // output to 1 once the time has elapsed. Nr 26 is the counterpart that switches to 0,
            // and Nr 27 combines both delays in one block.
            x.Desc = "Einschaltverzögerung\nDie Einschaltverzögerung wird genutzt, wenn das Signal wechselt aber der Wechsel um eine bestimmte Zeit verzögert werden soll. Wenn der Block gestartet wird, beginnt die Zeit time zu laufen, ist die Zeit abgelaufen wechselt der Ausgang sein Signal auf 1.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 26;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AVERZ;
            x.Name = "AVerz";
            x.Label = "AV";
            x.SymbolFile = "block_image/dgs_ausschaltverzgerung.png";
            x.Desc = "Ausschaltverzögerung\nDie Ausschaltverzögerung wird genutzt, wenn das Signal wechselt aber der Wechsel um eine bestimmte Zeit verzögert werden soll. Wenn der Block gestartet wird, beginnt die Zeit time zu laufen, ist die Zeit abgelaufen wechselt der Ausgang sein Signal auf 0.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Combined on- and off-delay with the label "EAV". The icon names of Nr 25 to 27 share
            // the stem dgs_ and differ only in the middle, einschalt, ausschalt and einausschalt.
            var x = new BlockDescription();
            x.Nr = 27;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EAVERZ;
            x.Name = "EAVerz";
            x.Label = "EAV";
            x.SymbolFile = "block_image/dgs_einausschaltverzgerung.png";
            x.Desc = "Ein- und Ausschaltverzögerung\nBlockfunktion aus Einschaltverzögerung und Ausschaltverzögerung.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 28;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_SEVERZ;
            x.Name = "sEVerz";
            x.Label = "sEV";
            x.SymbolFile = "block_image/dgs_speicherndeeinschaltverzoegerung.png";
            // Per the text, unlike the plain on-delay, a 1-to-0 change at the set input has no
            // effect once the timer is set, and only the reset input switches the output off
            // again. The same icon is reused by Nr 175.
            x.Desc = "Speichernde Einschaltverzögerung. \nDer Unterschied zur Einschaltverzögerung SE liegt darin, dass beim Zeitglied SE die ablaufende Zeit gestoppt wird, wenn nach dem Setzen des Zeitglied das Signal am Setzeingang von 1 auf 0 wechselt. Bei der speichernden Einschaltverzögerung hat ein Signalwechsel von 1 auf 0 keine Wirkung, nachdem das Zeitglied gesetzt wurde. \nEine fallende Flanke am x-Eingang schaltet den Ausgang, nach Ablauf der angegebenen Zeit ein. \nNur der Reset-Eingang schaltet den Ausgang wieder aus.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 29;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_FLANKE;
            x.Name = "Flanke";
            x.Label = "Fl";
            x.SymbolFile = "block_image2/flank.png";
            // Per the text a pulse is output on a rising and/or falling edge. The edge-triggered
            // entries of the state machine group, Nr 97, 99 and 100, describe the same kind of
            // trigger on their set input.
            x.Desc = "Liefert einen Impuls bei einer steigenden und / oder fallenden Flanke am Ausgang.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 30;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = "Digitale Grundfunktionen";
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_WISCHRELAIS;
            x.Name = "Wischrelais";
            x.Label = "wR";
            x.SymbolFile = "block_image/dgs_wischrelaisimpulsausgabe.png";
            // Per the text the wiping relay switches its output on for the set time while a signal
            // is present. Its icon name dgs_wischrelaisimpulsausgabe.png is one of the longest
            // paths in the catalog, and paths are stored verbatim.
            x.Desc = "Wenn eine Signal anliegt, wird der Ausgang für die angegebene Zeit eingeschaltet.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Placeholder entry for an unused input or block position. Its group label is the
            // empty string, which only Nr 129 shares, and both entries have BlockCode FREI. Its
            // Label is empty too, as at Nr 129 and Nr 162, so code that prints labels must allow
            // empty text.
            var x = new BlockDescription();
            x.Nr = 31;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FREI;
            x.BlockGroupName = "Frei";
            x.BlockGroupLabel = "";
            x.BlockGroupDesc = "Nur ein Platzhalter für eine nicht verwendeten Eingang bzw. Blockposition";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_FREI;
            x.Name = "frei";
            x.Label = "";
            x.SymbolFile = "block_image/paramoption.png";
            x.Desc = "Nur ein Platzhalter für eine nicht verwendeten Eingang bzw. Blockposition";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens integer arithmetic, Nr 32 to 45, which resumes at Nr 181 to 184. The group
            // text states 32-bit int values. Labels here are operator symbols ("+", "-", "*",
            // "/"), the same symbols the float group uses at Nr 46 to 49.
            var x = new BlockDescription();
            x.Nr = 32;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADDITION;
            x.Name = "Addition";
            x.Label = "+";
            x.SymbolFile = "block_image2/function_int_add.png";
            x.Desc = "Addition mit natürlichen Zahlen";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 33;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_SUBTRAKTION;
            x.Name = "Subtraktion";
            x.Label = "-";
            x.SymbolFile = "block_image2/function_int_lim.png";
            x.Desc = "Subtraktion mit natürlichen Zahlen";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 34;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MULTIPLIKATION;
            x.Name = "Multiplikation";
            x.Label = "*";
            x.SymbolFile = "block_image2/function_int_mul.png";
            x.Desc = "Multiplikation mit natürlichen Zahlen";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 35;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_DIVISION;
            x.Name = "Division";
            x.Label = "/";
            x.SymbolFile = "block_image2/function_int_div.png";
            // Per the text a zero divisor yields 2147483647 instead of an error. That is 2^31 - 1,
            // the largest int32 value. The catalog only carries this text; the float division at
            // Nr 49 quotes the same number.
            x.Desc = "Division mit natürlichen Zahlen \nHinweis: Wenn der Devisor 0 ist, wird kein Fehler ausgelöst, sondern der maximale Wert (2147483647) ausgegeben. ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 36;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MIN_MAX;
            x.Name = "Min Max";
            // The label "min max" contains a space, as does "rot btn" at Nr 133 and several later
            // labels, so labels cannot be split on spaces.
            x.Label = "min max";
            x.SymbolFile = "block_image2/function_int_minmax.png";
            x.Desc = "Ausgabe von MIN und MAX Werten";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 37;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_GRENZWERTE;
            x.Name = "Grenzwerte";
            x.Label = "limit";
            x.SymbolFile = "block_image2/function_int_limit.png";
            x.Desc = "Ausgabe von Grenzwerten";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 38;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_VERGLEICH;
            x.Name = "Vergleich";
            // The comparison label is the three-character string ">=<", and the float comparison
            // at Nr 52 uses it as well. The integer and float icons differ:
            // function_int_vergll.png here, function_float_vergl_0000.png there.
            x.Label = ">=<";
            x.SymbolFile = "block_image2/function_int_vergll.png";
            x.Desc = "Vergleich von zwei Zahlenwerten";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 39;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_KOMPLEMENT_;
            x.Name = "Komplement ";
            x.Label = "~";
            x.SymbolFile = "komplement.png";
            x.Desc = "Bitweise Negation";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 40;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITOPERATIONEN_;
            x.Name = "Bitoperationen ";
            // The label "&|^" joins the C-style AND, OR and XOR operator characters. The label is
            // plain text and is not parsed anywhere in this catalog.
            x.Label = "&|^";
            x.SymbolFile = "block_image2/bitoperation.png";
            x.Desc = "Bitoperationen";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 41;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ABSOLUTWERT;
            x.Name = "Absolutwert";
            // The integer absolute value uses the upper-case label "ABS", while the float version
            // at Nr 54 uses lower-case "abs", so label comparisons are case-sensitive in practice.
            x.Label = "ABS";
            x.SymbolFile = "block_image2/function_int_abs.png";
            x.Desc = "Absolutwert";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 42;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MODULO;
            x.Name = "Modulo";
            x.Label = "%";
            x.SymbolFile = "block_image2/modulo.png";
            // Per the text, Modulo returns the remainder of x1 / x2. For example, x1 = 17 and x2 =
            // 5 give 2, because 17 = 3 * 5 + 2.
            x.Desc = "Modulo-Operator, liefert den Rest einer Division x1 / x2";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 43;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOS;
            x.Name = "BitPos";
            x.Label = "Bp";
            x.SymbolFile = "block_image2/pitpos.png";
            // Per the text, only inputs 0 to 31 are meaningful, and 0 is the rightmost bit. Input
            // 3 sets bit 3, giving 8 (binary 1000). Input 31 reaches the top bit of an int32, the
            // sign bit.
            x.Desc = "Setze das Bit entsprechend dem Eingangswert. \nNur sinnvoll für Zahlenwerte 0 .. 31.\n0 entspricht dem ersten Bit von rechts.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 44;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_QUANTISIERUNG;
            x.Name = "Quantisierung";
            x.Label = "Q";
            x.SymbolFile = "block_image2/quant.png";
            // Per the text the value is divided by the interval, the fraction is dropped and the
            // result is multiplied back. With x = 47 and interval 10: 47 / 10 = 4.7, then 4, then
            // 40. With x = 40 the value stays 40.
            x.Desc = "Ordnet den Eingangswert einem Intervall zu.\n1.   y = x / Intervall \n2.   entferne Nachkommastellen\n3.   y = y * Intervall ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 45;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = "Ganzzahl Arithmetik";
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOSBIN;
            x.Name = "BitPosBin";
            x.Label = "BpBin";
            x.SymbolFile = "block_image2/pitpos.png";
            // Same bit placement as Nr 43 and the same icon pitpos.png, but the text limits
            // meaningful inputs to 0 to 16, and input 16 sets bit 16 (65536). Only FunctionCode
            // BITPOSBIN and the label "BpBin" separate it from Nr 43.
            x.Desc = "Setze das Bit entsprechend dem Eingangswert. \nNur sinnvoll für Zahlenwerte 0 .. 16.\n0 entspricht dem ersten Bit von rechts.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens float arithmetic, Nr 46 to 56, which resumes at Nr 185 and 186. The group text
            // states 32-bit float values, and the icons of this run share the prefix
            // function_float_ where the integer run uses function_int_.
            var x = new BlockDescription();
            x.Nr = 46;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ADDITION;
            x.Name = "Addition";
            x.Label = "+";
            x.SymbolFile = "block_image2/function_float_add.png";
            x.Desc = "Addition mit reelen Zahlen (float, 32 Bit) ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 47;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_SUBTRAKTION;
            x.Name = "Subtraktion";
            x.Label = "-";
            x.SymbolFile = "block_image2/function_float_sub.png";
            x.Desc = "Subtraktion mit reelen Zahlen (float, 32 Bit) ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 48;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MULTIPLIKATION;
            x.Name = "Multiplikation";
            x.Label = "*";
            x.SymbolFile = "block_image2/function_float_mul.png";
            x.Desc = "Multiplikation mit reelen Zahlen (float, 32 Bit) ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 49;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_DIVISION;
            x.Name = "Division";
            x.Label = "/";
            x.SymbolFile = "block_image2/function_float_div.png";
            // Repeats the integer division text, including 2147483647 for a zero divisor, for a
            // float block. The catalog stores the text as given and performs no arithmetic itself.
            x.Desc = "Division mit reelen Zahlen (float, 32 Bit)  \nHinweis: Wenn der Devisor 0 ist, wird kein Fehler ausgelöst, sondern der maximale Wert (2147483647) ausgegeben. ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 50;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MIN_MAX;
            x.Name = "Min Max";
            x.Label = "min max";
            x.SymbolFile = "block_image2/function_float_minmax.png";
            x.Desc = "Ausgabe von MIN und MAX Werten";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 51;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_GRENZWERTE;
            x.Name = "Grenzwerte";
            x.Label = "limit";
            x.SymbolFile = "block_image2/function_float_limit.png";
            x.Desc = "Ausgabe von Grenzwerten";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 52;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_VERGLEICH;
            x.Name = "Vergleich";
            x.Label = ">=<";
            x.SymbolFile = "block_image2/function_float_vergl_0000.png";
            x.Desc = "Vergleich von zwei Zahlenwerten";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 53;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_FUNKTIONEN;
            x.Name = "Funktionen";
            // The label "f" is also the label of the float marker Nr 8. Per the text this block
            // covers sine, cosine, exponential function, square root and similar functions.
            x.Label = "f";
            x.SymbolFile = "block_image2/function_float_func.png";
            x.Desc = "Sinus, Cosinus, Exponentialfunktion, Wurzel .....";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 54;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ABSOLUTWERT;
            x.Name = "Absolutwert";
            x.Label = "abs";
            x.SymbolFile = "block_image2/function_float_abs.png";
            // Per the text the absolute value is always non-negative: -3.5 gives 3.5, and 3.5
            // stays 3.5.
            x.Desc = "Absolutwertberechnung: \nAbsolutbetrag, Absolutwert oder auch schlicht Betrag ist immer eine nichtnegative reelle Zahl.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 55;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_RUNDEN;
            x.Name = "Runden";
            x.Label = "round";
            x.SymbolFile = "block_image2/function_float_round.png";
            // The text gives the precision range as 0.001 to 1000. The catalog holds only the
            // text; it validates no parameter values.
            x.Desc = "Runden, die Genauigkeit kann zwischen 0.001 ... 1000 liegen.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 56;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = "Fließkommazahl Arithmetik";
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MEAN;
            x.Name = "Mean";
            x.Label = "mean";
            x.SymbolFile = "block_image2/function_float_mean.png";
            // Per the text the block continuously supplies minimum, maximum and mean of two
            // inputs. For inputs 4 and 10 that is 4, 10 and (4 + 10) / 2 = 7.
            x.Desc = "Liefert kontinuierlich Minimum-, Maximum- und Mittelwerte von zwei Eingängen. ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens the analog hardware connections, Nr 57 and 58 here and Nr 137 to 144 later.
            // Both entries of this run set IsReal true, unlike the logical groups before them.
            var x = new BlockDescription();
            x.Nr = 57;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = "analoge Hardwareanschlüsse";
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = "Funktionsgruppe der analogen Hardwareanschlüsse\nÜber die Blockfunktionen können analoge Anschlüsse (Eingänge und Ausgänge) konfiguriert werden.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_ANALOGIN;
            x.Name = "AnalogIn";
            x.Label = "ai";
            x.SymbolFile = "block_image/scope.png";
            // Per the text the input value is adjusted with a second-degree polynomial, a + b*x +
            // c*x^2. With a = 1, b = 2, c = 0.5 and x = 2 that gives 1 + 4 + 2 = 7.
            x.Desc = "Analoger Eingang. \nDer Wert wird über ein Polynom 2. Grades angepasst.";
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 58;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = "analoge Hardwareanschlüsse";
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = "Funktionsgruppe der analogen Hardwareanschlüsse\nÜber die Blockfunktionen können analoge Anschlüsse (Eingänge und Ausgänge) konfiguriert werden.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LED;
            x.Name = "RGB Led";
            x.Label = "rgb";
            x.SymbolFile = "block_image2/rgbled.png";
            x.Desc = "RGB LED";
            // Of all 259 entries, 50 set IsReal true: Nr 1 to 5, 57, 58, 128, 130 to 168, 231, 252
            // and 253. Every other entry, including all six variants from Nr 1000, sets it false.
            x.IsReal = true;
            this.Add(x);
            }

            {
            // Opens time, clock and alarm functions, Nr 59 to 77. With 19 entries this is the
            // longest run of one group among the literal-text entries. The group resumes at Nr 187
            // to 195.
            var x = new BlockDescription();
            x.Nr = 59;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UHRZEIT;
            x.Name = "Uhrzeit";
            x.Label = "t";
            x.SymbolFile = "block_image2/uhrzeit.png";
            // Per the text the time is output in seconds, minutes, hours, days and so on. The
            // label "t" equals the group label "t" of this group; the two are separate fields.
            x.Desc = "Die Ausgabe der Zeit 'time' in Sekunden, Minuten, Stunden, Tagen, ...";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 60;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ALARM;
            x.Name = "Alarm";
            x.Label = "ti";
            x.SymbolFile = "block_image2/uhr.png";
            // The alarm uses the label "ti", and the timers Nr 61 and 62 extend it to "ti2" and
            // "ti4". The alarm's icon uhr.png is reused by Nr 68 and Nr 193.
            x.Desc = "Ausgabe eines Alarms zur angegebenen Zeit time1.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 61;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_2;
            x.Name = "Zeitschaltuhr 2";
            x.Label = "ti2";
            x.SymbolFile = "block_image2/schaltur1.png";
            // Per the text, time1 must be smaller than time2, and after changing the times the
            // timer must be restarted, otherwise the output only adapts at the next switching
            // point. The catalog enforces neither rule.
            x.Desc = "Zeitschaltuhr mit bis zu 2 Schaltzeiten time1 und time2. \n\nDer Wert für timer 1 muss kleiner sein als der Wert für timer 2! \nNach dem Ändern der Zeitwerte muss der Timer neu gestartet werden, damit der Ausgang neu berechnet wird. Sonst wird der Ausgangswert erst beim Erreichen des nächsten Schaltpunkts angepasst. ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 62;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_4;
            x.Name = "Zeitschaltuhr 4";
            x.Label = "ti4";
            x.SymbolFile = "block_image2/schaltuhr2.png";
            // Same rules as Nr 61, extended to four switching times in ascending order: time1 <
            // time2 < time3 < time4. For example 06:00, 08:00, 17:00 and 22:00 satisfy it, while
            // swapping the last two does not.
            x.Desc = "Zeitschaltuhr mit bis zu 4 Schaltzeiten time1, time2, time3 und time4.\n\nDer Wert für timer 1 muss kleiner sein als der Wert für timer 2, usw! \nNach dem Ändern der Zeitwerte muss der Timer neu gestartet werden, damit der Ausgang neu berechnet wird. Sonst wird der Ausgangswert erst beim Erreichen des nächsten Schaltpunkts angepasst. ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 63;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYM_TAKTGEBER;
            x.Name = "sym Taktgeber";
            x.Label = "symTact";
            x.SymbolFile = "block_image2/symtakt.png";
            // Per the text the symmetric clock rate is set in ms through the input 'timeset'. Nr
            // 64 is the asymmetric counterpart with its own FunctionCode.
            x.Desc = "Erzeugt einen symmetrischen Takt in ms. Taktrate wird per 'timeset' eingestellt.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 64;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ASYM_TAKTGEBER;
            x.Name = "asym Taktgeber";
            x.Label = "asymTact";
            x.SymbolFile = "block_image2/asymtakt.png";
            x.Desc = "Erzeugt einen asymetrischen Takt mit ms. Taktrate wird per 'timeset' eingestellt.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 65;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER;
            x.Name = "Timer";
            x.Label = "TC";
            x.SymbolFile = "block_image2/utimer.png";
            // The timer's label "TC" is also the label of Nr 163 in the SPI group, another case
            // where labels repeat across groups.
            x.Desc = "Timer / Counter";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 66;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZAEHLER;
            x.Name = "Zähler";
            x.Label = "Cnt";
            x.SymbolFile = "block_image2/cnt_s.png";
            // Per the text this is a simple up-counter with reset, and Nr 67 adds counting down.
            // See Nr 24 for the same-named counter in the digital group.
            x.Desc = "Einfacher Aufwärts-Zähler mit Reset Funktion";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 67;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_AUF_AB_ZAEHLER;
            x.Name = "Auf Ab Zähler";
            x.Label = "udCnt";
            x.SymbolFile = "block_image2/cnt_ud.png";
            x.Desc = "Auf- und Abwärtszähler mit Reset Funktion";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 68;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_STOPPUHR;
            x.Name = "Stoppuhr";
            x.Label = "ST";
            x.SymbolFile = "block_image2/uhr.png";
            // The 596-hour limit in the text follows from a signed 32-bit millisecond count:
            // 2,147,483,648 ms / 3,600,000 ms per hour is about 596.5 h.
            x.Desc = "Über den Starteingang wird eine Zeitmessung gestartet. \nDiese Messung kann  pausiert oder zurückgesetzt werden.\n Optional kann ein Signal bei überschreiten einer Schwelle ausgegeben werden.\n Die Auflösung der Messung liegt im ms-Bereich und darf 596 Stunden nicht überschreiten. ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 69;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSTEMPEL;
            x.Name = "Zeitstempel";
            x.Label = "sT";
            x.SymbolFile = "block_image2/zeitstempel.png";
            // Per the text, a rising edge stores the time and outputs it as month, day, hour,
            // minute and second. Nr 71 performs the same split for a stored switching time.
            x.Desc = "Bei einer steigender Flanke wird die Zeit gespeichert und als Monat, Tag, Stunde, Minute und Sekunde ausgegeben.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 70;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTPUNKTERFASSUNG;
            x.Name = "Schaltpunkterfassung";
            x.Label = "sDT";
            x.SymbolFile = "block_image2/schaltpunkt.png";
            x.Desc = "Bei steigender Flanke am Eingang wird ein Schaltzeitpunkt gespeichert.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 71;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTZEIT_ZU_UHRZEIT;
            x.Name = "Schaltzeit zu Uhrzeit";
            x.Label = "DT_T";
            x.SymbolFile = "block_image2/inttodt.png";
            // Per the text a switching-time value is converted into month, day, hour, minute and
            // second. The label "DT_T" and the icon inttodt.png are the only places that name this
            // conversion.
            x.Desc = "Diese Funktion wandelt eine Schaltzeitpunktangabe in  Monat, Tag, Stunde, Minute und Sekunde um.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 72;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SIGNALLAUFZEIT;
            x.Name = "Signallaufzeit";
            x.Label = "t?";
            x.SymbolFile = "block_image2/laufzeit.png";
            // The text's numbers follow from 2^31 ms: 2,147,483,648 ms / 1000 = 2,147,483 s, /
            // 3600 is about 596 h, / 24 is about 24.9 d.
            x.Desc = "Messen einer Signallaufzeit in ms. \nMax 2.147.483.648 ms = 2.147.483 s = 596 h = 24 d";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 73;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_BETRIEBSSTUNDENZAEHLER;
            x.Name = "Betriebsstundenzähler";
            x.Label = "h?";
            x.SymbolFile = "block_image2/betriebsstunden.png";
            // Same 32-bit limit counted in seconds: 2,147,483,648 s / 3600 is about 596,523 h, and
            // / 24 about 24,855 d.
            x.Desc = "Messen einer Signallaufzeit in Sekunden. \ndurchschnittlich Max 2.147.483.648 s = 596.523 h = 24.855 d = 65 J";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 74;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_MESSUNG;
            x.Name = "PWM Messung";
            x.Label = "PWM?";
            x.SymbolFile = "block_image2/pwm_mes.png";
            // Per the text the measurement resolution is limited to ms, and finer resolution needs
            // the dedicated hardware connections. This entry itself has IsReal false, so it is not
            // tied to a hardware pin.
            x.Desc = "Messung eines PWM-Signals mit max. Genauigkeit in ms. \n(Für höhere Genauigkeiten müssen die entsprechende Hardwareanschlüsse verwendet werden.)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 75;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_GENERIEREN;
            x.Name = "PWM generieren";
            x.Label = "PWM!";
            x.SymbolFile = "block_image2/pwm_gen.png";
            // PWM generation at ms resolution. Its icon pwm_gen.png is reused by Nr 137 and Nr 144
            // in the analog hardware group.
            x.Desc = "Erzeugen eines PWM-Signals mit max. Genauigkeit in ms.\n(Für höhere Genauigkeiten müssen die entsprechende Hardwareanschlüsse verwendet werden.)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 76;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FREQUENZMESSUNG;
            x.Name = "Frequenzmessung";
            x.Label = "f?";
            x.SymbolFile = "block_image2/f_mes.png";
            // Frequency measurement with the same ms resolution limit as Nr 74 and 75; its label
            // "f?" follows the "?" pattern for measurements, as "t?", "h?" and "PWM?" do.
            x.Desc = "Frequenzmessung mit max. Genauigkeit in ms.\n(Für höhere Genauigkeiten müssen die entsprechende Hardwareanschlüsse verwendet werden.)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 77;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = "Zeit-, Takt- und Alarmfunktionen";
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FUNKTIONSGENERATOR;
            x.Name = "Funktionsgenerator";
            x.Label = "Fg";
            x.SymbolFile = "block_image2/zeit_generator.png";
            // Per the text the generator produces sine, square, triangle and other waveforms. Nr
            // 77 closes the time group's first run.
            x.Desc = "Generiert unterschiedliche Signalformen. (Sinus, Rechteck, Dreieck, ...)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens the controllers, Nr 78 to 92. This is the only run with BlockCode REGLER
            // anywhere in the catalog, and every entry in it has IsReal false.
            var x = new BlockDescription();
            x.Nr = 78;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SCHWELLWERTSCHALTER;
            x.Name = "Schwellwertschalter";
            x.Label = "SwS";
            x.SymbolFile = "block_image2/regler.png";
            // Per the text, 'in' is the input value and 'line' the threshold. The output switches
            // according to which side of 'line' the input lies on.
            x.Desc = "Schaltet den Ausgang entsprechend eines Grenzwerts (Schwellwert). 'in' ist dabei der Eingangswert und 'line' der Schwellwert.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 79;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_ZWEIPUNKTREGLER;
            x.Name = "Zweipunktregler";
            x.Label = "2PRe";
            x.SymbolFile = "block_image2/regler2.png";
            // Per the text, 'line1' is the lower and 'line2' the upper limit. With line1 = 20 and
            // line2 = 24, inputs below 20 and above 24 drive the two output states, and inputs
            // between them keep the last state. That band is the hysteresis the text names.
            x.Desc = "Zweipunktregler mit Hysterese. \nEin Zweipunktregler ist ein unstetig arbeitender Regler mit zwei Ausgangszuständen. \n'in' ist dabei der Eingangswert, 'line1' der untere Grenzwert und 'line 2' der obere Grenzwert.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 80;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_DREIPUNKTREGLER;
            x.Name = "Dreipunktregler";
            x.Label = "3PRe";
            x.SymbolFile = "block_image2/regler3.png";
            // The three-point controller uses the label "3PRe", next to "2PRe" of Nr 79. Per the
            // text it has three output states instead of two.
            x.Desc = "Dreipunktregler mit Hysterese. \nEin Dreipunktregler ist ein unstetig arbeitender Regler mit drei Ausgangszuständen.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 81;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PID_REGLER;
            x.Name = "PID Regler";
            x.Label = "PID";
            x.SymbolFile = "block_image2/regler_pid2.png";
            // Per the text, the controller output is formed from proportional, integral and
            // derivative parts of the control error, and the block also computes that error from
            // setpoint and actual value. Nr 92 offers the error computation alone.
            x.Desc = "Ein PID Regler setzt sich aus einem P-Glied, I-Glied und einem D-Glied zusammen. Das bedeutet, dass die Steuergröße beziehungsweise die Stellgröße aus Proportional-, Integral- und Differenzial-Anteilen der Regeldifferenz gebildet wird. Zusätzlich beinhaltet der Regler die Berechnung der Regeldifferenz aus dem Sollwert und dem Istwert.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 82;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_EXT_PID_REGLER;
            x.Name = "Ext PID Regler";
            x.Label = "exPID";
            x.SymbolFile = "block_image2/regler_pid_ramp.png";
            // Extended PID with an optional ramp toward the setpoint and a HoldBack option, per
            // the text. The icon regler_pid_ramp.png differs from regler_pid2.png of Nr 81.
            x.Desc = "Erweiterter PID-Regler.\nDieser Regler bietet optional das Anfahren eines Sollwerts mit einer Rampenfunktion inkl. HoldBack-Option.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 83;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PROGRAMM_REGLER;
            x.Name = "Programm Regler";
            x.Label = "Prog";
            x.SymbolFile = "block_image2/programmregler.png";
            x.Desc = "Für Anwendungen welche das Abfahren von Sollwertprofilen erfordern.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 84;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PT1;
            x.Name = "PT1";
            x.Label = "PT1";
            x.SymbolFile = "block_image2/pt1.png";
            // Per the text, G(s) = K / (1 + T*s), sampled every 1 ms. For a unit step with K = 2,
            // the output approaches 2 and reaches about 63 %, roughly 1.26, after time T.
            x.Desc = "Als PT1-Glied bezeichnet man ein LZI-Übertragungsglied in der Regelungstechnik, welches ein proportionales Übertragungsverhalten mit Verzögerung 1. Ordnung aufweist. Ein gebräuchliches Beispiel ist in der Elektrotechnik der Tiefpass (1. Ordnung), der beispielsweise durch ein RC-Glied realisiert werden kann. \nG(s) = K / ( 1 + T * s ) \n(Abtastzeit 1ms)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 85;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PT2;
            x.Name = "PT2";
            x.Label = "PT2";
            x.SymbolFile = "block_image2/pt2.png";
            // Per the text the second-order lag answers an input step with a damped oscillation,
            // also sampled every 1 ms. Its transfer function is not written out, unlike those of
            // Nr 84, 86, 87 and 88.
            x.Desc = "Als PT2-Glied bezeichnet man ein LZI-Übertragungsglied in der Regelungstechnik, welches ein proportionales Übertragungsverhalten mit einer Verzögerung 2. Ordnung aufweist. Bedingt durch seine konjugiert komplexen Pole antwortet das PT2-Glied gegenüber einer Eingangssignal-Änderung mit einem oszillatorisch gedämpften Ausgangssignal.  \nAbtastzeit 1ms";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 86;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_P_GLIED;
            x.Name = "P Glied";
            x.Label = "P";
            x.SymbolFile = "block_image2/p_glied.png";
            // Per the text, G(s) = K: the output is the input times K. For example, K = 3 and
            // input 2 give 6.
            x.Desc = "ProportionalRegler\nBei dem P Regler handelt es sich um einen stätigen Regler.\nG(s) = K";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 87;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_I_GLIED;
            x.Name = "I Glied";
            x.Label = "I";
            x.SymbolFile = "block_image2/i_glied.png";
            // Per the text, G(s) = K / s with T = 1/K. For example, K = 0.5 gives T = 2, and K = 4
            // gives T = 0.25.
            x.Desc = "Integralregler\nDer Integralregler berechnet das Stellsignal in Abhängigkeit der Regeldifferenz und der Nachstellzeit bzw. Integralzeit. Die Nachstellzeit beim I-Regler gibt die Zeit an, in welcher das Stellsignal, den Wert der Regeldifferenz erreicht.\nG(s) = K / s \n(T = 1/K)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 88;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_D_GLIED;
            x.Name = "D Glied";
            x.Label = "D";
            x.SymbolFile = "block_image2/d_glied.png";
            // Per the text, G(s) = K * s, so the output follows the rate of change of the input
            // times K.
            x.Desc = "Differentialregler\nDieser dient zur Optimierung des bereits bestehenden PI-Reglers hinsichtlich der Reaktionsgeschwindigkeit. \nG(s) = K  * s";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 89;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_TN_TV;
            x.Name = "Tn Tv";
            x.Label = "TnTv";
            x.SymbolFile = "block_image2/tntv_pid.png";
            // Per the text this block converts reset time Tn and/or derivative time Tv into Kp, Ki
            // and Kd parameters, so its outputs can feed the gains of the PID blocks Nr 81 and 82.
            x.Desc = "Wandelt Werte der Nachstellzeit Tn und/oder Vorhaltzeit  Tv  in  Proportionalfaktor Kp / Integrationsfaktor Ki / Differentationsfaktor Kd Parameter um.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 90;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_STOERUNG;
            x.Name = "Stoerung";
            x.Label = "St";
            x.SymbolFile = "block_image2/stoerung.png";
            // Per the text, a fixed value is added to a signal for a given time to impose a
            // defined disturbance on a controlled system. Its label "St" equals the group label of
            // the state machine group.
            x.Desc = "Addiert für eine angegebene Zeit, einen festgelegten Wert auf ein Signel.\nGedacht um eine definierte Störung auf eine Regelstrecke wirken zu lassen.  ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 91;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SUMME;
            x.Name = "Summe";
            x.Label = "Sum";
            x.SymbolFile = "block_image2/summe.png";
            // Per the text, up to five analog signals are added. For inputs 1.5, 2 and 3 with the
            // other two unconnected, the sum would be 6.5.
            x.Desc = "Addiert bis zu 5 Analogsignale";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 92;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            x.BlockGroupName = "Regler";
            x.BlockGroupLabel = "r";
            x.BlockGroupDesc = "Funktionsgruppe der verfügbaren Regler.";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_FEHLER;
            x.Name = "Fehler";
            x.Label = "Err";
            x.SymbolFile = "block_image2/et.png";
            // Per the text, the error is computed from a setpoint and an actual value, the step
            // that Nr 81 performs internally.
            x.Desc = "Berechnet den Fehler aus einer Sollwertvorgabe und einem Ist-Wert";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens the state machine group, Nr 93 to 100, which resumes at Nr 196 to 198. Per the
            // text, the state variable Nr 93 is the basis of a new state machine, and the later
            // entries of this group refer to a connected state variable.
            var x = new BlockDescription();
            x.Nr = 93;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = "Zustandsautomaten";
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE;
            x.Name = "Zustandsvariable";
            x.Label = "ZVar";
            x.SymbolFile = "block_image2/statevar.png";
            x.Desc = "Eine Zustandsvariable ist die Grundlage eines neuen Zustandsautomaten.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 94;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = "Zustandsautomaten";
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATE;
            x.Name = "Is State";
            x.Label = "IsS";
            x.SymbolFile = "block_image2/isstate.png";
            // "Is State" checks one state value, and Nr 95 "Is States" checks against several. The
            // plural's icon is named issataes.png and must be referenced with exactly that
            // spelling.
            x.Desc = "Ist der Zustand gleich ...";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 95;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = "Zustandsautomaten";
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATES;
            x.Name = "Is States";
            x.Label = "IsSs";
            x.SymbolFile = "block_image2/issataes.png";
            x.Desc = "Ist der Zustand einer von ...";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 96;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = "Zustandsautomaten";
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE;
            x.Name = "Set State";
            x.Label = "SetS";
            x.SymbolFile = "block_image2/set_state.png";
            // Sets the state of a state variable. Nr 97 triggers the same action only on a rising
            // edge, and Nr 98 after a delay.
            x.Desc = "Setze den Zustand einer Zustandsvariablen.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 97;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = "Zustandsautomaten";
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_FLANK;
            x.Name = "Set State By Flank";
            x.Label = "SetS";
            x.SymbolFile = "block_image2/set_state_by_flank_up.png";
            x.Desc = "Setze den Zustand einer Zustandsvariablen bei einer steigenden Flanke am Set-Eingang.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 98;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = "Zustandsautomaten";
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_TIME;
            x.Name = "Set State by Time";
            x.Label = "SetST";
            x.SymbolFile = "block_image2/set_state_bytime.png";
            // Per the text, the given state is set a set number of ms after a state change. For
            // example, with 500 ms the target state follows half a second after the last change.
            x.Desc = "Setze den vorgegebenen Zustand einer verbundenen Zustandsvariablen nach einem Zustandswechsel, nach der vorgegebenen Zeit in ms.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 99;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = "Zustandsautomaten";
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_UP;
            x.Name = "State Up";
            x.Label = "StU";
            x.SymbolFile = "block_image2/state_up.png";
            // Per the text an edge at the set input raises the connected variable's state number
            // by 1: state 3 becomes 4. Nr 100 lowers it, so 3 becomes 2.
            x.Desc = "Bei einer Flanke am Set-Eingang wird die Zustandsnummer der verbundenen Zustandsvariablen um 1 erhöht. ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 100;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = "Zustandsautomaten";
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_DOWN;
            x.Name = "State Down";
            x.Label = "StD";
            x.SymbolFile = "block_image2/state_down.png";
            x.Desc = "Bei einer Flanke am Set-Eingang wird die Zustandsnummer der verbundenen Zustandsvariablen um 1 verringert. ";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens analog value processing, Nr 101 to 117, which resumes at Nr 206 to 216. Labels
            // in this group are short lower-case tags ("sl", "sp", "fr").
            var x = new BlockDescription();
            x.Nr = 101;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_LINEAR;
            x.Name = "Scale Linear";
            x.Label = "sl";
            x.SymbolFile = "block_image2/an_scalelin.png";
            // Per the text the input is scaled with a line, gain plus offset. With gain 2 and
            // offset 1, an input of 3 gives 2 * 3 + 1 = 7.
            x.Desc = "Das Eingangsignal wird mit einer Linie scaliert, d.h. es wird verstärkt und ein Offset zugegeben.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 102;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_POLYNOM;
            x.Name = "Scale Polynom";
            x.Label = "sp";
            x.SymbolFile = "block_image2/an_scalepoly.png";
            // Per the text this adds a curvature term to the linear scaling of Nr 101, a
            // second-degree polynomial like the one the analog input Nr 57 describes.
            x.Desc = "Das Eingangsignal wird mit einem Polynom 2. Grades scaliert, d.h. es wird verstärkt, ein Offset zugegeben und eine Krümmung berücksichtigt.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 103;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER2;
            x.Name = "Multiplexer2";
            x.Label = "mux2";
            x.SymbolFile = "block_image2/an_mux2.png";
            // Per the text one of two inputs is passed to the output according to the digital
            // state of the select input, so select 0 and select 1 choose the two inputs.
            x.Desc = "Zwei Eingangswerte werden je nach dig. Zustand des Auswahl-Eingangs auf den Ausgang übertragen.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 104;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER4;
            x.Name = "Multiplexer4";
            x.Label = "mux4";
            x.SymbolFile = "block_image2/an_mux4.png";
            // Per the text two select bits choose one of four inputs: 00 gives input 1, 01 input
            // 2, 10 input 3 and 11 input 4. For example, bits 1 and 0 read as binary 10 select
            // input 3.
            x.Desc = "Vier Eingangswerte werden je nach dig. Zustand der Auswahl-Eingangänge auf den Ausgang übertragen.\n 00 = Eingang1\n 01 = Eingang2\n 10 = Eingang3\n 11 = Eingang4";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 105;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PROZENT;
            x.Name = "Prozent";
            x.Label = "%";
            x.SymbolFile = "block_image2/an_prozent.png";
            // Per the text the input is expressed in percent between the lower and upper limit,
            // with optional clamping to 0 and 100 %. With limits 0 and 200, an input of 50 gives
            // 25 %, and 250 gives 125 % unclamped or 100 % clamped.
            x.Desc = "Rechnet den Eingangswert in Prozent, bezogen auf die angegebene untere und obere Grenze.\nAls Parameter kann angegeben werden, dass der Wert oberhalb und unterhalb der Genze auf 0 oder 100% begenzt wird.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 106;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_EINFRIEREN;
            x.Name = "Einfrieren";
            x.Label = "fr";
            x.SymbolFile = "block_image2/an_einfrieren.png";
            // Per the text the value changes only while the set input is on; otherwise the last
            // value stays frozen. Nr 183 offers the same idea for integers.
            x.Desc = "Der Wert ändert sich nur bei eingeschalteten Set-Eingang, sonst wird der letzte Wert eingefroren.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 107;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MESSUNG;
            x.Name = "Messung";
            x.Label = "meas";
            x.SymbolFile = "block_image2/an_einfrieren_intervall.png";
            // Per the text the input is taken over on a rising edge at the set input. Its label
            // "meas" is reused by the integer measurement Nr 184.
            x.Desc = "Der numeriche Eingangswert wird bei einer steigenden Flanke am Set-Eingang als Ausgangswert gesetzt.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 108;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCHLEICHMENGEN;
            x.Name = "Schleichmengen";
            x.Label = "x0";
            x.SymbolFile = "block_image2/an_schleichmengen.png";
            // Per the text, inputs below the given limit become 0. With limit 0.5, input 0.3 gives
            // 0, and input 0.7 passes as 0.7.
            x.Desc = "Schleichmengenunterdrückung, d.h. ist der Eingangswert kleiner als die angegebene Grenze wird der Ausgangswert auf 0 gesetzt.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 109;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TOTZEIT;
            x.Name = "Totzeit";
            x.Label = "tot";
            x.SymbolFile = "block_image2/an_totzeit.png";
            // Per the text the delay runs through a list of 20 values initialised with 0, so total
            // delay is time base x 20. With a 50 ms base the delay is 1000 ms, and the first 20
            // steps output 0.
            x.Desc = "Über eine Liste mit 20 Werten wird das Eingangssignal verzögert auf die Ausgabe gegeben.\n Initialisiert ist die Liste mit 0 Werten.\nDie geamte Verzögerungszeit ergibt sich aus dem Wert Zeitbasis x 20.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 110;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_FILTER;
            x.Name = "Filter";
            x.Label = "fi";
            x.SymbolFile = "block_image2/an_filter.png";
            // Per the text, y = (x(t-1) * param + x) / (param + 1), updated every PLC cycle. With
            // param 3, previous output 10 and new input 20: (30 + 20) / 4 = 12.5.
            x.Desc = "Gleitender Mittelwert. \ny = ( x(t-1) * param +x) / (param +1)\nAktualisierung bei jedem SPS - Zyklus";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 111;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ZEIT_FILTER;
            x.Name = "Zeit Filter";
            x.Label = "tfi";
            x.SymbolFile = "block_image2/an_filter_zeitl.png";
            // Same moving-average formula as Nr 110, but the update interval in ms is a parameter
            // rather than every cycle.
            x.Desc = "Gleitender Mittelwert. \ny = ( x(t-1) * param +x) / (param +1)\nAktualisierungszeit in ms kann als Parameter vorgegeben werden.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 112;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RAMPE;
            x.Name = "Rampe";
            x.Label = "ramp";
            x.SymbolFile = "block_image2/an_rampe.png";
            // Per the text a value is moved to its target along a ramp over time. Its label "ramp"
            // is one of the few full English words among this group's labels.
            x.Desc = "Mit dieser Funktion wird ein Wert mit einer Rampe über die Zeit gesetzt.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 113;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_KOMPARATOR;
            x.Name = "Analog Komparator";
            x.Label = "comp";
            x.SymbolFile = "block_image2/an_komparator.png";
            // Per the text, a difference above +interval sets out to 1, below -interval sets it to
            // 0, and inside the band the output keeps its value. With interval 2: difference 3
            // gives 1, -3 gives 0, and 1 keeps the previous output.
            x.Desc = "Ist die Differenz größer als +Intervall wird der Ausgang Out auf 1 gesetzt. Ist die Differenz kleiner als -Intervall wird der Ausgang auf 0 gesetzt. Innerhalb des Intervalls bleibt der Ausgang unverändert.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 114;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOGWERTUEBERWACHUNG;
            x.Name = "Analogwertüberwachung";
            x.Label = "aUe";
            x.SymbolFile = "block_image2/an_ueberwachungr.png";
            // Per the text a 0-to-1 change at Set stores the analog value x, and the stored value
            // plus or minus the interval is the allowed band. Stored 50 with interval 5 allows 45
            // to 55, so 56 sets the output to 1.
            x.Desc = "Wenn der Zustand am Eingangs Set von 0 nach 1 wechselt, wird der Analogwert des Signals am Analogeingang [x] gespeichert. Dieser gespeicherte Aktualwert +/- Eingang [Intervall] stellt den zulässigen Bereich dar. \nLiegt der anliegende Wert außerhalb dieses Intervalls wird der Ausgang  auf 1 gesetzt.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 115;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PLAUSIBILITAET;
            x.Name = "Plausibilität";
            x.Label = "pla";
            x.SymbolFile = "block_image2/an_plausibility.png";
            // Per the text an input outside the given limits is replaced by the previous value or,
            // optionally, a default value. With limits 0 to 100, an input of 150 outputs the last
            // valid value.
            x.Desc = "Es wird ein Eingangswert daraufhin geprüft, ob er innerhalb  vorgegebener Grenzen liegt. Wenn nicht, wird  der vorhergehende Wert oder optional der Default-Wert ausgegeben.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 116;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_ARRAY;
            x.Name = "Analog Array";
            x.Label = "aa";
            x.SymbolFile = "block_image2/an_array.png";
            // Per the text up to ten analog inputs are evaluated and unconnected inputs are
            // ignored. Inputs 2, 4 and 9 give mean 5, maximum 9, minimum 2 and delta 7.
            x.Desc = "Bis zu 10 analoge Eingangswerte werden statistisch ausgewertet. Im Ergebnis steht der Mittelwert, der Max. bzw. Min-Wert und das Delta bereit. Nicht verbundene Anschlüsse werden Ignoriert.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 117;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = "Analogwertverarbeitung";
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_HISTORY;
            x.Name = "History";
            x.Label = "his";
            x.SymbolFile = "block_image2/history.png";
            // Per the text this works like the dead time Nr 109 (20 values, time base x 20), and
            // the sel input chooses which of the stored values appears at the output.
            x.Desc = "Über eine Liste mit 20 Werten wird das Eingangssignal verzögert auf die Ausgabe gegeben.\n Initialisiert ist die Liste mit 0 Werten.\nDie geamte Verzögerungszeit ergibt sich aus dem Wert Zeitbasis x 20. \nAm sel-Eingang wird festgelegt, welchen Wert der Liste am Ausgang anliegen soll.";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens logging and communication, Nr 118 to 127. The BlockCode member
            // LOGGGEN_UND_KOMMUNIKATION_ and the group name "Loggen / Kommunikation ", trailing
            // space included, are used exactly as written. Nr 219 to 228 reach the same BlockCode
            // through API_Strings.
            var x = new BlockDescription();
            x.Nr = 118;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__INFLUXDB_LOGGER;
            x.Name = "InfluxDB Logger";
            x.Label = "iLog";
            x.SymbolFile = "block_image2/il_influxdb.png";
            x.Desc = "Daten werden in einer InfluxDB gespeichert.\nNur verbundene Eingänge werden gespeichert.  \n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 119;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__DB_LOGGER;
            x.Name = "DB Logger";
            // The logger labels follow one pattern, a short store prefix plus "Log" ("iLog",
            // "dbLog", "sdLog", "memLog"), and their icons share the prefix il_.
            x.Label = "dbLog";
            x.SymbolFile = "block_image2/il_sql.png";
            x.Desc = "Daten werden in einer SQL Datenbank gespeichert.\nNur verbundene Eingänge werden gespeichert.  \n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 120;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__SD_LOGGER;
            x.Name = "SD Logger";
            x.Label = "sdLog";
            x.SymbolFile = "block_image2/il_sd.png";
            x.Desc = "Daten werden in einer Datei auf der SD-Karte gespeichert.\nNur verbundene Eingänge werden gespeichert.  \n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 121;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MEMORY_LOGGER;
            x.Name = "Memory Logger";
            x.Label = "memLog";
            x.SymbolFile = "block_image2/il_mem.png";
            x.Desc = "Daten im Speicher des µControllers speichern\nNur verbundene Eingänge werden gespeichert.  \n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 122;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_CLIENT;
            x.Name = "Modbus Client";
            // Client and server entries come in pairs with labels ending in C and S ("ModC" and
            // "ModS" here, "mqttP" and "mqttS", "umsrC" and "umsrS") and icons numbered 1 and 2 or
            // suffixed _rd and _wr.
            x.Label = "ModC";
            x.SymbolFile = "block_image2/il_modbus1.png";
            x.Desc = "Holt Daten von einem Modbusserver. \n\n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 123;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_SERVER;
            x.Name = "Modbus Server";
            x.Label = "ModS";
            x.SymbolFile = "block_image2/il_modbus2.png";
            x.Desc = "Stellt Daten als Modbusserver bereit. \n\n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 124;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_PUBLISH;
            x.Name = "MQTT PUBLISH";
            x.Label = "mqttP";
            x.SymbolFile = "block_image2/il_mqtt_rd.png";
            x.Desc = "Veröffentlicht Daten auf einem MQTT-Broker. \n\n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 125;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_SUBSCRIBE;
            x.Name = "MQTT SUBSCRIBE";
            x.Label = "mqttS";
            x.SymbolFile = "block_image2/il_mqtt_wr.png";
            x.Desc = "Holt Daten von einem MQTT-Broker.\n\n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 126;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_CLIENT;
            x.Name = "uMSR Client";
            x.Label = "umsrC";
            x.SymbolFile = "block_image2/il_umsr1.png";
            x.Desc = "Holt Daten von einem anderen µMSR-Gerät. \n\n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 127;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = "Loggen / Kommunikation ";
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_SERVER;
            x.Name = "umsr Server";
            x.Label = "umsrS";
            x.SymbolFile = "block_image2/il_umsr2.png";
            x.Desc = "Stellt anderen µMSR Geräten Daten bereit. \n\n(In dieser Version nicht vorhanden!)";
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Last entry with literal German texts and the only I2C entry of the first run, with
            // IsReal true. The I2C group resumes at Nr 145 under the same group label "I2C", but
            // with texts from API_Strings.
            var x = new BlockDescription();
            x.Nr = 128;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = "I2C Sensoren";
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = "Gruppe verschiedener, optional vorhandener, I²C Sensoren ";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_VL53L4CD;
            x.Name = "VL53L4CD";
            x.Label = "ToF";
            x.SymbolFile = "block_image2/laserdistance.png";
            x.Desc = "Time-of-Flight high accuracy proximity sensor";
            x.IsReal = true;
            this.Add(x);
            }

            {
            // From here to Nr 253, group names, group texts, function names and descriptions come
            // from API_Strings properties named BFGroup__<group>__Name/Desc and
            // BF_<group>__<function>__Name/Desc. Labels and icon paths stay literal. A misspelt
            // property name fails at compile time, because each one is a plain member access.
            var x = new BlockDescription();
            x.Nr = 129;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FREI;
            // Nr 31 and this entry share BlockCode FREI, but Nr 31 has the literal group name
            // "Frei" while this one reads BFGroup__frei__Name. The two group names match only if
            // the resource text does.
            x.BlockGroupName = API_Strings.BFGroup__frei__Name;
            x.BlockGroupLabel = "";
            x.BlockGroupDesc = API_Strings.BFGroup__frei__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_ERR;
            x.Name = API_Strings.BF_frei__ERR__Name;
            x.Label = "";
            // The icon comes from prog_img, outside both block image folders. The FREI_ERR
            // function's icon path is stored relative, like every other entry's.
            x.SymbolFile = "prog_img/unknown.png";
            x.Desc = API_Strings.BF_frei__ERR__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Digital inputs resume at Nr 130 to 136, all with IsReal true. In every group of this
            // resource-backed run, entries follow the alphabetical order of their FunctionCode
            // suffix (DIP_IN, HX711, IMPULSE_TIME, ...). Inserting one in its alphabetical place
            // would also mean renumbering every later Nr to keep index and Nr in step.
            var x = new BlockDescription();
            x.Nr = 130;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            x.BlockGroupName = API_Strings.BFGroup__din__Name;
            x.BlockGroupLabel = "dI";
            x.BlockGroupDesc = API_Strings.BFGroup__din__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIP_IN;
            x.Name = API_Strings.BF_din__DIP_IN__Name;
            x.Label = "dip";
            x.SymbolFile = "block_image2/dip.png";
            x.Desc = API_Strings.BF_din__DIP_IN__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 131;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            x.BlockGroupName = API_Strings.BFGroup__din__Name;
            x.BlockGroupLabel = "dI";
            x.BlockGroupDesc = API_Strings.BFGroup__din__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_HX711;
            x.Name = API_Strings.BF_din__HX711__Name;
            // The label "hx711" is lower case while the FunctionCode member is DIN_HX711, so label
            // and enum name cannot be mapped onto each other mechanically.
            x.Label = "hx711";
            x.SymbolFile = "block_image/wage.png";
            x.Desc = API_Strings.BF_din__HX711__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 132;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            x.BlockGroupName = API_Strings.BFGroup__din__Name;
            x.BlockGroupLabel = "dI";
            x.BlockGroupDesc = API_Strings.BFGroup__din__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_IMPULSE_TIME;
            x.Name = API_Strings.BF_din__IMPULSE_TIME__Name;
            x.Label = "imp t";
            x.SymbolFile = "block_image2/impulstime.png";
            x.Desc = API_Strings.BF_din__IMPULSE_TIME__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 133;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            x.BlockGroupName = API_Strings.BFGroup__din__Name;
            x.BlockGroupLabel = "dI";
            x.BlockGroupDesc = API_Strings.BFGroup__din__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_BUTTON;
            x.Name = API_Strings.BF_din__ROTARY_BUTTON__Name;
            // Rotary button and rotary encoder, Nr 133 and 134, sit next to each other only
            // because of the alphabetical order; they have separate FunctionCode members and
            // icons.
            x.Label = "rot btn";
            x.SymbolFile = "block_image2/rotaryencoderbutton.png";
            x.Desc = API_Strings.BF_din__ROTARY_BUTTON__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 134;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            x.BlockGroupName = API_Strings.BFGroup__din__Name;
            x.BlockGroupLabel = "dI";
            x.BlockGroupDesc = API_Strings.BFGroup__din__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_ENCODER;
            x.Name = API_Strings.BF_din__ROTARY_ENCODER__Name;
            x.Label = "rot";
            x.SymbolFile = "block_image/encoder.png";
            x.Desc = API_Strings.BF_din__ROTARY_ENCODER__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 135;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            x.BlockGroupName = API_Strings.BFGroup__din__Name;
            x.BlockGroupLabel = "dI";
            x.BlockGroupDesc = API_Strings.BFGroup__din__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_S0_IMPULSE;
            x.Name = API_Strings.BF_din__S0_IMPULSE__Name;
            x.Label = "s0 imp";
            x.SymbolFile = "block_image2/s0-impuls.png";
            x.Desc = API_Strings.BF_din__S0_IMPULSE__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 136;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            x.BlockGroupName = API_Strings.BFGroup__din__Name;
            x.BlockGroupLabel = "dI";
            x.BlockGroupDesc = API_Strings.BFGroup__din__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_SPEED_COUNTER;
            x.Name = API_Strings.BF_din__SPEED_COUNTER__Name;
            x.Label = "speed";
            x.SymbolFile = "block_image2/speedcounter.png";
            x.Desc = API_Strings.BF_din__SPEED_COUNTER__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // Analog hardware resumes at Nr 137 to 144, all with IsReal true. The icon pwm_gen.png
            // is shared with Nr 75 and Nr 144, so it says nothing about which function an entry
            // is.
            var x = new BlockDescription();
            x.Nr = 137;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = API_Strings.BFGroup__analog_ios__Name;
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = API_Strings.BFGroup__analog_ios__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_PWM_AUSGANG;
            x.Name = API_Strings.BF_analog_ios__PWM_AUSGANG__Name;
            x.Label = "pwm";
            x.SymbolFile = "block_image2/pwm_gen.png";
            x.Desc = API_Strings.BF_analog_ios__PWM_AUSGANG__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 138;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = API_Strings.BFGroup__analog_ios__Name;
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = API_Strings.BFGroup__analog_ios__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_ANIMATION;
            x.Name = API_Strings.BF_analog_ios__RGB_ANIMATION__Name;
            x.Label = "rgbSt";
            x.SymbolFile = "block_image/rgbledanimation.png";
            x.Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // The RGB entries Nr 138 to 143 sit in the analog hardware group, have IsReal true and
            // take icons from both image folders. Per the pattern above, they follow alphabetical
            // order: ANIMATION, FLOW_ANIMATION, LINE, POSITION, PROGRESS_BAR, STATUS_LED.
            var x = new BlockDescription();
            x.Nr = 139;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = API_Strings.BFGroup__analog_ios__Name;
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = API_Strings.BFGroup__analog_ios__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_FLOW_ANIMATION;
            x.Name = API_Strings.BF_analog_ios__RGB_FLOW_ANIMATION__Name;
            x.Label = "rgbFlow";
            x.SymbolFile = "block_image/rgbflowanimation.png";
            x.Desc = API_Strings.BF_analog_ios__RGB_FLOW_ANIMATION__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 140;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = API_Strings.BFGroup__analog_ios__Name;
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = API_Strings.BFGroup__analog_ios__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LINE;
            x.Name = API_Strings.BF_analog_ios__RGB_LINE__Name;
            x.Label = "rgbL";
            // RGB_LINE and RGB_STATUS_LED (Nr 143) use the same icon rgbled_state.png and differ
            // in FunctionCode and label.
            x.SymbolFile = "block_image2/rgbled_state.png";
            x.Desc = API_Strings.BF_analog_ios__RGB_LINE__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 141;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = API_Strings.BFGroup__analog_ios__Name;
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = API_Strings.BFGroup__analog_ios__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_POSITION;
            x.Name = API_Strings.BF_analog_ios__RGB_POSITION__Name;
            x.Label = "rgbPos";
            x.SymbolFile = "block_image/rgbledpos.png";
            x.Desc = API_Strings.BF_analog_ios__RGB_POSITION__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 142;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = API_Strings.BFGroup__analog_ios__Name;
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = API_Strings.BFGroup__analog_ios__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_PROGRESS_BAR;
            x.Name = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__Name;
            x.Label = "rgbSt";
            x.SymbolFile = "block_image/rgbledprogressbar.png";
            x.Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 143;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = API_Strings.BFGroup__analog_ios__Name;
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = API_Strings.BFGroup__analog_ios__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_STATUS_LED;
            x.Name = API_Strings.BF_analog_ios__RGB_STATUS_LED__Name;
            x.Label = "rgbSt";
            x.SymbolFile = "block_image2/rgbled_state.png";
            x.Desc = API_Strings.BF_analog_ios__RGB_STATUS_LED__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 144;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            x.BlockGroupName = API_Strings.BFGroup__analog_ios__Name;
            x.BlockGroupLabel = "a";
            x.BlockGroupDesc = API_Strings.BFGroup__analog_ios__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_SONG;
            x.Name = API_Strings.BF_analog_ios__SONG__Name;
            // The last analog hardware entry reuses pwm_gen.png for a block named through
            // BF_analog_ios__SONG__Name. Icons are shared freely across unrelated functions.
            x.Label = "song";
            x.SymbolFile = "block_image2/pwm_gen.png";
            x.Desc = API_Strings.BF_analog_ios__SONG__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // I2C resumes at Nr 145 to 156; all twelve entries have IsReal true. The first two
            // share the icon cl_adc.png and differ in FunctionCode, with the second carrying the
            // suffix _BASIC and the label "adc-B".
            var x = new BlockDescription();
            x.Nr = 145;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115;
            x.Name = API_Strings.BF_i2c_sensoren__ADS1115__Name;
            x.Label = "adc";
            x.SymbolFile = "block_image/cl_adc.png";
            x.Desc = API_Strings.BF_i2c_sensoren__ADS1115__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 146;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115_BASIC;
            x.Name = API_Strings.BF_i2c_sensoren__ADS1115_BASIC__Name;
            x.Label = "adc-B";
            x.SymbolFile = "block_image/cl_adc.png";
            x.Desc = API_Strings.BF_i2c_sensoren__ADS1115_BASIC__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 147;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_AOUT_XTR200;
            x.Name = API_Strings.BF_i2c_sensoren__AOUT_XTR200__Name;
            x.Label = "aout";
            x.SymbolFile = "block_image/dac1.png";
            x.Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 148;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_CCS811;
            x.Name = API_Strings.BF_i2c_sensoren__CCS811__Name;
            x.Label = "VOC";
            x.SymbolFile = "block_image2/voc_io.png";
            x.Desc = API_Strings.BF_i2c_sensoren__CCS811__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 149;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_10V_GP8403;
            x.Name = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Name;
            x.Label = "DAC_V";
            // Nr 149 and 150 draw their icon from designer_image, a folder no other entry uses.
            x.SymbolFile = "designer_image/linechart.png";
            x.Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 150;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_20MA_GP8302;
            x.Name = API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__Name;
            x.Label = "DAC20mA";
            x.SymbolFile = "designer_image/linechart.png";
            x.Desc = API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // The two I/O expander entries, Nr 151 and 152, share inou8.png and are told apart by
            // FunctionCode and the labels "IOExB" and "IOExC".
            var x = new BlockDescription();
            x.Nr = 151;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER9555B;
            x.Name = API_Strings.BF_i2c_sensoren__IOEXPANDER9555B__Name;
            x.Label = "IOExB";
            x.SymbolFile = "block_image2/inou8.png";
            x.Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER9555B__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 152;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER_TCA9554;
            x.Name = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__Name;
            x.Label = "IOExC";
            x.SymbolFile = "block_image2/inou8.png";
            x.Desc = API_Strings.BF_i2c_sensoren__IOEXPANDER_TCA9554__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // The label "Temp" is used here and again at Nr 161 in the SPI group, so the label
            // alone does not identify the sensor.
            var x = new BlockDescription();
            x.Nr = 153;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614;
            x.Name = API_Strings.BF_i2c_sensoren__MLX90614__Name;
            x.Label = "Temp";
            x.SymbolFile = "block_image2/ir_temp.png";
            x.Desc = API_Strings.BF_i2c_sensoren__MLX90614__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 154;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614_X;
            x.Name = API_Strings.BF_i2c_sensoren__MLX90614_X__Name;
            // The label "IR Temp ext" contains two spaces. Like every label, it is stored as
            // written and not parsed here.
            x.Label = "IR Temp ext";
            x.SymbolFile = "block_image2/ir_temp.png";
            x.Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 155;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90642;
            x.Name = API_Strings.BF_i2c_sensoren__MLX90642__Name;
            // The label "IR 32x24" names a 32 by 24 layout. That is 768 values per reading, going
            // by the label text alone.
            x.Label = "IR 32x24";
            x.SymbolFile = "block_image/mlx90642.png";
            x.Desc = API_Strings.BF_i2c_sensoren__MLX90642__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 156;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__i2c_sensoren__Name;
            x.BlockGroupLabel = "I2C";
            x.BlockGroupDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_QMI8658C;
            x.Name = API_Strings.BF_i2c_sensoren__QMI8658C__Name;
            x.Label = "Gyro";
            x.SymbolFile = "block_image2/gyro.png";
            x.Desc = API_Strings.BF_i2c_sensoren__QMI8658C__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // Opens the SPI sensors, Nr 157 to 163. The group exists only in this resource-backed
            // run, and every entry has IsReal true.
            var x = new BlockDescription();
            x.Nr = 157;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__spi_sensoren__Name;
            x.BlockGroupLabel = "SPI";
            x.BlockGroupDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680;
            x.Name = API_Strings.BF_spi_sensoren__BME680__Name;
            x.Label = "BME680";
            x.SymbolFile = "block_image2/voc_io.png";
            x.Desc = API_Strings.BF_spi_sensoren__BME680__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 158;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__spi_sensoren__Name;
            x.BlockGroupLabel = "SPI";
            x.BlockGroupDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680_A;
            x.Name = API_Strings.BF_spi_sensoren__BME680_A__Name;
            x.Label = "BME ext";
            // The second voc_io.png entry in a row and the third overall, after Nr 148. Only
            // FunctionCode and the label "BME ext" separate it from Nr 157.
            x.SymbolFile = "block_image2/voc_io.png";
            x.Desc = API_Strings.BF_spi_sensoren__BME680_A__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 159;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__spi_sensoren__Name;
            x.BlockGroupLabel = "SPI";
            x.BlockGroupDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36;
            x.Name = API_Strings.BF_spi_sensoren__M90E36__Name;
            x.Label = "EM";
            x.SymbolFile = "block_image/atm90.png";
            x.Desc = API_Strings.BF_spi_sensoren__M90E36__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 160;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__spi_sensoren__Name;
            x.BlockGroupLabel = "SPI";
            x.BlockGroupDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36_POWER;
            x.Name = API_Strings.BF_spi_sensoren__M90E36_POWER__Name;
            x.Label = "EMP";
            x.SymbolFile = "block_image/atm90_power.png";
            x.Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 161;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__spi_sensoren__Name;
            x.BlockGroupLabel = "SPI";
            x.BlockGroupDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_MAX31865;
            x.Name = API_Strings.BF_spi_sensoren__MAX31865__Name;
            x.Label = "Temp";
            // The icon comes from the ios folder, which Nr 164 uses too. Paths are kept relative
            // and are not checked here.
            x.SymbolFile = "ios/temperatur.png";
            x.Desc = API_Strings.BF_spi_sensoren__MAX31865__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 162;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__spi_sensoren__Name;
            x.BlockGroupLabel = "SPI";
            x.BlockGroupDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31855;
            x.Name = API_Strings.BF_spi_sensoren__TCMAX31855__Name;
            x.Label = "";
            x.SymbolFile = "block_image/thermoelement.png";
            x.Desc = API_Strings.BF_spi_sensoren__TCMAX31855__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 163;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            x.BlockGroupName = API_Strings.BFGroup__spi_sensoren__Name;
            x.BlockGroupLabel = "SPI";
            x.BlockGroupDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31856;
            x.Name = API_Strings.BF_spi_sensoren__TCMAX31856__Name;
            x.Label = "TC";
            x.SymbolFile = "block_image/thermoelement.png";
            x.Desc = API_Strings.BF_spi_sensoren__TCMAX31856__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // The only entry of the ONEWIRE group, with the group label "One" and IsReal true. Its
            // icon matches that of Nr 161.
            var x = new BlockDescription();
            x.Nr = 164;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ONEWIRE;
            x.BlockGroupName = API_Strings.BFGroup__onewire__Name;
            x.BlockGroupLabel = "One";
            x.BlockGroupDesc = API_Strings.BFGroup__onewire__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ONEWIRE_DS18B20;
            x.Name = API_Strings.BF_onewire__DS18B20__Name;
            x.Label = "T DS";
            x.SymbolFile = "ios/temperatur.png";
            x.Desc = API_Strings.BF_onewire__DS18B20__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // Digital outputs resume at Nr 165 to 167, three stepper entries that share
            // stepper.png and are separated by FunctionCode and the labels "StCL", "StCLM" and
            // "StCLXYZ".
            var x = new BlockDescription();
            x.Nr = 165;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            x.BlockGroupName = API_Strings.BFGroup__digital_out__Name;
            x.BlockGroupLabel = "dO";
            x.BlockGroupDesc = API_Strings.BFGroup__digital_out__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL;
            x.Name = API_Strings.BF_digital_out__STEPPERCL__Name;
            x.Label = "StCL";
            x.SymbolFile = "block_image/stepper.png";
            x.Desc = API_Strings.BF_digital_out__STEPPERCL__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 166;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            x.BlockGroupName = API_Strings.BFGroup__digital_out__Name;
            x.BlockGroupLabel = "dO";
            x.BlockGroupDesc = API_Strings.BFGroup__digital_out__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_MOTOR;
            x.Name = API_Strings.BF_digital_out__STEPPERCL_MOTOR__Name;
            x.Label = "StCLM";
            x.SymbolFile = "block_image/stepper.png";
            x.Desc = API_Strings.BF_digital_out__STEPPERCL_MOTOR__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 167;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            x.BlockGroupName = API_Strings.BFGroup__digital_out__Name;
            x.BlockGroupLabel = "dO";
            x.BlockGroupDesc = API_Strings.BFGroup__digital_out__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_XYZ;
            x.Name = API_Strings.BF_digital_out__STEPPERCL_XYZ__Name;
            x.Label = "StCLXYZ";
            x.SymbolFile = "block_image/stepper.png";
            x.Desc = API_Strings.BF_digital_out__STEPPERCL_XYZ__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // Merker entries resume at Nr 168 to 171, with group texts from API_Strings rather
            // than the literals of Nr 6 to 16.
            var x = new BlockDescription();
            x.Nr = 168;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = API_Strings.BFGroup__merker_und_datenlisten__Name;
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = API_Strings.BFGroup__merker_und_datenlisten__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_CONFIGDB;
            x.Name = API_Strings.BF_merker_und_datenlisten__CONFIGDB__Name;
            x.Label = "C-DB";
            x.SymbolFile = "block_image2/db.png";
            x.Desc = API_Strings.BF_merker_und_datenlisten__CONFIGDB__Desc;
            // The only entry of the Merker group with IsReal true. The other ten literal Merker
            // entries, Nr 169 to 171 and the six variants all set it false.
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 169;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = API_Strings.BFGroup__merker_und_datenlisten__Name;
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = API_Strings.BFGroup__merker_und_datenlisten__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE_TO_INT;
            x.Name = API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__Name;
            x.Label = "Int_dL";
            // Nr 169 and 170 are converse conversions, digital list to integer and integer to
            // digital list. Their labels "Int_dL" and "dL_Int" swap the same two parts.
            x.SymbolFile = "block_image2/digtoint.png";
            x.Desc = API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 170;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = API_Strings.BFGroup__merker_und_datenlisten__Name;
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = API_Strings.BFGroup__merker_und_datenlisten__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INT_TO_DIGITALLISTE;
            x.Name = API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Name;
            x.Label = "dL_Int";
            x.SymbolFile = "block_image2/inttodig.png";
            x.Desc = API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 171;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = API_Strings.BFGroup__merker_und_datenlisten__Name;
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = API_Strings.BFGroup__merker_und_datenlisten__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WARTESCHLANGE;
            x.Name = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__Name;
            x.Label = "t-qu";
            x.SymbolFile = "block_image2/snake2.png";
            x.Desc = API_Strings.BF_merker_und_datenlisten__WARTESCHLANGE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // The digital basic functions resume at Nr 172 to 180. The big AND reuses dg_and.png
            // from Nr 17, and Nr 173 reuses dg_or.png from Nr 18, so each pair shares an icon but
            // has different FunctionCode members.
            var x = new BlockDescription();
            x.Nr = 172;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_AND;
            x.Name = API_Strings.BF_digitale_grundfunktionen__BIG_AND__Name;
            x.Label = "big AND";
            x.SymbolFile = "block_image/dg_and.png";
            x.Desc = API_Strings.BF_digitale_grundfunktionen__BIG_AND__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 173;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_OR;
            x.Name = API_Strings.BF_digitale_grundfunktionen__BIG_OR__Name;
            x.Label = "big OR";
            x.SymbolFile = "block_image/dg_or.png";
            x.Desc = API_Strings.BF_digitale_grundfunktionen__BIG_OR__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 174;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMPULSE_OR;
            x.Name = API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__Name;
            x.Label = "iOR";
            x.SymbolFile = "block_image2/impulsor.png";
            x.Desc = API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 175;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMP_VERZ;
            x.Name = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__Name;
            x.Label = "iEV";
            // Reuses the icon of the storing on-delay Nr 28 under the label "iEV".
            x.SymbolFile = "block_image/dgs_speicherndeeinschaltverzoegerung.png";
            x.Desc = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 176;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_INACTIVITYRESETCOUNTER;
            x.Name = API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__Name;
            x.Label = "IRC";
            x.SymbolFile = "block_image/inactivityresetcounter.png";
            x.Desc = API_Strings.BF_digitale_grundfunktionen__INACTIVITYRESETCOUNTER__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 177;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ONESHOTLIMITER;
            x.Name = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__Name;
            x.Label = "OSL";
            x.SymbolFile = "block_image2/oneshotlimiter.png";
            x.Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 178;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_PUSHBTN;
            x.Name = API_Strings.BF_digitale_grundfunktionen__PUSHBTN__Name;
            x.Label = "PB";
            x.SymbolFile = "block_image2/pushbtnfunc.png";
            x.Desc = API_Strings.BF_digitale_grundfunktionen__PUSHBTN__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 179;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS_SAVE;
            x.Name = API_Strings.BF_digitale_grundfunktionen__RS_SAVE__Name;
            // The label "RS_s" extends "RS" of Nr 23, and the icon comes from block_image while Nr
            // 23 uses dgs_selbsthalterelais.png.
            x.Label = "RS_s";
            x.SymbolFile = "block_image/rs_save.png";
            x.Desc = API_Strings.BF_digitale_grundfunktionen__RS_SAVE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 180;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            x.BlockGroupName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            x.BlockGroupLabel = "d";
            x.BlockGroupDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_TOGGELN;
            x.Name = API_Strings.BF_digitale_grundfunktionen__TOGGELN__Name;
            x.Label = "TG";
            x.SymbolFile = "block_image/dg_toggel.png";
            x.Desc = API_Strings.BF_digitale_grundfunktionen__TOGGELN__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Integer arithmetic resumes at Nr 181 to 184. The label "AS" goes with FunctionCode
            // ADD_SUB, and the icon name inc.png is unrelated to either.
            var x = new BlockDescription();
            x.Nr = 181;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = API_Strings.BFGroup__ganzzahl_arithmetik__Name;
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = API_Strings.BFGroup__ganzzahl_arithmetik__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADD_SUB;
            x.Name = API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__Name;
            x.Label = "AS";
            x.SymbolFile = "block_image2/inc.png";
            x.Desc = API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 182;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = API_Strings.BFGroup__ganzzahl_arithmetik__Name;
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = API_Strings.BFGroup__ganzzahl_arithmetik__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_AUFSUMMIEREN;
            x.Name = API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__Name;
            // "sum" is the label here and again at Nr 185 for the float version, with icons
            // function_int_sum.png and function_float_sum.png.
            x.Label = "sum";
            x.SymbolFile = "block_image/function_int_sum.png";
            x.Desc = API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 183;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = API_Strings.BFGroup__ganzzahl_arithmetik__Name;
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = API_Strings.BFGroup__ganzzahl_arithmetik__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_INTEGER_FREEZE;
            x.Name = API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__Name;
            x.Label = "ifr";
            x.SymbolFile = "block_image/integerfreeze.png";
            x.Desc = API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 184;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            x.BlockGroupName = API_Strings.BFGroup__ganzzahl_arithmetik__Name;
            x.BlockGroupLabel = "N";
            x.BlockGroupDesc = API_Strings.BFGroup__ganzzahl_arithmetik__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MESSUNG;
            x.Name = API_Strings.BF_ganzzahl_arithmetik__MESSUNG__Name;
            x.Label = "meas";
            x.SymbolFile = "block_image2/function_int_meas.png";
            x.Desc = API_Strings.BF_ganzzahl_arithmetik__MESSUNG__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Float arithmetic resumes at Nr 185 and 186. Nr 186 uses the label "rnd", which Nr
            // 203 in the colour group uses as well.
            var x = new BlockDescription();
            x.Nr = 185;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = API_Strings.BFGroup__fliesskommazahl_arithmetik__Name;
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = API_Strings.BFGroup__fliesskommazahl_arithmetik__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_AUFSUMMIEREN;
            x.Name = API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Name;
            x.Label = "sum";
            x.SymbolFile = "block_image/function_float_sum.png";
            x.Desc = API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 186;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            x.BlockGroupName = API_Strings.BFGroup__fliesskommazahl_arithmetik__Name;
            x.BlockGroupLabel = "R";
            x.BlockGroupDesc = API_Strings.BFGroup__fliesskommazahl_arithmetik__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ZUFALLSZAHL;
            x.Name = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Name;
            x.Label = "rnd";
            x.SymbolFile = "block_image/pngegg.png";
            x.Desc = API_Strings.BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Time functions resume at Nr 187 to 195, all with IsReal false. The calendar timers
            // use labels "DayT", "MonthT", "WeekT" and "YearT", but alphabetical order places them
            // apart: DAILY, MONTHLY, ..., WEEKLY, YEARLYTIMER.
            var x = new BlockDescription();
            x.Nr = 187;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_DAILY_TIMER;
            x.Name = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__Name;
            x.Label = "DayT";
            x.SymbolFile = "block_image/dailytimer.png";
            x.Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 188;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_MONTHLY_TIMER;
            x.Name = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__Name;
            x.Label = "MonthT";
            x.SymbolFile = "block_image/monthlytimer.png";
            x.Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 189;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_RANDOM_PULSE;
            x.Name = API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__Name;
            x.Label = "RandP";
            x.SymbolFile = "block_image/randpuls.png";
            x.Desc = API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 190;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SUN_CLOCK;
            x.Name = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__Name;
            x.Label = "Sun";
            x.SymbolFile = "block_image/astrotime.png";
            x.Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 191;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYSTEM;
            x.Name = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__Name;
            x.Label = "Sys";
            x.SymbolFile = "block_image2/systemtimer.png";
            x.Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 192;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER_INFO;
            x.Name = API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__Name;
            x.Label = "TI";
            x.SymbolFile = "block_image/timerinfo.png";
            x.Desc = API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 193;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UTC_TIME;
            x.Name = API_Strings.BF_zeit_takt_und_alarm__UTC_TIME__Name;
            x.Label = "utc";
            // The UTC entry reuses uhr.png from Nr 60 and Nr 68 under the label "utc".
            x.SymbolFile = "block_image2/uhr.png";
            x.Desc = API_Strings.BF_zeit_takt_und_alarm__UTC_TIME__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 194;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_WEEKLY_TIMER;
            x.Name = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__Name;
            x.Label = "WeekT";
            x.SymbolFile = "block_image/weeklytimer.png";
            x.Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 195;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            x.BlockGroupName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            x.BlockGroupLabel = "t";
            x.BlockGroupDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_YEARLYTIMER;
            x.Name = API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__Name;
            x.Label = "YearT";
            x.SymbolFile = "block_image/yearlytimer.png";
            x.Desc = API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // State machine entries resume at Nr 196 to 198. Their labels carry a G for global
            // ("IsGSM", "SetGS"), and Nr 198 reuses statevar.png from Nr 93 under the label
            // "sZVar".
            var x = new BlockDescription();
            x.Nr = 196;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = API_Strings.BFGroup__zustandsautomat__Name;
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = API_Strings.BFGroup__zustandsautomat__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES;
            x.Name = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__Name;
            x.Label = "IsGSM";
            x.SymbolFile = "block_image/isgsmstate.png";
            x.Desc = API_Strings.BF_zustandsautomat__IS_GLOBAL_STATES__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 197;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = API_Strings.BFGroup__zustandsautomat__Name;
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = API_Strings.BFGroup__zustandsautomat__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_GLOBAL_STATE;
            x.Name = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__Name;
            x.Label = "SetGS";
            x.SymbolFile = "block_image/setgsmstate.png";
            x.Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 198;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            x.BlockGroupName = API_Strings.BFGroup__zustandsautomat__Name;
            x.BlockGroupLabel = "St";
            x.BlockGroupDesc = API_Strings.BFGroup__zustandsautomat__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE_S;
            x.Name = API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__Name;
            x.Label = "sZVar";
            x.SymbolFile = "block_image2/statevar.png";
            x.Desc = API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens the colour group, Nr 199 to 203, which exists only in this resource-backed
            // run. The icon an_rgb.png is shared by Nr 199, 200, 210 and 211 across two groups.
            var x = new BlockDescription();
            x.Nr = 199;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;
            x.BlockGroupName = API_Strings.BFGroup__farben__Name;
            x.BlockGroupLabel = "col";
            x.BlockGroupDesc = API_Strings.BFGroup__farben__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_FADER;
            x.Name = API_Strings.BF_farben__COLOR_FADER__Name;
            x.Label = "fad";
            x.SymbolFile = "block_image2/an_rgb.png";
            x.Desc = API_Strings.BF_farben__COLOR_FADER__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 200;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;
            x.BlockGroupName = API_Strings.BFGroup__farben__Name;
            x.BlockGroupLabel = "col";
            x.BlockGroupDesc = API_Strings.BFGroup__farben__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_GRADIENT;
            x.Name = API_Strings.BF_farben__COLOR_GRADIENT__Name;
            x.Label = "grad";
            x.SymbolFile = "block_image2/an_rgb.png";
            x.Desc = API_Strings.BF_farben__COLOR_GRADIENT__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 201;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;
            x.BlockGroupName = API_Strings.BFGroup__farben__Name;
            x.BlockGroupLabel = "col";
            x.BlockGroupDesc = API_Strings.BFGroup__farben__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_RGBW_FARBE;
            x.Name = API_Strings.BF_farben__RGBW_FARBE__Name;
            // RGBW_FARBE precedes RGB_CONVERTER because 'W' sorts before '_' in ordinal order. The
            // alphabetical placement in this run follows character codes, not a visual reading.
            x.Label = "rgbw";
            x.SymbolFile = "block_image/rgbw.png";
            x.Desc = API_Strings.BF_farben__RGBW_FARBE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 202;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;
            x.BlockGroupName = API_Strings.BFGroup__farben__Name;
            x.BlockGroupLabel = "col";
            x.BlockGroupDesc = API_Strings.BFGroup__farben__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_RGB_CONVERTER;
            x.Name = API_Strings.BF_farben__RGB_CONVERTER__Name;
            x.Label = "rgb conv";
            x.SymbolFile = "block_image/rgb_bgr.png";
            x.Desc = API_Strings.BF_farben__RGB_CONVERTER__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 203;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;
            x.BlockGroupName = API_Strings.BFGroup__farben__Name;
            x.BlockGroupLabel = "col";
            x.BlockGroupDesc = API_Strings.BFGroup__farben__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_ZUFALLSFARBE;
            x.Name = API_Strings.BF_farben__ZUFALLSFARBE__Name;
            x.Label = "rnd";
            x.SymbolFile = "block_image/rand_color.png";
            x.Desc = API_Strings.BF_farben__ZUFALLSFARBE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens the automation group, Nr 204 and 205, which appears only here and only with
            // IsReal false.
            var x = new BlockDescription();
            x.Nr = 204;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_AUTOMATISIERUNG;
            x.BlockGroupName = API_Strings.BFGroup__automatisierung__Name;
            x.BlockGroupLabel = "auto";
            x.BlockGroupDesc = API_Strings.BFGroup__automatisierung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_ANTRIEB_MIT_ENDLAGEN;
            x.Name = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Name;
            x.Label = "antr";
            x.SymbolFile = "block_image2/motor1.png";
            x.Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 205;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_AUTOMATISIERUNG;
            x.BlockGroupName = API_Strings.BFGroup__automatisierung__Name;
            x.BlockGroupLabel = "auto";
            x.BlockGroupDesc = API_Strings.BFGroup__automatisierung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_VERBRAUCHS_SCHWELLEN;
            x.Name = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__Name;
            x.Label = "contr";
            x.SymbolFile = "block_image/verbrauchtrigger.png";
            x.Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Analog value processing resumes at Nr 206 to 216. The label "dt" of Nr 207 is the
            // same tag the DateTime marker Nr 9 uses.
            var x = new BlockDescription();
            x.Nr = 206;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_CHANGE_DETECTION;
            x.Name = API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__Name;
            x.Label = "cd";
            x.SymbolFile = "block_image2/an_anstieg.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 207;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME;
            x.Name = API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__Name;
            x.Label = "dt";
            x.SymbolFile = "block_image2/an_minmaxintime.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__MINMAXINTIME__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 208;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME2;
            x.Name = API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__Name;
            // MINMAXINTIME2 shares an_minmaxintime.png with Nr 207 and is told apart by
            // FunctionCode and the label "dt_ext".
            x.Label = "dt_ext";
            x.SymbolFile = "block_image2/an_minmaxintime.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 209;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_REDUNDANZ_3_;
            x.Name = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___Name;
            x.Label = "red3";
            x.SymbolFile = "block_image2/redund.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__REDUNDANZ_3___Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 210;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_CODE;
            x.Name = API_Strings.BF_analogwertverarbeitung__RGB_CODE__Name;
            x.Label = "rgb";
            x.SymbolFile = "block_image2/an_rgb.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__RGB_CODE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 211;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_INDICATOR;
            x.Name = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__Name;
            x.Label = "rgb_ext";
            x.SymbolFile = "block_image2/an_rgb.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 212;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_ARRAY;
            x.Name = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__Name;
            x.Label = "sen_ar";
            x.SymbolFile = "block_image2/an_array.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_ARRAY__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // SENSOR_BASELINE appears twice: here under ANALOGWERTVERARBEITUNG and at Nr 217 under
            // MESSWERTVERARBEITUNG. Both use the label "base" and the icon an_baseline.png, and
            // only BlockCode, FunctionCode and the resource properties differ.
            var x = new BlockDescription();
            x.Nr = 213;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_BASELINE;
            x.Name = API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__Name;
            x.Label = "base";
            x.SymbolFile = "block_image2/an_baseline.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__SENSOR_BASELINE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 214;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SWAP_CHANNELS;
            x.Name = API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__Name;
            x.Label = "sc";
            // Reuses paramoption.png, the icon of the placeholder entry Nr 31.
            x.SymbolFile = "block_image/paramoption.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__SWAP_CHANNELS__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 215;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TC_CONVERT;
            x.Name = API_Strings.BF_analogwertverarbeitung__TC_CONVERT__Name;
            x.Label = "tc_conv";
            // TC_CONVERT uses thermoelement.png like Nr 162 and 163, while the similar entry Nr
            // 218 uses tc_convert.png from block_image.
            x.SymbolFile = "block_image/thermoelement.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__TC_CONVERT__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 216;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            x.BlockGroupLabel = "av";
            x.BlockGroupDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_VALUE_CHANGE;
            x.Name = API_Strings.BF_analogwertverarbeitung__VALUE_CHANGE__Name;
            x.Label = "vc";
            x.SymbolFile = "block_image/valuechange.png";
            x.Desc = API_Strings.BF_analogwertverarbeitung__VALUE_CHANGE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens the measured-value processing group, Nr 217 and 218, present only in this run.
            var x = new BlockDescription();
            x.Nr = 217;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MESSWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__messwertverarbeitung__Name;
            x.BlockGroupLabel = "MW";
            x.BlockGroupDesc = API_Strings.BFGroup__messwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_SENSOR_BASELINE;
            x.Name = API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__Name;
            x.Label = "base";
            x.SymbolFile = "block_image2/an_baseline.png";
            x.Desc = API_Strings.BF_messwertverarbeitung__SENSOR_BASELINE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 218;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MESSWERTVERARBEITUNG;
            x.BlockGroupName = API_Strings.BFGroup__messwertverarbeitung__Name;
            x.BlockGroupLabel = "MW";
            x.BlockGroupDesc = API_Strings.BFGroup__messwertverarbeitung__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_THERMOELEMENT;
            x.Name = API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Name;
            // The label "Thermoelement" is a whole word, far longer than the short tags most
            // entries use. Any fixed-width display of labels has to allow for it.
            x.Label = "Thermoelement";
            x.SymbolFile = "block_image/tc_convert.png";
            x.Desc = API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Logging and communication resume at Nr 219 to 228. The resource property names copy
            // the same LOGGGEN spelling and double underscore as the BlockCode member, for example
            // BFGroup__logggen_und_kommunikation___Name.
            var x = new BlockDescription();
            x.Nr = 219;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_GETBLOCKDATA;
            x.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Name;
            x.Label = "CAN GD";
            x.SymbolFile = "block_image2/can_getdata.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 220;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE;
            // The FunctionCode member CANBUS_RECIVE and its property names keep this exact
            // spelling, and any reference to them has to match it.
            x.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__Name;
            x.Label = "CANR";
            x.SymbolFile = "block_image2/il_canbus_receive.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 221;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE_COMMAND;
            x.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Name;
            x.Label = "CAN RC";
            x.SymbolFile = "block_image/can_recive_command.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 222;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND;
            x.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__Name;
            x.Label = "CANS";
            x.SymbolFile = "block_image2/il_canbus_send.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 223;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND_COMMAND;
            x.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Name;
            x.Label = "CAN SC";
            x.SymbolFile = "block_image/can_send_command.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 224;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CL_CLIENT;
            x.Name = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Name;
            x.Label = "CL NetC";
            x.SymbolFile = "block_image2/cl-client.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 225;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__EVENT_LOGGER;
            x.Name = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Name;
            x.Label = "evLog";
            // The event logger's icon flashlog.png comes from block_image2; its label "evLog"
            // follows the "Log" pattern of Nr 118 to 121.
            x.SymbolFile = "block_image2/flashlog.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 226;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_DATA;
            x.Name = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__Name;
            x.Label = "rem data";
            x.SymbolFile = "block_image2/remotedata.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 227;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_NET_CONTROL;
            x.Name = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Name;
            x.Label = "rem net";
            x.SymbolFile = "block_image2/remotecontrol.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // The last communication entry, Nr 228, with the label "what". Its texts, like the
            // rest of this run, come only from API_Strings.
            var x = new BlockDescription();
            x.Nr = 228;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            x.BlockGroupName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            x.BlockGroupLabel = "dat";
            x.BlockGroupDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__WHATSAPP;
            x.Name = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__Name;
            x.Label = "what";
            x.SymbolFile = "block_image2/whatsapp.png";
            x.Desc = API_Strings.BF_logggen_und_kommunikation___WHATSAPP__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens the display group, Nr 229 to 248. With 20 entries it is the longest single run
            // of one group in the catalog.
            var x = new BlockDescription();
            x.Nr = 229;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_ARC_DIAGRAMM;
            x.Name = API_Strings.BF_display__ARC_DIAGRAMM__Name;
            x.Label = "arc";
            x.SymbolFile = "block_image2/display_arcchart.png";
            x.Desc = API_Strings.BF_display__ARC_DIAGRAMM__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 230;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_BUBBLE_LEVEL;
            x.Name = API_Strings.BF_display__BUBBLE_LEVEL__Name;
            x.Label = "bl";
            x.SymbolFile = "block_image2/bubble_level.png";
            x.Desc = API_Strings.BF_display__BUBBLE_LEVEL__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 231;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL;
            x.Name = API_Strings.BF_display__CONTROL__Name;
            x.Label = "cont";
            x.SymbolFile = "block_image2/display_control.png";
            x.Desc = API_Strings.BF_display__CONTROL__Desc;
            // Nr 231 is the only display entry with IsReal true; all nineteen others set it false.
            x.IsReal = true;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 232;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL_USER_LOGIN;
            x.Name = API_Strings.BF_display__CONTROL_USER_LOGIN__Name;
            x.Label = "login";
            x.SymbolFile = "block_image/display_login.png";
            x.Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 233;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DB_SETTINGS;
            x.Name = API_Strings.BF_display__DB_SETTINGS__Name;
            x.Label = "DB set";
            // DB_SETTINGS reuses display_default2.png, the icon of DEFAULT2 at Nr 236.
            x.SymbolFile = "block_image2/display_default2.png";
            x.Desc = API_Strings.BF_display__DB_SETTINGS__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 234;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEBUG_LOG;
            x.Name = API_Strings.BF_display__DEBUG_LOG__Name;
            x.Label = "log";
            x.SymbolFile = "block_image/display_log.png";
            x.Desc = API_Strings.BF_display__DEBUG_LOG__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 235;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT;
            x.Name = API_Strings.BF_display__DEFAULT__Name;
            // DEFAULT and DEFAULT2, Nr 235 and 236, share the label "def" and differ in
            // FunctionCode and icon file.
            x.Label = "def";
            x.SymbolFile = "block_image2/display_default.png";
            x.Desc = API_Strings.BF_display__DEFAULT__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 236;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT2;
            x.Name = API_Strings.BF_display__DEFAULT2__Name;
            x.Label = "def";
            x.SymbolFile = "block_image2/display_default2.png";
            x.Desc = API_Strings.BF_display__DEFAULT2__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 237;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DESIGNER_PAGE;
            x.Name = API_Strings.BF_display__DESIGNER_PAGE__Name;
            x.Label = "design";
            x.SymbolFile = "block_image/display_design.png";
            x.Desc = API_Strings.BF_display__DESIGNER_PAGE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 238;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DIAGRAMM;
            x.Name = API_Strings.BF_display__DIAGRAMM__Name;
            x.Label = "diag";
            x.SymbolFile = "block_image2/display_diag.png";
            x.Desc = API_Strings.BF_display__DIAGRAMM__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 239;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_HEATMAP;
            x.Name = API_Strings.BF_display__HEATMAP__Name;
            x.Label = "hm";
            x.SymbolFile = "block_image/heatmap.png";
            x.Desc = API_Strings.BF_display__HEATMAP__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 240;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_IR_IMAGE;
            x.Name = API_Strings.BF_display__IR_IMAGE__Name;
            x.Label = "ir";
            x.SymbolFile = "block_image2/display_irimage.png";
            x.Desc = API_Strings.BF_display__IR_IMAGE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 241;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_LIST;
            x.Name = API_Strings.BF_display__LIST__Name;
            x.Label = "list";
            // LIST and SELECTED_LIST_, Nr 241 and 243, share display_tabelle.png. The second
            // member name carries a trailing underscore, and its resource property names follow
            // that with a triple underscore before Name and Desc.
            x.SymbolFile = "block_image2/display_tabelle.png";
            x.Desc = API_Strings.BF_display__LIST__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 242;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_MESSAGE;
            x.Name = API_Strings.BF_display__MESSAGE__Name;
            x.Label = "msg";
            x.SymbolFile = "block_image/display_msg.png";
            x.Desc = API_Strings.BF_display__MESSAGE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 243;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SELECTED_LIST_;
            x.Name = API_Strings.BF_display__SELECTED_LIST___Name;
            x.Label = "sel list";
            x.SymbolFile = "block_image2/display_tabelle.png";
            x.Desc = API_Strings.BF_display__SELECTED_LIST___Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 244;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS;
            x.Name = API_Strings.BF_display__SETTINGS__Name;
            x.Label = "set";
            // SETTINGS and SETTINGS_SAVE, Nr 244 and 245, share display_setup.png and differ in
            // label, "set" and "set save".
            x.SymbolFile = "block_image2/display_setup.png";
            x.Desc = API_Strings.BF_display__SETTINGS__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 245;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS_SAVE;
            x.Name = API_Strings.BF_display__SETTINGS_SAVE__Name;
            x.Label = "set save";
            x.SymbolFile = "block_image2/display_setup.png";
            x.Desc = API_Strings.BF_display__SETTINGS_SAVE__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 246;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_START;
            x.Name = API_Strings.BF_display__START__Name;
            x.Label = "sta";
            x.SymbolFile = "block_image2/display_start.png";
            x.Desc = API_Strings.BF_display__START__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 247;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SYSTEM_INFO;
            x.Name = API_Strings.BF_display__SYSTEM_INFO__Name;
            x.Label = "info";
            x.SymbolFile = "block_image/display_info.png";
            x.Desc = API_Strings.BF_display__SYSTEM_INFO__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 248;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            x.BlockGroupName = API_Strings.BFGroup__display__Name;
            x.BlockGroupLabel = "disp";
            x.BlockGroupDesc = API_Strings.BFGroup__display__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_UNI;
            x.Name = API_Strings.BF_display__UNI__Name;
            x.Label = "uni";
            x.SymbolFile = "block_image/display_uni.png";
            x.Desc = API_Strings.BF_display__UNI__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Opens the system group, Nr 249 to 253, the last standard entries. Nr 250 reuses
            // il_mem.png from the memory logger Nr 121.
            var x = new BlockDescription();
            x.Nr = 249;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;
            x.BlockGroupName = API_Strings.BFGroup__system__Name;
            x.BlockGroupLabel = "Sys";
            x.BlockGroupDesc = API_Strings.BFGroup__system__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_DELAYN_CYCLES;
            x.Name = API_Strings.BF_system__DELAYN_CYCLES__Name;
            x.Label = "DCy";
            x.SymbolFile = "block_image/delayn_cycles.png";
            x.Desc = API_Strings.BF_system__DELAYN_CYCLES__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 250;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;
            x.BlockGroupName = API_Strings.BFGroup__system__Name;
            x.BlockGroupLabel = "Sys";
            x.BlockGroupDesc = API_Strings.BFGroup__system__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_SAVEBLOCK;
            x.Name = API_Strings.BF_system__SAVEBLOCK__Name;
            x.Label = "Save";
            x.SymbolFile = "block_image2/il_mem.png";
            x.Desc = API_Strings.BF_system__SAVEBLOCK__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            var x = new BlockDescription();
            x.Nr = 251;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;
            x.BlockGroupName = API_Strings.BFGroup__system__Name;
            x.BlockGroupLabel = "Sys";
            x.BlockGroupDesc = API_Strings.BFGroup__system__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_STREAM_DATA_LIST;
            x.Name = API_Strings.BF_system__STREAM_DATA_LIST__Name;
            x.Label = "SDL";
            x.SymbolFile = "block_image/stream_data.png";
            x.Desc = API_Strings.BF_system__STREAM_DATA_LIST__Desc;
            x.IsReal = false;
            this.Add(x);
            }

            {
            // Nr 252 and 253 share the label "Wifi" and the icon wifi.png, both have IsReal true,
            // and only FunctionCode (WIFI versus WIFI_DIAGNOSE) separates them.
            var x = new BlockDescription();
            x.Nr = 252;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;
            x.BlockGroupName = API_Strings.BFGroup__system__Name;
            x.BlockGroupLabel = "Sys";
            x.BlockGroupDesc = API_Strings.BFGroup__system__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI;
            x.Name = API_Strings.BF_system__WIFI__Name;
            x.Label = "Wifi";
            x.SymbolFile = "block_image2/wifi.png";
            x.Desc = API_Strings.BF_system__WIFI__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // Last standard entry, Nr 253 at index 252. An entry appended after this one with the
            // next Nr, 254, would keep index equal to Nr minus one only if it were inserted before
            // the Nr 1000 variants.
            var x = new BlockDescription();
            x.Nr = 253;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;
            x.BlockGroupName = API_Strings.BFGroup__system__Name;
            x.BlockGroupLabel = "Sys";
            x.BlockGroupDesc = API_Strings.BFGroup__system__Desc;
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI_DIAGNOSE;
            x.Name = API_Strings.BF_system__WIFI_DIAGNOSE__Name;
            x.Label = "Wifi";
            x.SymbolFile = "block_image2/wifi.png";
            x.Desc = API_Strings.BF_system__WIFI_DIAGNOSE__Desc;
            x.IsReal = true;
            this.Add(x);
            }

            {
            // The variants start here. Nr jumps from 253 to 1000 while the list index continues at
            // 253, so for these six entries index and Nr no longer differ by one. Nr 1000 is at
            // index 253 and Nr 1005 at index 258.
            var x = new BlockDescription();
            x.Nr = 1000;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            // The variants use the short group text "Gruppe der Merker" under the same BlockCode
            // as Nr 6 to 16. Reading the group text from different entries of one group can
            // therefore give different strings.
            x.BlockGroupDesc = "Gruppe der Merker";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE;
            x.Name = "Bitfeld WerteListe";
            x.Label = "binWL";
            x.SymbolFile = "block_image2/bitlist.png";
            x.Desc = "Liste von 16 bitcodierten Ganzzahl-Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            // ExtCode is assigned only in these six entries: 1 for the bitfield lists (Nr 1000,
            // 1002, 1004) and 2 for the switching-time lists (Nr 1001, 1003, 1005). Combined with
            // the shared FunctionCode, it separates them from Nr 12, 14 and 16, which never set
            // ExtCode.
            x.ExtCode = 1;
            this.Add(x);
            }

            {
            // Switching-time variant of the single list Nr 12: the same FunctionCode WERTELISTE,
            // with ExtCode 2. Per the text it holds 16 switching times, comparable to the DateTime
            // marker Nr 9.
            var x = new BlockDescription();
            x.Nr = 1001;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Gruppe der Merker";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE;
            x.Name = "Schaltzeiten WerteListe";
            x.Label = "dtWL";
            x.SymbolFile = "block_image2/dtlist.png";
            x.Desc = "Liste von 16 Schaltzeiten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            x.ExtCode = 2;
            this.Add(x);
            }

            {
            // Bitfield variant of the 2 x 8 list Nr 14, sharing WERTELISTE_2 and set apart by
            // ExtCode 1. The text says 2 x 8 Ganzzahl-Werte, 16 values in all.
            var x = new BlockDescription();
            x.Nr = 1002;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Gruppe der Merker";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_2;
            x.Name = "Bitfeld WerteListe 2";
            x.Label = "bWL2";
            x.SymbolFile = "block_image2/mer_bit_list2.png";
            x.Desc = "Liste von 2 x 8 Ganzzahl-Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            x.ExtCode = 1;
            this.Add(x);
            }

            {
            // Switching-time variant of Nr 14, ExtCode 2, with 2 x 8 = 16 switching times per the
            // text.
            var x = new BlockDescription();
            x.Nr = 1003;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Gruppe der Merker";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_2;
            x.Name = "Schaltzeiten WerteListe 2";
            x.Label = "dtWL2";
            x.SymbolFile = "block_image2/mer_dt_lst2.png";
            x.Desc = "Liste von 2 x 8 Schaltzeiten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            x.ExtCode = 2;
            this.Add(x);
            }

            {
            // Bitfield variant of the 3 x 5 list Nr 16, sharing WERTELISTE_3 and set apart by
            // ExtCode 1. Per the text it holds 3 x 5 = 15 bitfield values.
            var x = new BlockDescription();
            x.Nr = 1004;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Gruppe der Merker";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_3;
            x.Name = "Bitfeld WerteListe 3";
            x.Label = "nWL3";
            x.SymbolFile = "block_image2/mer_bit_list_3.png";
            x.Desc = "Liste von 3 x 5 Bitfeld-Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            x.ExtCode = 1;
            this.Add(x);
            }

            {
            // Last variant: the switching-time form of Nr 16, with ExtCode 2 and 15 switching
            // times per the text.
            var x = new BlockDescription();
            x.Nr = 1005;
            x.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            x.BlockGroupName = "Merker und Datenlisten";
            x.BlockGroupLabel = "M";
            x.BlockGroupDesc = "Gruppe der Merker";
            x.BlockGroupSymbolFile = "";
            x.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_3;
            x.Name = "Schaltzeiten WerteListe 3";
            x.Label = "nWL3";
            x.SymbolFile = "block_image2/mer_dt_list_3.png";
            x.Desc = "Liste von 3 x 5 Schaltzeiten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden.";
            x.IsReal = false;
            x.ExtCode = 2;
            // Final Add, after which the catalog holds 259 entries: 253 standard entries and 6
            // variants. Nothing runs after it, so any change to the catalog after construction has
            // to be made by the caller.
            this.Add(x);
            }


        }
    }
}
