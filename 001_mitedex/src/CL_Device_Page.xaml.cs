using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

using CL_Bluetooth;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

using valleLia.Blocks;
using valleLia.Blocks.Designer;
using valleLia.Blocks.Designer.DocBlock;
using valleLia.Interface;
using valleLia.umsrSystem;

namespace mitedex
{
#if WINDOWS
	[WinRT.WinRTExposedType(typeof(WinRT.CL_AppVtableClasses.mitedex_Find_umsr_DevisesWinRTTypeDetails))]
#endif
	public partial class CL_Device_Page : ContentPage
	{
		#region PublicProperties
		private umsrDevice umsr_device;

		private IDispatcherTimer timer;
		private CLPageSwipeObserver _pageSwipeObserver;
		private bool _deviceLoaded;
		private bool _deviceLoading;
		private CancellationTokenSource _loadCancellation;
		private UMSRInterface _openingConnection;
		private int _gsmStateUpdateDivider = 1;
		private int _layoutCapacity = 2;
		private List<SwitchBlock> _visibleBlocks = new();

		private static readonly HashSet<string> CompactControlTypes = new(StringComparer.Ordinal)
		{
			"Switch", "Pushbutton", "Signal", "OutLRSignal", "OutColorSignal"
		};

		private static readonly HashSet<string> RichControlTypes = new(StringComparer.Ordinal)
		{
			"InNumSliderValue", "OutPercentValue", "InRGB", "OutRGB", "OutBarIndicator",
			"OutAnalogGauge", "OutDiagram", "OutPosition", "OutRotate"
		};

		private static readonly HashSet<string> ValueControlTypes = new(StringComparer.Ordinal)
		{
			"InIntValue", "InNumValue", "OutIntValue", "OutNumValue", "InBitIntValue", "OutBitIntValue",
			"InGSMStateMask", "InDTValue", "InTimeSecounds", "OutUnixTimeCode", "OutTimeSecounds",
			"InConst", "InGSMStateNr", "InIpAddr", "InIPAddr", "OutIPAddr"
		};


		public string ipaddr { get; set; } = "";
		public string name { get; set; } = "";
		private bool _isPageVisible;
		private int _pageGeneration;
		public ObservableCollection<Kategorie> Kategorien { get; set; } = new ObservableCollection<Kategorie>();

		private Kategorie? _ausgewählteKategorie;

		private int _comErrorCnt = 0;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CL_Device_Page"/> class.
		/// </summary>
		public CL_Device_Page()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates the page for the given connection address.
		/// </summary>
		/// <param name="ipAddress">The IPAdress of the umsr control device.</param>
		public CL_Device_Page(string ipAddress)
		{
			InitializeComponent();

			this.ipaddr = ipAddress;
		}

		private FindDeviceProperty? currentdevProp { get; set; }

		/// <summary>
		/// Creates the page for a found device.
		/// </summary>
		/// <param name="devProp">The properties of the found umsr control device.</param>
		public CL_Device_Page(FindDeviceProperty devProp)
		{
			InitializeComponent();

			currentdevProp = devProp;

			this.ipaddr = devProp.IPAddresse;

			this.Title = devProp.DisplayName + " · " + devProp.ConnectionLabel;

		}


		#endregion


		#region PublicEvents

		public Kategorie? AusgewählteKategorie
		{
			get { return _ausgewählteKategorie; }
			set
			{
				if (_ausgewählteKategorie == value)
					return;

				_ausgewählteKategorie = value;
				OnPropertyChanged(nameof(AusgewählteKategorie));
				LoadData();
			}
		}

		private void ChangePage(SwipeDirection direction)
		{
			if (!_isPageVisible || !_deviceLoaded || LoadingOverlay.IsVisible || AusgewählteKategorie is null)
				return;

			var direction_Val = direction switch
			{
				SwipeDirection.Left => 1,
				SwipeDirection.Right => -1,
				_ => 0
			};

			var currentIndex = Kategorien.IndexOf(AusgewählteKategorie);
			var nextIndex = currentIndex + direction_Val;

			if (direction_Val == 0 || currentIndex < 0 || nextIndex < 0 || nextIndex >= Kategorien.Count)
				return;

			AusgewählteKategorie = Kategorien[nextIndex];
			if (_visibleBlocks.Count > 0)
				ControlList.ScrollTo(0, position: ScrollToPosition.Start, animate: false);
		}

