/*
 * Draws a small sparkline of the recent values assigned to Value. Each change of the bindable
 * property goes to AddValue, which keeps at most 60 finite samples and redraws the view. Draw then
 * scales those samples between their own minimum and maximum inside a rounded, outlined box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace mitedex;

public class MiniTrendView : GraphicsView, IDrawable
{
	public static readonly BindableProperty ValueProperty = BindableProperty.Create(
		nameof(Value), typeof(double), typeof(MiniTrendView), 0.0, BindingMode.OneWay,
		propertyChanged: (bindable, _, newValue) =>
		{
			if (bindable is MiniTrendView view) view.AddValue(Convert.ToDouble(newValue));
		});

	public double Value
	{
		get => (double)GetValue(ValueProperty);
		set => SetValue(ValueProperty, value);
	}

	private const int MaxValues = 60;
	private readonly List<double> _values = [];

	public MiniTrendView() => Drawable = this;

	private void AddValue(double value)
	{
		if (double.IsNaN(value) || double.IsInfinity(value)) return;
		// A value equal to the last sample is skipped, so repeated readings add no flat segments.
		// Once the count passes 60, the oldest sample is dropped.
		if (_values.Count == 0 || _values[^1] != value) _values.Add(value);
		if (_values.Count > MaxValues) _values.RemoveAt(0);
		Invalidate();
	}

	public void Draw(ICanvas canvas, RectF dirtyRect)
	{
		canvas.FillColor = Color.FromArgb("#F7F9FB");
		canvas.FillRoundedRectangle(dirtyRect, 7);
		canvas.StrokeColor = Color.FromArgb("#DCE2E8");
		canvas.StrokeSize = 1;
		canvas.DrawRoundedRectangle(dirtyRect.Left + .5f, dirtyRect.Top + .5f,
			dirtyRect.Width - 1, dirtyRect.Height - 1, 7);

		if (_values.Count < 2) return;
		double min = _values.Min();
		double max = _values.Max();
		// When the samples differ by less than 0.000001, the range is widened by 0.5 on each side.
		// This avoids dividing by zero and draws the line mid-height; for example, readings near
		// 3.0 give min 2.5 and max 3.5.
		if (Math.Abs(max - min) < 0.000001)
		{
			min -= 0.5;
			max += 0.5;
		}

		float x0 = dirtyRect.Left + 5;
		float y0 = dirtyRect.Top + 5;
		float width = Math.Max(1, dirtyRect.Width - 10);
		float height = Math.Max(1, dirtyRect.Height - 10);
		canvas.StrokeColor = Color.FromArgb("#2F6FCE");
		canvas.StrokeSize = 2;

		PointF? previous = null;
		for (int i = 0; i < _values.Count; i++)
		{
			// x spreads the samples evenly across the width, inset 5 on each side. y is flipped so
			// that the largest value sits at the top.
			float x = x0 + width * i / Math.Max(1, _values.Count - 1);
			float y = y0 + height - (float)((_values[i] - min) / (max - min)) * height;
			var point = new PointF(x, y);
			if (previous is PointF p) canvas.DrawLine(p, point);
			previous = point;
		}
	}
}
