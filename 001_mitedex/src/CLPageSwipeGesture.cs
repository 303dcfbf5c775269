/*
 * Tracks one horizontal swipe from press to release: Begin arms it unless the press lands on a
 * slider, Move disarms it on a mostly vertical drag, and End reports whether it completed and in
 * which direction.
 */
using Microsoft.Maui;
using System;

namespace mitedex;

/// <summary>Einfacher horizontaler Wischstate ohne gegenseitige Pointer-Abhängigkeit.</summary>
internal sealed class CLPageSwipeGesture
{
    private bool _active;
    private double _startX;
    private double _startY;

    public void Begin(double x, double y, bool startsOnSlider)
    {
        _startX = x;
        _startY = y;
        _active = !startsOnSlider;
    }

    public void Move(double x, double y)
    {
        // Ein vertikaler Drag ist ein Scroll- oder Slider-Drag, kein Seitenwechsel.
        if (_active && Math.Abs(y - _startY) > 18 && Math.Abs(y - _startY) > Math.Abs(x - _startX)) Cancel();
    }

    public bool End(double x, double y, out SwipeDirection direction)
    {
        Move(x, y);
        var deltaX = x - _startX;
        var deltaY = y - _startY;
        direction = deltaX < 0 ? SwipeDirection.Left : SwipeDirection.Right;
        // For a start at (0,0), a release at (-70,30) completes a Left swipe because 70 ≥ 60 and
        // 70 ≥ 2·30, while a release at (-70,40) fails because 70 < 80.
        var completed = _active && Math.Abs(deltaX) >= 60 && Math.Abs(deltaX) >= 2 * Math.Abs(deltaY);
        Cancel();
        return completed;
    }

    public void Cancel() => _active = false;
}
