using Microsoft.Maui;
using Microsoft.Maui.Controls;
#if WINDOWS
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
#endif
using System;
using System.Collections.Generic;

namespace mitedex;

/// <summary>Erkennt horizontale Wischgesten auf einer Seite und übergibt sie an den Seiten-Handler.</summary>
internal sealed class CLPageSwipeObserver
{
    /// <summary>
    /// Weak references let registered slider views be collected. Dead entries are pruned on every
    /// register and unregister.
    /// </summary>
    private static readonly List<WeakReference<CLDesignerItemView>> Sliders = [];

    private readonly Grid _root;
    private readonly Action<SwipeDirection> _onSwipe;
    private readonly CLPageSwipeGesture _gesture = new();
    private bool _attached;
    /// <summary>
    /// Incremented on every detach and handler change. A swipe queued under an older value is
    /// dropped.
    /// </summary>
    private int _attachmentVersion;
#if WINDOWS
    private FrameworkElement _windowsRoot;
    private uint? _pointerId;
#endif

    public CLPageSwipeObserver(Grid root, Action<SwipeDirection> onSwipe)
    {
        _root = root;
        _onSwipe = onSwipe;
    }

    /// <summary>Registriert eine Schieberegler-Ansicht, auf der Wischen anstelle einer Seitenumschaltung gleitet.</summary>
    internal static void RegisterSlider(CLDesignerItemView view)
    {
        // Removing first keeps at most one entry per view, so registering the same view twice does
        // not duplicate it.
        UnregisterSlider(view);
        Sliders.Add(new WeakReference<CLDesignerItemView>(view));
    }

    internal static void UnregisterSlider(CLDesignerItemView view) => Sliders.RemoveAll(entry => !entry.TryGetTarget(out var target) || target == view);

    public void Attach()
    {
        // This guard keeps HandlerChanged from being subscribed twice.
        if (_attached) return;

        _attached = true;
        _root.HandlerChanged += Root_HandlerChanged;
        AttachNative();
    }

    public void Detach()
    {
        _attached = false;
        _attachmentVersion++;
        _root.HandlerChanged -= Root_HandlerChanged;
        DetachNative();
        _gesture.Cancel();
    }

    private void Root_HandlerChanged(object sender, EventArgs e)
    {
        // Handlers on the old platform view must come off before the new view is read, or the
        // stale element keeps raising events into this observer.
        DetachNative();
        _gesture.Cancel();
        _attachmentVersion++;
        if (_attached) AttachNative();
    }

    private void QueueSwipe(SwipeDirection direction)
    {
        // The version is captured now because the swipe runs later on the dispatcher. It is
        // discarded if the observer was detached or the handler swapped in the meantime.
        var version = _attachmentVersion;
        _root.Dispatcher.Dispatch(() =>
        {
            if (_attached && version == _attachmentVersion) _onSwipe(direction);
        });
    }

#if WINDOWS
    // Die rendernden UWP/WinUI-Elemente empfangen Pointerereignisse vor diesen Handlern.
    private void AttachNative()
    {
        _windowsRoot = _root.Handler?.PlatformView as FrameworkElement;
        if (_windowsRoot == null) return;

        // Passing true for handledEventsToo also delivers events that child controls have already
        // marked handled.
        _windowsRoot.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler(PointerPressed), true);
        _windowsRoot.AddHandler(UIElement.PointerMovedEvent, new PointerEventHandler(PointerMoved), true);
        _windowsRoot.AddHandler(UIElement.PointerReleasedEvent, new PointerEventHandler(PointerReleased), true);
        _windowsRoot.AddHandler(UIElement.PointerCanceledEvent, new PointerEventHandler(PointerCanceled), true);
    }

    private void DetachNative()
    {
        if (_windowsRoot != null)
        {
            _windowsRoot.RemoveHandler(UIElement.PointerPressedEvent, new PointerEventHandler(PointerPressed));
            _windowsRoot.RemoveHandler(UIElement.PointerMovedEvent, new PointerEventHandler(PointerMoved));
            _windowsRoot.RemoveHandler(UIElement.PointerReleasedEvent, new PointerEventHandler(PointerReleased));
            _windowsRoot.RemoveHandler(UIElement.PointerCanceledEvent, new PointerEventHandler(PointerCanceled));
        }

        _windowsRoot = null;
        // Clearing the pointer id stops a press from before reattachment from being tracked
        // afterwards.
        _pointerId = null;
    }

    private void PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (_windowsRoot == null) return;

        // Mehrere Finger übernehmen keine klare Wischrichtung.
        if (_pointerId != null)
        {
            _gesture.Cancel();
            return;
        }
        var point = e.GetCurrentPoint(_windowsRoot);
        // Mit der Maus startet eine Wischgeste nur bei gedrückter linker Taste.
        if (e.Pointer.PointerDeviceType == Microsoft.UI.Input.PointerDeviceType.Mouse
            && !point.Properties.IsLeftButtonPressed)
        {
            return;
        }

        // From here on only this pointer id drives moves and releases, until it is released or
        // canceled.
        _pointerId = e.Pointer.PointerId;
        _gesture.Begin(point.Position.X, point.Position.Y, IsSliderAt(point.Position));
    }

    private void PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (_windowsRoot == null || _pointerId != e.Pointer.PointerId) return;

        var point = e.GetCurrentPoint(_windowsRoot);
        _gesture.Move(point.Position.X, point.Position.Y);
    }

    private void PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (_windowsRoot == null || _pointerId != e.Pointer.PointerId) return;

        var point = e.GetCurrentPoint(_windowsRoot);
        // The id is cleared before End so the next press starts a fresh gesture even if this one
        // did not complete.
        _pointerId = null;
        if (_gesture.End(point.Position.X, point.Position.Y, out var direction)) QueueSwipe(direction);
    }

    private void PointerCanceled(object sender, PointerRoutedEventArgs e)
    {
        if (_pointerId != e.Pointer.PointerId) return;

        _pointerId = null;
        _gesture.Cancel();
    }

    // Schieberegler benutzen denselben horizontalen Geräteimpuls, gehören aber nicht zur Seitennavigation.
    private bool IsSliderAt(Windows.Foundation.Point point)
    {
        foreach (var reference in Sliders)
        {
            // Slider views that are collected, have no platform view or are not loaded are
            // skipped.
            if (!reference.TryGetTarget(out var slider) || slider.Handler?.PlatformView is not FrameworkElement platformView || !platformView.IsLoaded) continue;

            // Only sliders whose visual parents reach this page's root count. Sliders on other
            // pages are skipped.
            var ancestor = (DependencyObject)platformView;
            while (ancestor != null && ancestor != _windowsRoot) ancestor = VisualTreeHelper.GetParent(ancestor);
            if (ancestor == null) continue;

            // The bounds test uses root coordinates and includes the edges.
            var topLeft = platformView.TransformToVisual(_windowsRoot).TransformPoint(new Windows.Foundation.Point());
            if (point.X >= topLeft.X && point.X <= topLeft.X + platformView.ActualWidth && point.Y >= topLeft.Y && point.Y <= topLeft.Y + platformView.ActualHeight) return true;
        }

        return false;
    }
#else
    // Pointer events come from the WinUI platform view only; other heads attach nothing.
    private void AttachNative() { }

    private void DetachNative() { }
#endif
}
