namespace valleLia.umsrSystem
{
	/// <summary>
	/// Legt fest, welches Auswahlprofil beim Import eines Geräte-JSON-Backups
	/// vorgeschlagen wird. Die abschließende fachlich sichere Stufe aller Bereiche
	/// trifft immer die zugehörige Hardwarefreigabe des Zielgeräts.
	/// </summary>
	public enum ConfigImportPreset
	{
		///<summary>
		/// Vollständige Rücksicherung einer eigenen Backup-Datei (Default).
		/// </summary>
		RestoreBackup = 0,

		/// <summary>
		/// Übernehmen von Programm- und Hardwareeinstellungen auf ein austauschbares Gerät.
		/// </summary>
		SameHardware = 1,

		/// <summary>
		/// Übernimmt Blockverschaltung, Datenblöcke, tabellarische und statische Daten.
		/// Hardware- und Setup-Einstellungen werden nur vorgeschlagen, wenn die Quelldatei
		/// sie getrennt exportiert wurde.
		/// </summary>
		ProgramOnly = 2
	}
}
