using Microsoft.UI.Windowing;
using WinRT.Interop;

namespace mitedex.WinUI;

/// <summary>
/// Provides application-specific behavior to supplement the default Application class.
/// </summary>
public partial class App : MauiWinUIApplication
{
    /// <summary>
    /// Initializes the singleton application object.  This is the first line of authored code
    /// executed, and as such is the logical equivalent of main() or WinMain().
    /// </summary>
    public App()
    {
        this.InitializeComponent();

		// The mapping is global to every window the handler creates, so each MAUI window gets the
		// same 500 by 900 size and centring when its handler maps.
		Microsoft.Maui.Handlers.WindowHandler.Mapper.AppendToMapping("MyWindowSize", (handler, view) =>
		{
			int width = 500, height = 900; // set the desired size
			var hWnd = WindowNative.GetWindowHandle(handler.PlatformView);
			var id = Microsoft.UI.Win32Interop.GetWindowIdFromWindow(hWnd);
			var window = AppWindow.GetFromWindowId(id);
			// Falls back to the primary display when the window has no display area yet.
			var displayarea = DisplayArea.GetFromWindowId(id, DisplayAreaFallback.Primary);
			// Centres within the work area, excluding the taskbar; on a 1920-wide area at X 0, X
			// is (1920 - 500) / 2 = 710. A smaller area gives a negative offset.
			var centeredPositionX = displayarea.WorkArea.X + ((displayarea.WorkArea.Width - width) / 2);
			var centeredPositionY = displayarea.WorkArea.Y + ((displayarea.WorkArea.Height - height) / 2);
			window.MoveAndResize(new Windows.Graphics.RectInt32(centeredPositionX, centeredPositionY, width, height));
			window.SetPresenter(AppWindowPresenterKind.Default);

		});
	}

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
