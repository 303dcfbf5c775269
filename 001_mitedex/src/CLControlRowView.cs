/*
 * Turns the CLControlRow in BindingContext into a Grid with one equal-width column per slot, and
 * rebuilds it whenever the binding context changes. Cells are placed left to right at a running
 * column offset. DocSwitchBlock cells become CLDocumentationView; all other cells become
 * CLDesignerItemView bound to the block. Height reports from documentation views are written back
 * to their cell and resize the row. Actions from item views are re-raised by this control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using valleLia.Blocks.Designer;
using valleLia.Blocks.Designer.DocBlock;

namespace mitedex;

/// <summary>
/// 1 行分のブロックを横に並べて描画するコントロールです。各セルは
/// 幅 (スロット) と高さを個別に持ち、ドキュメント系ブロックは CLDocumentationView、
/// それ以外は CLDesignerItemView で描画されます。
/// </summary>
public sealed class CLControlRowView : ContentView
{
    public event EventHandler<CLDesignerActionEventArgs>? ActionRequested;

    /// <summary>
    /// Maps each live documentation view to its cell and row so a height report can be written
    /// back. It is emptied whenever the children are released.
    /// </summary>
    private readonly Dictionary<CLDocumentationView, (CLControlCell Cell, CLControlRow Row)> _documents = new();

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        BuildRow();
    }

    /// <summary>
    /// Runs before every rebuild so old children no longer raise events into this control and their
    /// resources are freed. It does nothing if Content is not a Grid.
    /// </summary>
    private void ReleaseChildren()
    {
        if (Content is not Grid grid)
        {
            return;
        }

        foreach (var doc in grid.Children.OfType<CLDocumentationView>())
        {
            doc.LayoutHeightChanged -= Document_LayoutHeightChanged;
            doc.ReleaseResources();
        }

        _documents.Clear();
        foreach (var itemView in grid.Children.OfType<CLDesignerItemView>())
        {
            itemView.ActionRequested -= Child_ActionRequested;
            itemView.ReleaseResources();
        }
    }

    private void BuildRow()
    {
        ReleaseChildren();

        // A missing or empty row collapses the control to no content and zero height.
        if (BindingContext is not CLControlRow row || row.Cells.Count == 0)
        {
            Content = null;
            HeightRequest = 0;
            return;
        }

        // The extra 8 matches the 4-unit top and bottom margin given to each child.
        var grid = new Grid
        {
            ColumnSpacing = 0,
            RowSpacing = 0,
            Padding = 0,
            HeightRequest = row.Height > 0 ? row.Height + 8 : 0
        };

        for (var i = 0; i < row.Capacity; i++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        }

        var column = 0;
        foreach (var cell in row.Cells)
        {
            if (cell.Block is DocSwitchBlock docBlock)
            {
                var docView = new CLDocumentationView(docBlock)
                {
                    Margin = new Thickness(4),
                    HeightRequest = cell.Height
                };
                Grid.SetColumn(docView, column);
                // For example, with Capacity 4 and widths 1 and 3, cells start at columns 0 and 1
                // with spans 1 and 3.
                Grid.SetColumnSpan(docView, Math.Clamp(cell.WidthUnits, 1, row.Capacity));
                _documents[docView] = (cell, row);
                docView.LayoutHeightChanged += Document_LayoutHeightChanged;
                grid.Children.Add(docView);
                column += cell.WidthUnits;
                continue;
            }

            var itemView = new CLDesignerItemView
            {
                Mode = cell.Mode,
                HeightRequest = cell.Height,
                Margin = new Thickness(4),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Start,
                BindingContext = cell.Block
            };
            itemView.ActionRequested += Child_ActionRequested;
            Grid.SetColumn(itemView, column);
            Grid.SetColumnSpan(itemView, Math.Clamp(cell.WidthUnits, 1, row.Capacity));
            grid.Children.Add(itemView);
            column += cell.WidthUnits;
        }

        HeightRequest = row.Height > 0 ? row.Height + 8 : 0;
        Content = grid;
    }

    /// <summary>
    /// Stores the reported height in the cell and the view, then reads Row.Height to resize both
    /// this control and its grid.
    /// </summary>
    private void Document_LayoutHeightChanged(object? sender, double height)
    {
        if (sender is not CLDocumentationView docView || !_documents.TryGetValue(docView, out var context))
        {
            return;
        }

        context.Cell.Height = height;
        docView.HeightRequest = height;
        HeightRequest = context.Row.Height > 0 ? context.Row.Height + 8 : 0;
        if (Content is Grid grid)
        {
            grid.HeightRequest = HeightRequest;
        }
    }

    private void Child_ActionRequested(object? sender, CLDesignerActionEventArgs e)
    {
        // Re-raises the event with this row view as the sender.
        ActionRequested?.Invoke(this, e);
    }
}