		private static bool IsAnalogGauge(SwitchBlock block)
		{
			if (block.DesignerTyp.ToString() == nameof(DesignerItemType.OutAnalogGauge))
				return true;
			try { return Convert.ToInt32(block.DesignerTyp) == (int)DesignerItemType.OutAnalogGauge; } catch { return false; }
		}

		private static bool IsGSMState(SwitchBlock block)
		{
			if (block.DesignerTyp.ToString() == nameof(DesignerItemType.OutGSMState))
				return true;
			try { return Convert.ToInt32(block.DesignerTyp) == (int)DesignerItemType.OutGSMState; } catch { return false; }
		}

		private static bool IsSupportedControl(SwitchBlock block)
		{
			var typeName = block.DesignerTyp.ToString();
			return block is DocSwitchBlock ||
				CompactControlTypes.Contains(typeName) ||
				RichControlTypes.Contains(typeName) ||
				ValueControlTypes.Contains(typeName) ||
				IsAnalogGauge(block) || IsGSMState(block);
		}

		private static int GetSheetNumber(SwitchBlock block)
		{
			try { return block.MetaInfo.BlattNummer; } catch
			{
				try { return block.DesignerBlattNr; } catch { return 0; }
			}
		}

		private void ContentPage_SizeChanged(object sender, EventArgs e)
		{
			if (Width <= 0 || Height <= 0) return;

			var capacity = Width > Height ? 4 : 2;
			if (capacity == _layoutCapacity) return;

			_layoutCapacity = capacity;
			if (_deviceLoaded && _visibleBlocks.Count > 0)
				RebuildControlRows();
		}

		private void LoadData()
		{
			if (umsr_device is null || AusgewählteKategorie is null) return;
			var selectedPage = AusgewählteKategorie.Id;
			var all = umsr_device.DesignerItems.Where(b => b.ShowInApp && IsSupportedControl(b));
			if (selectedPage < 5)
				all = all.Where(b => GetSheetNumber(b) == selectedPage);
			_visibleBlocks = all.ToList();
			foreach (var block in _visibleBlocks)
			{
				if (IsGSMState(block)) block.Device = umsr_device;
			}
			RebuildControlRows();
		}

		private void RebuildControlRows()
		{
			var rows = new List<CLControlRow>();
			CLControlRow? current = null;
			var rowBlocks = CLControlPresentation.Arrange(
				_visibleBlocks,
				block => new CLControlPresentation.Binding(
					block.BlockId,
					GetSheetNumber(block),
					block.DesignerTyp.ToString(),
					block.ConBlock is not null));

			foreach (var rowBlock in rowBlocks)
			{
				var cells = rowBlock.Select(CreateCell).ToList();
				var units = cells.Sum(c => c.WidthUnits);
				if (current is null || current.UsedUnits + units > _layoutCapacity)
				{
					current = new CLControlRow { Capacity = _layoutCapacity };
					rows.Add(current);
				}
				current.Cells.AddRange(cells);
			}
			ControlList.ItemsSource = rows;
		}

