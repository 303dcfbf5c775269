namespace mitedex;

/// <summary>
/// Compact usage help for the app.
/// </summary>
public partial class UserHelpPage : ContentPage
{
    /// <summary>
    /// Creates the help page.
    /// </summary>
    public UserHelpPage()
    {
        // Builds the static German help content declared in UserHelpPage.xaml.
        InitializeComponent();
    }
}
