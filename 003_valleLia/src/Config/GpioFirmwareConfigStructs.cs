namespace valleLia.Config
{
    ///<summary>
    ///Welche dynamische Standardpin-Funktion ursprünglich verwendet wurde.
    ///</summary>
    public enum GpioFirmwareState : byte
	{
		/// <summary>
		/// Stored as a byte; values 6..14 are board-bound pins, below that generic functions.
		/// </summary>
		NotAvailable = 0,
		Free = 1,
		Boot = 2,
		DebugTx = 3,
		DebugRx = 4,
		SystemMemory = 5,

		Board = 6,
		BoardDisplay = 7,
		BoardTouch = 8,
		BoardQuarz = 9,
		BoardEsp32C6 = 10,
		BoardEs8311 = 11,
		BoardEthPhy = 12,
		BoardSd = 13,
		BoardNs4150B = 14,

		// Namen, unter denen GpioTools die Zustände liest
		Unavailable = NotAvailable,
		Usable = Free,
		BootButton = Boot,
		DebugSerialTx = DebugTx,
		DebugSerialRx = DebugRx,
		BoardInternal = Board,
		BoardClock = BoardQuarz,
		BoardEsp32 = BoardEsp32C6,
		BoardAudio = BoardEs8311,
		BoardEthernet = BoardEthPhy,
		BoardAmplifier = BoardNs4150B
	}

    /// <summary>
    /// Tells whether a pin is claimed by the configuration or by a block.
    /// </summary>
    public enum GpioUsageSource
	{
		Config = 0,
		Block = 1
	}

    // rein informativ im PC
	public enum GpioUsageMode
	{
		Exclusive = 0,
		SharedBus = 1,
		StartupTemporary = 2
	}
}
