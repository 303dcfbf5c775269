/*
 * Searches the local network for CL websites through CLServiceDiscovery, lists each service it
 * finds with an icon chosen by kind, and opens a tapped entry's URL in the external browser. A
 * scan starts when the page appears or when the button is clicked. OnDisappearing cancels the
 * scan, and the active flag together with the token keep late results from changing the list or
 * status text.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace mitedex;

public sealed class ServicesPage : ContentPage
{
	private readonly ObservableCollection<CLService> services = [];
	private readonly Label status = new() { Text = "CL-Websites im lokalen Netzwerk suchen." };
	private readonly Button search = new() { Text = "Suche starten" };
	private CancellationTokenSource? cancellation;
	/// <summary>
	/// Holds the last scan task so that StartSearch and OnAppearing can see whether a scan is still
	/// running.
	/// </summary>
	private Task? scan;
	private bool active;

	public ServicesPage()
	{
		Title = "CL-Websites suchen";
		var list = new CollectionView
		{
			ItemsSource = services,
			SelectionMode = SelectionMode.Single,
			EmptyView = "Noch keine CL-Websites gefunden. Geräte und Smartphone müssen im selben Netzwerk sein.",
			ItemTemplate = new DataTemplate(() =>
			{
				var name = new Label { FontSize = 18, FontAttributes = FontAttributes.Bold };
				name.SetBinding(Label.TextProperty, nameof(CLService.Name));
				var details = new Label { FontSize = 13 };
				details.SetBinding(Label.TextProperty, nameof(CLService.Details));
				var url = new Label { FontSize = 13, TextColor = Colors.DodgerBlue };
				url.SetBinding(Label.TextProperty, nameof(CLService.Url));
				var icon = new Image { WidthRequest = 52, HeightRequest = 52, Aspect = Aspect.AspectFit, VerticalOptions = LayoutOptions.Start };
				// The icon is set whenever the row's binding context changes. Unknown kinds get
				// the diagnostics image, and a context that is not a CLService clears the image.
				icon.BindingContextChanged += (_, _) => icon.Source = icon.BindingContext is CLService service
					? service.Kind switch
					{
						"web-service" => "cl_menu_logo.png",
						"cl-device" => "service_controller.png",
						"web-gateway" => "service_gateway.png",
						_ => "service_diagnostics.png",
					}
					: null;
				name.LineBreakMode = Microsoft.Maui.LineBreakMode.WordWrap;
				url.LineBreakMode = Microsoft.Maui.LineBreakMode.CharacterWrap;
				var text = new VerticalStackLayout { Spacing = 4 };
				text.Children.Add(name);
				text.Children.Add(details);
				text.Children.Add(url);
				var row = new Grid { Padding = new Thickness(12), ColumnSpacing = 14 };
				row.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(52)));
				row.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
				row.Add(icon, 0, 0);
				row.Add(text, 1, 0);
				return row;
			})
		};
		list.SelectionChanged += async (_, args) =>
		{
			if (args.CurrentSelection.FirstOrDefault() is not CLService service) return;
			// Resetting the selection lets the same entry be tapped again, because
			// SelectionChanged fires only when the selection actually changes.
			list.SelectedItem = null;
			try { await Browser.Default.OpenAsync(service.Url, BrowserLaunchMode.External); }
			catch (Exception ex) { await DisplayAlertAsync("Browser konnte nicht geöffnet werden", ex.Message, "OK"); }
		};
		search.Clicked += async (_, _) => await StartSearch();
		var root = new Grid { Padding = 20, RowSpacing = 12 };
		root.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
		root.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
		root.RowDefinitions.Add(new RowDefinition(GridLength.Star));
		root.Add(search, 0, 0);
		root.Add(status, 0, 1);
		root.Add(list, 0, 2);
		Content = root;
	}

	protected override async void OnAppearing()
	{
		base.OnAppearing();
		active = true;
		// Waits for a scan that may still be finishing after the page was last left. A new scan
		// starts only if the page has not been left again in the meantime.
		if (scan != null) await scan;
		if (active) await StartSearch();
	}

	protected override void OnDisappearing()
	{
		active = false;
		cancellation?.Cancel();
		base.OnDisappearing();
	}

	private async Task StartSearch()
	{
		// A click while a scan is running does nothing.
		if (scan is { IsCompleted: false }) return;
		using var source = new CancellationTokenSource();
		cancellation = source;
		services.Clear();
		search.IsEnabled = false;
		status.Text = "Suche läuft …";
		scan = RunSearch(source.Token);
		try { await scan; }
		finally
		{
			// The field is cleared only if it still refers to this search's source, because that
			// source is disposed when the method returns.
			if (cancellation == source) cancellation = null;
			search.IsEnabled = true;
		}
	}

	private async Task RunSearch(CancellationToken token)
	{
		try
		{
			await CLServiceDiscovery.ScanAsync(service =>
			{
				// Results are handed to the main thread before they touch the collection. Any
				// result that arrives after cancellation or after the page is left is dropped.
				MainThread.BeginInvokeOnMainThread(() =>
				{
					if (!active || token.IsCancellationRequested) return;
					services.Add(service);
					status.Text = $"{services.Count} CL-Websites gefunden …";
				});
			}, token);
			// Cancellation ends the search silently. Other errors are shown in the status line
			// only while the page is active.
			if (active) status.Text = $"{services.Count} CL-Websites gefunden. Zum Öffnen antippen.";
		}
		catch (OperationCanceledException) { }
		catch (Exception ex) { if (active) status.Text = "Suche fehlgeschlagen: " + ex.Message; }
	}
}
