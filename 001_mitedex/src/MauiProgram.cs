/*
 * Builds the MAUI app: it first points the UMSRInterface Bluetooth factory at the Windows
 * connection's Create method, then registers App as the root and two OpenSans fonts under short
 * aliases.
 */
using CL_Bluetooth;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;
using valleLia.Interface;

namespace mitedex;

public static class MauiProgram
{
	public static MauiApp CreateMauiApp()
	{
		// Windows-Bluetooth-Brücke installieren
		UMSRInterface.BluetoothFactory = CL_Bluetooth.WindowsBTConnection.Create;

		var builder = MauiApp.CreateBuilder();
		builder
			.UseMauiApp<App>()
			.ConfigureFonts(fonts =>
			{
				fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
				fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
			});

		return builder.Build();
	}
}
