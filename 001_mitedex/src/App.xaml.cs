namespace mitedex;

/// <summary>
/// The app that MauiProgram starts: its resources hold the Connection styles of the pages, and
/// its window shows the shell.
/// </summary>
public partial class App : Application
{
    public App()
    {
        InitializeComponent();
    }

    protected override Window CreateWindow(IActivationState? activationState) => new Window(new AppShell());
}
