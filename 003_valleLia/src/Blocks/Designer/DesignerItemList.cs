/*
 * Holds the device's designer blocks as an observable collection of SwitchBlock, one slot per
 * configured block, with each block's id equal to its position. The device keeps these blocks as
 * one flat byte array of 20 bytes per block. ReadDesignerBlockData fetches that array and Init
 * splits it into blocks through the factory. GetAllBlocksData joins the blocks back into one
 * array, and WriteDesignerBlockData sends it in chunks no larger than the connection allows. The
 * four filtered lists are built anew on each read, and every change to the blocks raises
 * PropertyChanged for them so that bindings read them again. DesignerItemsDataBlockCatalog
 * supplies the fixed set of control types offered for insertion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.Config;
using valleLia.umsrSystem;

namespace valleLia.Blocks.Designer
{
    public class DesignerItemList : System.Collections.ObjectModel.ObservableCollection< SwitchBlock >
    {
        public event Action BlocklistChangeEvent;
        /// <summary>
        /// Calls the subscribers only when at least one is attached, because invoking a null
        /// delegate would throw.
        /// </summary>
        private void OnBlocklistChangeEvent()
        {
            if (BlocklistChangeEvent != null)
            {
                BlocklistChangeEvent();
            }
        }

        /// <summary>
        /// Number of block slots, taken from the device config. ReadDesignerBlockData and
        /// GetAllBlocksData reload it, and Init loops over it.
        /// </summary>
        private int BlockCnt;
        private umsrDevice Device { get; set; }

        /// <summary>
        /// Bytes per block in the device's binary designer config. Block n starts at byte n * 20,
        /// so block 3 starts at byte 60.
        /// </summary>
        private int CONFIGSIZE = 20;


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dev"></param>
        public DesignerItemList( umsrDevice dev )
        {
            Device = dev;
            // This is only a snapshot of the count. Reading and writing load it from the config
            // again.
            BlockCnt = Device.config.Config_Designer_Block_Cnt;
        }


        /// <summary>
        /// Lesen der Designer-Blocks-Parameter
        /// </summary>
        public void ReadDesignerBlockData()
        {
            // Reading needs the device's command interface, so without one the method throws
            // instead of returning.
            if ( Device.commands == null )
            {
                throw new Exception( "ReadDesignerBlockData hat kein Interface!" );
            }

            BlockCnt = Device.config.Config_Designer_Block_Cnt;
            // A count of 0, or one above 250, reads nothing and leaves the list as it is. Init
            // counts blocks with a byte, so a count above 255 would keep its loop from ending; the
            // limit of 250 stays below that.
            if ( ( BlockCnt > 250 ) || ( BlockCnt == 0 ) )
                return;
            // The whole config is read from address 0 in one call. For example, 12 blocks need 240
            // bytes.
            byte[] ba = Device.commands.umsr_BlockGetDesignerBlocksConfig( 0, ( uint ) ( BlockCnt * CONFIGSIZE ) );

            Init( ba );

        }

        /// <summary>
        /// auslesen der kompletten Binärdaten
        /// </summary>
        /// <returns></returns>
        public byte[] GetAllBlocksData()
        {
            // The buffer size comes from the configured count, not from the number of items in the
            // list.
            BlockCnt = Device.config.Config_Designer_Block_Cnt;


            // Each block gets a fixed 20-byte slot, so the block at index 2 is copied to offset
            // 40.
            var blk = new byte[CONFIGSIZE * BlockCnt];
            int idx = 0;
            foreach ( var block in this )
            {
                var b = block.GetDesignerBlockBytes();
                Buffer.BlockCopy( b, 0, blk, idx, b.Length );
                // The offset moves on by CONFIGSIZE rather than by b.Length, so every block stays
                // at its fixed slot.
                idx += CONFIGSIZE;
                // Taking a block's bytes also clears its edit flag, so this method has a side
                // effect even when the data is not sent.
                block.IsConfEdit = false;
            }

            return blk;
        }


        /// <summary>
        /// Schreiben aller Blockparameter
        /// </summary>
        public void WriteDesignerBlockData()
        {
            var blk = GetAllBlocksData();
            int addr = 0;
            int cnt = 0;
            var len = blk.Length;

            // This is the largest chunk one command may carry.
            int maxblk = Device.connection.maximal_senddata_size;

            // Example with 240 bytes and a chunk size of 100: the chunks are 100 bytes at address
            // 0, 100 at 100 and 40 at 200. With 200 bytes, two full chunks are sent and len
            // reaches 0. An empty buffer still leads to one call with a count of zero.
            do
            {
                if ( len >= maxblk )
                {
                    cnt = maxblk;
                    len = len - maxblk;

                }
                else
                {
                    cnt = len;
                }

                var tmp = new byte[cnt];
                Buffer.BlockCopy( blk, addr, tmp, 0, cnt );

                // The address is a byte offset within the designer config, the same one
                // GetAllBlocksData used for the slots.
                Device.commands.umsr_BlockSetDesignerBlocksConfig( ( uint ) addr, ( uint ) cnt, tmp );
                addr += cnt;

            } while ( !( ( len == 0 ) || ( cnt != maxblk ) ) );
        }



        /// <summary>
        /// Setzen der Designer-Liste für die Anzahl der Blöcke aus der Config
        /// </summary>
        /// <param name="ba"></param>
        public void Init( byte[] ba )
        {
            // The list is emptied first, so the rebuilt list holds exactly BlockCnt entries.
            this.Clear();
            byte[] config = new byte[CONFIGSIZE];

            int i = 0;

            // The array must hold at least BlockCnt * 20 bytes. Otherwise Buffer.BlockCopy throws
            // an ArgumentException.
            for ( byte cnt = 0; cnt < BlockCnt; cnt++ )
            {
                // The same 20-byte buffer is refilled for each block before it is passed to the
                // factory.
                Buffer.BlockCopy( ba, i, config, 0, CONFIGSIZE );
                i = i + CONFIGSIZE;
                var itm = DocBlock.DesignerSwitchBlockFactory.Create( Device, cnt, config );
                if ( itm != null )
                    itm.IsConfEdit = false;
                // The slot is added even when the factory returns null, so each index still
                // matches its block id.
                this.Add( itm );
            }
            // The names must match the property names exactly, including the spelling
            // "ParammeterList", because bindings look them up by string.
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "SignalList" ) );
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "SwitchList" ) );
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "ParammeterList" ) );
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "MeasureValueList" ) );
        }




        /// <summary>
        /// Löscht alle konfigurierten Designer-Blöcke und initialisiert sie neu
        /// </summary>
        public void ClearConfig()
        {
            // The current number of slots is kept, and every slot is replaced by an empty
            // SwitchBlock with the same id. Nothing is written to the device here.
            int n = Count;
            this.Clear();
            for ( byte i = 0; i < n; i++ )
            {
                this.Add( new SwitchBlock( Device, i ) );
            }
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "SignalList" ) );
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "SwitchList" ) );
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "ParammeterList" ) );
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "MeasureValueList" ) );

        }


        /// <summary>
        /// Empties one slot and writes the empty block to the device. The id must be below Count,
        /// or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void ClearBlock( byte id )
        {
            this[ id ] = new SwitchBlock( Device, id );
            this[ id ].WriteBlockDataAndReinit();
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "SignalList" ) );
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "SwitchList" ) );
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "ParammeterList" ) );
            OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "MeasureValueList" ) );
        }


        /// <summary>
        /// Fügt im Designer einen neuen Block hinzu
        /// </summary>
        /// <param name="sb"></param>
        /// <returns></returns>
        public bool InsertNewItem( SwitchBlock sb )
        {
            // Finde einen freien Designer-Block im Device
            for ( byte i = 0; i < Count; i++ )
            {
                // Slots whose DesignerTyp is None count as free. The first one found is taken, so
                // new blocks fill the lowest free ids.
                if ( this[ i ].DesignerTyp == DesignerItemType.None )
                {
                    sb.Id = i;
                    this[ i ] = sb;
                    // The name is the type's default label followed by the id, so a block placed
                    // in slot 5 ends with "5".
                    sb.MetaInfo.Name = sb.GetDefaultLabelFromSwitchBlockType() + sb.Id.ToString();
                    // Writing the block to the device happens as part of the insertion.
                    sb.WriteBlockDataAndReinit();
                    OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "SignalList" ) );
                    OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "SwitchList" ) );
                    OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "ParammeterList" ) );
                    OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "MeasureValueList" ) );
                    return ( true );
                }
            }
            // When no slot has type None this exception is raised, so the method never returns
            // false.
            throw new Exception( "DesignerItemsList is  full" );
        }

        /// <summary>
        /// Gibt die Liste der SignalBlocks  im Designer zurück
        /// </summary>
        public List< SwitchBlock > SignalList
        {
            // Builds a new list on each read, so adding to or removing from the returned list does
            // not change the collection.
            get { return this.Where( b => b.DesignerTyp == DesignerItemType.Signal ).ToList(); }
        }


        /// <summary>
        /// Gibt die Liste der SwitchBlocks im Designer zurück
        /// </summary>
        public List< SwitchBlock > SwitchList
        {
            // Pushbuttons and switches are both shown as switches.
            get { return this.Where( b => ( b.DesignerTyp == DesignerItemType.Pushbutton ) || ( b.DesignerTyp == DesignerItemType.Switch ) ).ToList(); }
        }


        /// <summary>
        /// Gibt die Liste der ParameterBlocks im Designer zurück
        /// </summary>
        public List< SwitchBlock > ParammeterList
        {
            get
            {
                // Collects the input types, that is, every type that sets a value on a block
                // input.
                return
                    this.Where( b =>
                        ( b.DesignerTyp == DesignerItemType.InDTValue ) ||
                        ( b.DesignerTyp == DesignerItemType.InConst ) ||
                        ( b.DesignerTyp == DesignerItemType.InIntValue ) ||
                        ( b.DesignerTyp == DesignerItemType.InNumValue ) ||
                        ( b.DesignerTyp == DesignerItemType.InBitIntValue ) ||
                        ( b.DesignerTyp == DesignerItemType.InNumSliderValue ) ).ToList();
            }
        }


        /// <summary>
        /// Gibt die Liste der MeasureValueBlocks im Designer zurück
        /// </summary>
        public List< SwitchBlock > MeasureValueList
        {
            get
            {
                // Collects the output types, that is, every type that shows a value from a block
                // output.
                return
                    this.Where( b =>
                        ( b.DesignerTyp == DesignerItemType.OutIntValue ) ||
                        ( b.DesignerTyp == DesignerItemType.OutPercentValue ) ||
                        ( b.DesignerTyp == DesignerItemType.OutBarIndicator ) ||
                        ( b.DesignerTyp == DesignerItemType.OutDiagram ) ||
                        ( b.DesignerTyp == DesignerItemType.OutNumValue ) ||
                        ( b.DesignerTyp == DesignerItemType.OutBitIntValue ) ).ToList();
            }
        }



        public void SwapBlockPosition( byte id1, byte id2 )
        {

        }


        public void UpdateMerkerValues()
        {

        }
    }

    /// <summary>
    /// Scourceobjekt für das Einfügen von neuen Designerblöcken
    /// </summary>
    public class DesignerItemsDataBlockCatalog : List< DesignerItemDescription >
    {
        /// <summary>
        /// The order of the Add calls sets the order in which the control types are offered.
        /// OutBarIndicator and OutDiagram share the name "Get" and the label "I", so only their
        /// type, symbol and description tell them apart.
        /// </summary>
        public DesignerItemsDataBlockCatalog()
        {
            Add( new DesignerItemDescription() { Type = DesignerItemType.Pushbutton, Name = "Taster", Label = "T", SymbolFile = "designer_image/pushbtn1.png", Desc = "Einmal klicken gibt auf den angeschlossenen Eingang \nein 100 ms Ein-Signal." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.Switch, Name = "Schalter", Label = "T", SymbolFile = "designer_image/switchbtn1.png", Desc = "Schalter zum Setzen digitaler Eingänge." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.InIntValue, Name = "I-Set", Label = "II", SymbolFile = "designer_image/input2.png", Desc = "Zum Setzen eines Ganzzahlwerts als Vorgabe eines numerischen Werts eines Block-Eingangs." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.InNumValue, Name = "F-Set", Label = "IF", SymbolFile = "designer_image/input.png", Desc = "Zum Setzen eines Fließkommawerts als Vorgabe eines numerischen Werts eines Block-Eingangs." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.InDTValue, Name = "DT-Set", Label = "IDT", SymbolFile = "designer_image/DateTime.png", Desc = "Zum Setzen eines Datum/Zeit-Werts als Vorgabe eines DT Werts eines Block-Eingangs." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.InConst, Name = "Const", Label = "C", SymbolFile = "designer_image/Constante.png", Desc = "Zum Setzen einer Konstanten als Vorgabe eines Werts eines Block-Eingangs." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.InNumSliderValue, Name = "Slider", Label = "ISl", SymbolFile = "designer_image/slider.png", Desc = "Eingabe eines numerischen Werts mittels Schieberegler." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.InBitIntValue, Name = "Bit-Set", Label = "IBit", SymbolFile = "designer_image/SetBits.png", Desc = "Eingabe einer 32-Bit Ganzzahl als Bitfeld." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.Signal, Name = "Signal", Label = "Sig", SymbolFile = "designer_image/signal1.png", Desc = "Zeigt den Zustand eines digitalen Ausgangs, eines Blocks im Designer an." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.OutIntValue, Name = "I-Get", Label = "OI", SymbolFile = "designer_image/indicator2.png", Desc = "Ausgabe eines numerischen Ausgangswerts als Ganzzahl (formatiert mit Einheit)." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.OutNumValue, Name = "F-Get", Label = "OF", SymbolFile = "designer_image/indicator1.png", Desc = "Ausgabe eines numerischen Ausgangswerts als Fließkommazahl (formatiert mit Einheit). " } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.OutBitIntValue, Name = "Bit-Get", Label = "OBit", SymbolFile = "designer_image/GetBits.png", Desc = "Ausgabe einer 32-Bit Ganzzahl als Bitfeld." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.OutPercentValue, Name = "%-Get", Label = "%", SymbolFile = "designer_image/getpecent.png", Desc = "Ausgabe eines numerischen Ausgangswerts von 0 .. 100 als Balken." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.OutBarIndicator, Name = "Get", Label = "I", SymbolFile = "designer_image/barindicator.png", Desc = "Ausgabe eines numerischen Ausgangswerts von in einem horizontalen Balken-Indikator." } );
            Add( new DesignerItemDescription() { Type = DesignerItemType.OutDiagram, Name = "Get", Label = "I", SymbolFile = "designer_image/linechart.png", Desc = "Ausgabe eines numerischen Ausgangswerts als Diagramm für 10 min." } );
        }
    }


}