		private CLControlCell CreateCell(SwitchBlock block)
		{
			var type = block.DesignerTyp.ToString();
			if (block is DocSwitchBlock doc)
			{
				return new CLControlCell
				{
					Block = block,
					WidthUnits = 2,
					Height = CLDocumentationView.GetStableHeight(
						doc, Math.Max(120, (Width - 16) * 2 / _layoutCapacity - 30))
				};
			}
			if (IsGSMState(block))
			{
				return new CLControlCell
				{
					Block = block,
					Mode = CLDesignerItemMode.Value,
					WidthUnits = 2,
					Height = 54
				};
			}

			var cell = new CLControlCell
			{
				Block = block,
				Mode = CompactControlTypes.Contains(type)
					? CLDesignerItemMode.Compact
					: ValueControlTypes.Contains(type) ? CLDesignerItemMode.Value : CLDesignerItemMode.Rich
			};
			cell.WidthUnits = ValueControlTypes.Contains(type) || CompactControlTypes.Contains(type) ||
				type == nameof(DesignerItemType.InRGB) || type == nameof(DesignerItemType.OutRGB)
				? 1 : 2;
			cell.Height = CLControlPresentation.HeightFor(type);
			return cell;
		}

		private async void ContentPage_Loaded(object sender, EventArgs e)
		{
			if (_isPageVisible)
				AttachPageSwipeObserver();
			await LoadDeviceAsync();
		}

		private void AttachPageSwipeObserver()
		{
			_pageSwipeObserver ??= new CLPageSwipeObserver(PageContentRoot, ChangePage);
			_pageSwipeObserver.Attach();
		}

		private bool IsCurrentPage(int generation)
		{
			return _isPageVisible && IsLoaded && generation == _pageGeneration;
		}

		private async Task LoadDeviceAsync()
		{
			if (!_isPageVisible || !IsLoaded || _deviceLoading)
				return;

			var generation = _pageGeneration;
			using var cancellation = new CancellationTokenSource();
			_loadCancellation = cancellation;
			_deviceLoading = true;
			UMSRInterface? opened = null;
			bool retained = false;
			try
			{
				if (string.IsNullOrWhiteSpace(ipaddr))
				{
					LoadingOverlay.IsVisible = false;
					PageLoadingIndicator.IsRunning = false;
					await DisplayAlertAsync("Verbindung", "Keine Verbindungsadresse für das Gerät vorhanden.", "OK");
					return;
				}

				StopUpdateTimer();
				if (_deviceLoaded && umsr_device is not null)
				{
					// Reuse the already loaded device and reopen a Bluetooth interface that was closed while the page was hidden.
					if (umsr_device.connection is BTInterface existingBt)
					{
						opened = _openingConnection = existingBt;
						await existingBt.ConnectAsync(cancellation.Token);
						if (!IsCurrentPage(generation))
							return;
						retained = true;
					}
					LoadingOverlay.IsVisible = false;
					PageLoadingIndicator.IsRunning = false;
					StartUpdateTimer();
					return;
				}
				_deviceLoading = true;
				LoadingOverlay.IsVisible = true;
				PageLoadingIndicator.IsRunning = true;
				PageLoadingText.Text = "Gerätekonfiguration wird geladen ...";
				var con = ipaddr.StartsWith("BT:", StringComparison.OrdinalIgnoreCase)
					? UMSRInterface.InitFromBT(ipaddr)
					: UMSRInterface.InitFromNet(ipaddr);
				opened = _openingConnection = con;
				con.DoBackup = false;
				var bluetooth = con as BTInterface;
				if (bluetooth is not null)
					await bluetooth.ConnectAsync(cancellation.Token);

				cancellation.Token.ThrowIfCancellationRequested();
				var loaded = await System.Threading.Tasks.Task.Run(() =>
				{
					cancellation.Token.ThrowIfCancellationRequested();
					var device = new umsrDevice(con);
					var ok = device.LoadDeviceConfig();
					return (device, ok);
				});

				if (!IsCurrentPage(generation))
					return;

				if (!loaded.ok)
				{
					LoadingOverlay.IsVisible = false;
					PageLoadingIndicator.IsRunning = false;
					await DisplayAlertAsync("Verbindung", "Das Gerät konnte nicht verbunden werden!", "OK");
					return;
				}

				umsr_device = loaded.device;
				retained = true;
				Kategorien = new ObservableCollection<Kategorie>(new[]
				{
					new Kategorie { Name = il(umsr_device.config.System_Blatt0titel, "Blatt 0"), Id = 0 },
					new Kategorie { Name = il(umsr_device.config.System_Blatt1titel, "Blatt 1"), Id = 1 },
					new Kategorie { Name = il(umsr_device.config.System_Blatt2titel, "Blatt 2"), Id = 2 },
					new Kategorie { Name = il(umsr_device.config.System_Blatt3titel, "Blatt 3"), Id = 3 },
					new Kategorie { Name = il(umsr_device.config.System_Blatt4titel, "Blatt 4"), Id = 4 },
					new Kategorie { Name = "Alle Anzeigen", Id = 5 },
				});

				BindingContext = this;
				BlattAuswahl.ItemsSource = Kategorien;
				var initialPage = currentdevProp?.lastPageNr ?? 0;
				initialPage = Math.Clamp(initialPage, 0, Kategorien.Count - 1);
				AusgewählteKategorie = Kategorien[initialPage];
				_deviceLoaded = true;

				// Keep the overlay until Picker and CollectionView have been measured and rendered.
				await Task.Yield();
				if (!IsCurrentPage(generation))
					return;

				LoadingOverlay.IsVisible = false;
				PageLoadingIndicator.IsRunning = false;
				StartUpdateTimer();
			}
			catch (OperationCanceledException) when (cancellation.IsCancellationRequested)
			{
				// Gerätewechsel bzw. Seitenverlassen bricht den noch nicht veröffentlichten Ladevorgang ab.
			}
			catch (Exception ex)
			{
				if (!IsCurrentPage(generation))
					return;

				LoadingOverlay.IsVisible = false;
				PageLoadingIndicator.IsRunning = false;
				StopUpdateTimer();
				await DisplayAlertAsync("Verbindung", $"Error: {ex.Message}", "OK");
			}
			finally
			{
				if (!retained || !IsCurrentPage(generation))
				{
					if (opened is BTInterface bt)
						bt.Close();
				}
				_openingConnection = null;
				if (ReferenceEquals(_loadCancellation, cancellation))
					_loadCancellation = null;
				_deviceLoading = false;
				if (generation != _pageGeneration && _isPageVisible && IsLoaded)
					LoadDeviceAsync();
			}
		}

		private void StartUpdateTimer()
		{
			if (!_isPageVisible || !IsLoaded || !_deviceLoaded || umsr_device is null) return;

			StopUpdateTimer();
			timer = Dispatcher.CreateTimer();

			timer.Interval = TimeSpan.FromMilliseconds((umsr_device.connection is BTInterface) ? 1000 : 500);
			timer.Tick += UpdateTimer_Tick;
			timer.Start();
		}

		private bool _updateRunning = false;
		private async void UpdateTimer_Tick(object? sender, EventArgs e)
		{
			if (!_isPageVisible || !IsLoaded || _updateRunning || umsr_device is null || sender != timer)
				return;

			var generation = _pageGeneration;
			var updateTimer = timer;
			var device = umsr_device;

			_updateRunning = true;
			try
			{
				var hasGsmState = _visibleBlocks.Any(IsGSMState);
				var updateGsmState = false;
				if (hasGsmState)
				{
					_gsmStateUpdateDivider++;
					if (_gsmStateUpdateDivider >= 2)
					{
						_gsmStateUpdateDivider = 0;
						updateGsmState = true;
					}
				}
				else
				{
					_gsmStateUpdateDivider = 1;
				}

				var ok = await Task.Run(() =>
				{
					var success = device.BlockList.UpdateBlockData();
					if (updateGsmState)
						device.DoSystemStateUpdate();
					return success;
				});
				if (!IsCurrentPage(generation) || !ReferenceEquals(timer, updateTimer))
					return;

				ComErrorCnt = ok
					? 0
					: (device.connection is BTInterface ? 4 : ComErrorCnt + 1);

				foreach (var block in _visibleBlocks)
				{
					block.PropertyChangedMonitoring();
					if (ok && block.DesignerTyp.ToString() == nameof(DesignerItemType.OutDiagram))
						block.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SwitchBlock.TrendSample)));
					if (IsAnalogGauge(block))
					{
						block.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SwitchBlock.FloatValue)));
						block.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SwitchBlock.InFloatValueFormat)));
					}
					if (IsGSMState(block) && updateGsmState)
					{
						block.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SwitchBlock.GSMCurrentStateNr)));
						block.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SwitchBlock.GSMCurrentStateName)));
						block.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SwitchBlock.GSMCurrentStateFormat)));
					}
				}
			}
			catch
			{
				// Transient read errors must not terminate the UI thread or freeze the control page.
				if (IsCurrentPage(generation) && ReferenceEquals(timer, updateTimer))
				{
					ComErrorCnt = device.connection is BTInterface ? 4 : ComErrorCnt + 1;
				}
			}
			finally
			{
				_updateRunning = false;
			}
		}

		public int ComErrorCnt
		{
			get => _comErrorCnt;
			set
			{
				if (_comErrorCnt == value) return;
				_comErrorCnt = value;
				OnPropertyChanged(nameof(ComErrorCnt));
				OnPropertyChanged(nameof(HasConnectionError));
			}
		}

		public bool HasConnectionError => ComErrorCnt > 3;

		private void StopUpdateTimer()
		{
			if (timer is null) return;
			timer.Stop();
			timer.Tick -= UpdateTimer_Tick;
			timer = null;
		}

		protected override void OnDisappearing()
		{
			_isPageVisible = false;
			_pageSwipeObserver?.Detach();
			_pageGeneration++;
			StopUpdateTimer();
			_loadCancellation?.Cancel();
			if (_openingConnection is BTInterface openingBt)
				openingBt.Close();
			if (umsr_device?.connection is BTInterface bt)
				bt.Close();
			base.OnDisappearing();
		}


		protected override void OnAppearing()
		{
			base.OnAppearing();
			_isPageVisible = true;
			if (IsLoaded)
				AttachPageSwipeObserver();
			_pageGeneration++;
			if (IsLoaded)
				LoadDeviceAsync();
		}

		private void ContentPage_Unloaded(object sender, EventArgs e)
		{
			_loadCancellation?.Cancel();
			if (_openingConnection is BTInterface openingBt)
				openingBt.Close();
			if (umsr_device?.connection is BTInterface bt)
				bt.Close();
			_isPageVisible = false;
			_pageSwipeObserver?.Detach();
			_pageGeneration++;
			StopUpdateTimer();
			if (AusgewählteKategorie is not null && currentdevProp is not null)
			{
				currentdevProp.lastPageNr = AusgewählteKategorie.Id;
			}

			if (Microsoft.Maui.Controls.Application.Current?.MainPage is AppShell app)
			{
				app.UpdateSettings();
			}
		}

		#endregion
		private async void DesignerItem_ActionRequested(object? sender, CLDesignerActionEventArgs e)
		{
			try
			{
				string label;
				try
				{
					label = e.Block.ConBlock?.MetaInfo?.Name ?? e.Block.DesignerTyp.ToString();
				}
				catch
				{
					label = e.Block.DesignerTyp.ToString();
				}
				switch (e.Action)
				{
					case CLDesignerAction.EditInt:
						var intText = Convert.ToString(e.Block.IntValue, CultureInfo.CurrentCulture) ?? "";
						var intInput = await DisplayPromptAsync("Wert ändern", label, "OK", "Abbrechen", initialValue: intText, keyboard: Microsoft.Maui.Keyboard.Numeric);
						if (string.IsNullOrWhiteSpace(intInput)) break;
						if (long.TryParse(intInput, NumberStyles.Integer, CultureInfo.CurrentCulture, out var parsedLong) ||
							long.TryParse(intInput, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsedLong))
							await DeviceActions.RunAsync(() => SetPropertyValue(e.Block, nameof(SwitchBlock.IntValue), parsedLong));
						else await DisplayAlertAsync("Eingabe", "Ungültiger Integer-Wert.", "OK");
						break;
					case CLDesignerAction.EditFloat:
						var floatText = Convert.ToString(e.Block.FloatValue, CultureInfo.CurrentCulture) ?? "";
						var floatInput = await DisplayPromptAsync("Wert ändern", label, "OK", "Abbrechen", initialValue: floatText, keyboard: Microsoft.Maui.Keyboard.Numeric);
						if (string.IsNullOrWhiteSpace(floatInput)) break;
						if (float.TryParse(floatInput, NumberStyles.Float, CultureInfo.CurrentCulture, out var parsedFloat) ||
							float.TryParse(floatInput, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedFloat))
							await DeviceActions.RunAsync(() => e.Block.FloatValue = parsedFloat);
						else await DisplayAlertAsync("Eingabe", "Ungültiger Zahlenwert.", "OK");
						break;
					case CLDesignerAction.EditTime:
						await Navigation.PushAsync(new TimeInputPage(e.Block, label));
						break;
					case CLDesignerAction.SelectConst: await SelectDesignerValueAsync(e.Block, nameof(SwitchBlock.ConstList), label); break;
					case CLDesignerAction.SelectState: await SelectDesignerValueAsync(e.Block, nameof(SwitchBlock.GSM_StateList), label); break;
					case CLDesignerAction.EditColor: await Navigation.PushAsync(new ColorEditPage(e.Block)); break;
				}
			}
			catch (Exception exception)
			{
				await DisplayAlertAsync("Bedienung", exception.Message, "OK");
			}
		}

		private async Task SelectDesignerValueAsync(SwitchBlock block, string listProperty, string title)
		{
			var list = block.GetType().GetProperty(listProperty, BindingFlags.Instance | BindingFlags.Public)?.GetValue(block) as IEnumerable;
			if (list is null) { await DisplayAlertAsync("Auswahl", "Für dieses Control ist keine Auswahlliste verfügbar.", "OK"); return; }
			var items = new List<string>(); foreach (var value in list) items.Add(value?.ToString() ?? "");
			if (items.Count == 0) { await DisplayAlertAsync("Auswahl", "Die Auswahlliste ist leer.", "OK"); return; }
			var selected = await DisplayActionSheetAsync(title, "Abbrechen", null, items.ToArray());
			if (string.IsNullOrWhiteSpace(selected) || selected == "Abbrechen") return;
			var index = items.IndexOf(selected);
			if (index >= 0) await DeviceActions.RunAsync(() => SetPropertyValue(block, nameof(SwitchBlock.SelectVal), list.Cast<object>().ElementAt(index) is valleLia.ConstData.ConstData constant ? constant.Id : index));
		}

		private static void SetPropertyValue(object target, string propertyName, object value)
		{
			var property = target.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
			if (property is null || !property.CanWrite) return;
			var propertyType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
			object converted = Convert.ChangeType(value, propertyType, CultureInfo.InvariantCulture);
			property.SetValue(target, converted);
		}

		internal static string il(string text, string fallback)
		{
			if (!string.IsNullOrWhiteSpace(text)) return text;
			return fallback;
		}

		private async void OnSettingsClicked(object? sender, EventArgs e)
		{
			if (umsr_device is null)
			{
				await DisplayAlertAsync("Verbindung", "Das Gerät ist noch nicht verbunden.", "OK");
				return;
			}
			var action = await DisplayActionSheetAsync("Optionen", "Abbrechen", null, "System info", "Ereignis-Log", "Hardware Reset", "Speichern im Flash");
			try
			{
				switch (action)
				{
					case "System info":
						await Navigation.PushAsync(new SystemInfoPage(umsr_device));
						break;
					case "Ereignis-Log":
						await Navigation.PushAsync(new EventLogsPage(umsr_device));
						break;
					case "Hardware Reset":
						await Task.Run(() => umsr_device.commands.umsr_Reset());
						break;
					case "Speichern im Flash":
						await Task.Run(() => umsr_device.commands.umsr_SystemWriteToFlash());
						break;
				}
			}
			catch (Exception ex)
			{
				await DisplayAlertAsync("Bedienung", ex.Message, "OK");
			}
		}

	}
}
