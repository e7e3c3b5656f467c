/*
 * Lays out items of a fixed ItemWidth by ItemHeight in left-to-right rows and scrolls them
 * vertically, creating containers only for the rows in view. MeasureOverride works out the items
 * per row, the extent height, and the first item and count to realize at the current offset. It
 * realizes and measures those containers through the item container generator, then drops every
 * child outside that range. ArrangeOverride places children counting from the same first index, so
 * children must stay in item order. The IScrollInfo members move a clamped offset and trigger a
 * new measure, and item changes clear the remembered range.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Text;

namespace WPFControls.Controls.Panel
{
  public class VirtualizingWrapPanelV : VirtualizingPanel, IScrollInfo
  {
    private bool m_canVerticallyScroll = true;
    private bool m_canHorizontallyScroll = true;
    /// <summary>
    /// Width comes from the measure constraint; height comes from the constraint or the full
    /// content height. Both are set in MeasureOverride.
    /// </summary>
    private Size m_ViewportSize = new Size(0, 0);
    private Vector m_scroll_offset;

    /// <summary>
    /// Distance per wheel line; one wheel step scrolls SystemParameters.WheelScrollLines times
    /// this.
    /// </summary>
    private const double ScrollLineAmount = 16.0;

    #region DependencyProperties

    public static readonly DependencyProperty ItemHeightProperty = DependencyProperty.Register("ItemHeight", typeof(double), typeof(VirtualizingWrapPanelV),
                        new FrameworkPropertyMetadata(20.0, new PropertyChangedCallback(OnItemSizeChange)));

    public static readonly DependencyProperty ItemWidthProperty = DependencyProperty.Register("ItemWidth", typeof(double), typeof(VirtualizingWrapPanelV),
                    new FrameworkPropertyMetadata(20.0, new PropertyChangedCallback(OnItemSizeChange)));

    /// <summary>
    /// Runs a layout pass when either item size changes.
    /// </summary>
    private static void OnItemSizeChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      VirtualizingWrapPanelV owner = d as VirtualizingWrapPanelV;
      owner.UpdateLayout();
    }

    [TypeConverter(typeof(LengthConverter))]
    public double ItemHeight
    {
      get { return (double)GetValue(VirtualizingWrapPanelV.ItemHeightProperty); }
      set { SetValue(VirtualizingWrapPanelV.ItemHeightProperty, value); }
    }

    [TypeConverter(typeof(LengthConverter))]
    public double ItemWidth
    {
      get { return (double)GetValue(VirtualizingWrapPanelV.ItemWidthProperty); }
      set { SetValue(VirtualizingWrapPanelV.ItemWidthProperty, value); }
    }
    #endregion

    #region IScrollInfo
    public bool CanVerticallyScroll
    {
      get { return m_canVerticallyScroll; }
      set { m_canVerticallyScroll = value; }
    }

    public bool CanHorizontallyScroll
    {
      get { return m_canHorizontallyScroll; }
      set { m_canHorizontallyScroll = value; }
    }

    /// <summary>
    /// The horizontal extent equals the viewport width, so SetHorizontalOffset can only clamp to 0
    /// and the panel never scrolls sideways.
    /// </summary>
    public double ExtentWidth
    {
      get { return m_ViewportSize.Width; }
    }

    /// <summary>
    /// The row count times ItemHeight, recomputed on each measure; a change in it notifies the
    /// scroll owner.
    /// </summary>
    double m_extentHeght;
    public double ExtentHeight
    {
      get { return m_extentHeght; }
    }

    public double ViewportWidth
    {
      get { return m_ViewportSize.Width; }
    }

    public double ViewportHeight
    {
      get { return m_ViewportSize.Height; }
    }

    public double HorizontalOffset
    {
      get { return m_scroll_offset.X; }
    }

    public double VerticalOffset
    {
      get { return m_scroll_offset.Y; }
    }

    public ScrollViewer ScrollOwner
    {
      get { return m_scrollViewer; }
      set { m_scrollViewer = value; }
    }

    /// <summary>
    /// Line moves step by one item height or width. Unlike the wheel and page methods, they do not
    /// call InvalidateScrollInfo themselves.
    /// </summary>
    public void LineDown()
    {
      SetVerticalOffset(VerticalOffset + ItemHeight);
    }

    public void LineLeft()
    {
      SetHorizontalOffset(HorizontalOffset - ItemWidth);
    }

    public void LineRight()
    {
      SetHorizontalOffset(HorizontalOffset + ItemWidth);
    }

    public void LineUp()
    {
      SetVerticalOffset(VerticalOffset - ItemHeight);
    }

    /// <summary>
    /// Converts the rectangle into the scroll viewer's coordinates. A negative Y means it lies
    /// above the view, so the offset drops by that much. A bottom edge past ViewportHeight raises
    /// the offset by the overflow. Returns the rectangle as it was before scrolling, or an empty
    /// Rect when the visual is not one of this panel's children.
    /// </summary>
    public Rect MakeVisible(Visual visual, Rect rectangle)
    {
      UIElementCollection children = InternalChildren;
      UIElement element = visual as UIElement;
      if (children.Contains(element))
      {
        rectangle = element.TransformToAncestor(m_scrollViewer).TransformBounds(rectangle);
        if (rectangle.Y < 0)
        {
          SetVerticalOffset(VerticalOffset + rectangle.Y);
          return rectangle;
        }
        else if (rectangle.Y + rectangle.Height > ViewportHeight)
        {
          SetVerticalOffset(VerticalOffset + rectangle.Y + rectangle.Height - ViewportHeight);
        }
      }
      else
      {
        return new Rect();
      }

      return rectangle;
    }

    /// <summary>
    /// Wheel and page moves notify the scroll owner at once instead of waiting for the measure
    /// pass.
    /// </summary>
    public void MouseWheelDown()
    {
      SetVerticalOffset(VerticalOffset + SystemParameters.WheelScrollLines * VirtualizingWrapPanelV.ScrollLineAmount);
      this.ScrollOwner.InvalidateScrollInfo();
    }

    public void MouseWheelLeft()
    {
      this.SetHorizontalOffset(this.HorizontalOffset - (VirtualizingWrapPanelV.ScrollLineAmount * SystemParameters.WheelScrollLines));
      this.ScrollOwner.InvalidateScrollInfo();
    }

    public void MouseWheelRight()
    {
      this.SetHorizontalOffset(this.HorizontalOffset + (VirtualizingWrapPanelV.ScrollLineAmount * SystemParameters.WheelScrollLines));
      this.ScrollOwner.InvalidateScrollInfo();
    }

    public void MouseWheelUp()
    {
      SetVerticalOffset(VerticalOffset - SystemParameters.WheelScrollLines * VirtualizingWrapPanelV.ScrollLineAmount);
      this.ScrollOwner.InvalidateScrollInfo();
    }

    public void PageDown()
    {
      SetVerticalOffset(VerticalOffset + ViewportHeight);
      this.ScrollOwner.InvalidateScrollInfo();
    }

    public void PageLeft()
    {
      this.SetHorizontalOffset(this.HorizontalOffset - this.ViewportWidth);
      this.ScrollOwner.InvalidateScrollInfo();
    }

    public void PageRight()
    {
      this.SetHorizontalOffset(this.HorizontalOffset + this.ViewportWidth);
      this.ScrollOwner.InvalidateScrollInfo();
    }

    public void PageUp()
    {
      SetVerticalOffset(VerticalOffset - ViewportHeight);
      this.ScrollOwner.InvalidateScrollInfo();
    }
    #endregion

  /// <summary>
  /// Returns min for any value at or below min, otherwise the smaller of value and max. With min 0
  /// and max 50, 70 gives 50 and -5 gives 0.
  /// </summary>
  private double clamp(double value, double min, double max)
  {
          if (value > min)
          {
              return Math.Min(value, max);
          }
          else
          {
              return min;
          }
   }

    public void SetHorizontalOffset(double offset)
    {
        this.m_scroll_offset.X = this.clamp(offset, 0.0, this.ExtentWidth - this.ViewportWidth);
        InvalidateMeasure();
    }

    public void SetVerticalOffset(double offset)
    {
        // The upper bound is the extent height less the viewport height. InvalidateMeasure then
        // has MeasureOverride realize the rows at the new offset.
        this.m_scroll_offset.Y = this.clamp(offset, 0.0, this.ExtentHeight - this.ViewportHeight);
        InvalidateMeasure();
    }
    /// <summary>
    /// _firstIndex and _showCount hold the item range realized by the last measure. MeasureOverride
    /// compares against them to decide whether to generate, and ArrangeOverride numbers children
    /// from _firstIndex.
    /// </summary>
    int _firstIndex;
    int _showCount;
    private ScrollViewer m_scrollViewer;

    protected override Size MeasureOverride(Size availableSize)
    {
      // Assume we will fill the entire viewport
      // 解决初始化ViewportWidth的问题
      if (Double.IsInfinity(availableSize.Width))
      {
          // An unbounded width falls back to 1000, so the items-per-row division gets a finite
          // width.
          availableSize.Width = 1000;
      }
      m_ViewportSize.Width = availableSize.Width;

      int oldFirstItemIndex = _firstIndex; // Save this value to detect when and if the generator has been moved.
      int oldChildCount = _showCount;
      double oldExtentHeight = m_extentHeght;

      // Get the generator position of the first visible data item
      ItemsControl itemsControl = ItemsControl.GetItemsOwner(this);
      if (null != itemsControl && null != itemsControl.Items)
      {
        int totalItemCount = itemsControl.Items.Count;
        // There is at least one item per row, even when ItemWidth exceeds the viewport. Example:
        // width 250, ItemWidth 100 and 7 items give 2 per row and 4 rows.
        int itemCountInOneLine = Math.Max((int)(ViewportWidth / ItemWidth), 1);
        int totalLineCount = (int)Math.Ceiling((double)totalItemCount / itemCountInOneLine);

        if (Double.IsInfinity(availableSize.Height))
        {
            // With unbounded height the panel asks for every row, 4 rows of 20 giving 80 in the
            // example, so the whole list gets realized.
            availableSize.Height = totalLineCount * ItemHeight;
        }
        m_ViewportSize.Height = availableSize.Height;

        // One extra row covers rows cut off at the top and bottom. A viewport of 30 with rows of
        // 20 gives ceil(1.5) + 1 = 3 rows.
        int lineCount = (int)Math.Ceiling(ViewportHeight / ItemHeight) + 1;
        m_extentHeght = totalLineCount * ItemHeight;

        //修正偏移量
        if (m_scroll_offset.Y > ExtentHeight - ViewportHeight)
        {
            // Keeps the offset inside the new extent after items or sizes change; content shorter
            // than the viewport pins it to 0.
            m_scroll_offset.Y = Math.Max(ExtentHeight - ViewportHeight, 0);
        }
        if (m_scroll_offset.Y < 0)
        {
            m_scroll_offset.Y = 0;
        }

        // Offset 25 with rows of 20 starts at row 1. In the example that makes _firstIndex 2 and
        // _showCount min(2 * 3, 7 - 2) = 5.
        int lineBeginIndex = (int)(m_scroll_offset.Y / ItemHeight);

        _firstIndex = lineBeginIndex * itemCountInOneLine;
        _showCount = Math.Min(itemCountInOneLine * lineCount, totalItemCount - _firstIndex);

        UIElementCollection children = this.InternalChildren;
        IItemContainerGenerator generator = this.ItemContainerGenerator;

        // Containers are generated only when the range moved or changed size. Otherwise the
        // children from the last pass are kept and not measured again.
        if (oldFirstItemIndex != _firstIndex || oldChildCount != _showCount)
        {
          // Produce the appropriate child elements, add to internal children collection
          // according to index first, and then stream over the collection to position children correctly
          GeneratorPosition startPos = generator.GeneratorPositionFromIndex(_firstIndex);
          // A zero Offset means item _firstIndex already has a container at child Index. Otherwise
          // the item falls after the realized item at Index, so new children go at Index + 1.
          int childIndex = (startPos.Offset == 0) ? startPos.Index : startPos.Index + 1;
          using (generator.StartAt(startPos, GeneratorDirection.Forward, true))
          {
            int endItemIndex = _firstIndex + _showCount;
            Size childConstraint = new Size(ItemWidth, ItemHeight);
            for (int itemIndex = _firstIndex; itemIndex < endItemIndex; ++itemIndex, ++childIndex)
            {
              bool bNewlyRealized = false;
              UIElement child = generator.GenerateNext(out bNewlyRealized) as UIElement;
              // Each new container is inserted at the slot matching its item, which keeps
              // InternalChildren in item order for ArrangeOverride. Already realized containers
              // are only measured.
              if (bNewlyRealized)
              {
                if (childIndex >= children.Count)
                {
                  AddInternalChild(child);
                }
                else
                {
                  InsertInternalChild(childIndex, child);
                }
                generator.PrepareItemContainer(child);
              }
              child?.Measure(childConstraint);
            }
          }
        }
      }
      else
      {
        // Without an items owner nothing is realized, and cleanUpItems below removes every child.
        _firstIndex = 0;
        _showCount = 0;
        if (Double.IsInfinity(availableSize.Height))
        {
          availableSize.Height = 0;
        }
        m_ViewportSize.Height = availableSize.Height;
      }

      // Runs on every measure. With _showCount 0 the last index is one below the first, so every
      // child is removed.
      cleanUpItems(_firstIndex, _firstIndex + _showCount - 1);

      // 刷新
      if (oldExtentHeight != m_extentHeght)
      {
            // The scroll owner re-reads the scroll values only when the extent height changed.
            ScrollOwner?.InvalidateScrollInfo();
      }

      return availableSize;
    }

    private void cleanUpItems(int firstVisibleItemIndex, int lastVisibleItemIndex)
    {
      UIElementCollection children = this.InternalChildren;
      IItemContainerGenerator generator = this.ItemContainerGenerator;
      // 从后往前移除
      for (int i = children.Count - 1; i >= 0; i--)
      {
        // Position (i, 0) names the i-th realized container, so i also indexes InternalChildren.
        // Removing from the back leaves lower indexes valid after each removal.
        GeneratorPosition childGeneratorPos = new GeneratorPosition(i, 0);
        int itemIndex = generator.IndexFromGeneratorPosition(childGeneratorPos);
        if (itemIndex < firstVisibleItemIndex || itemIndex > lastVisibleItemIndex)
        {
          // An out-of-range item is unrealized in the generator and its child removed. A child
          // with no item index is removed from the panel only, after a console note.
          if (itemIndex >= 0)
            generator.Remove(childGeneratorPos, 1);
          else
            Console.WriteLine("not find itemIndex {0}", i);
          RemoveInternalChildRange(i, 1);
        }
      }
    }
    /// <summary>
    /// Builds a text listing of each item's generator position, writes it to the console and
    /// returns it, without changing the panel.
    /// </summary>
    public string DumpGeneratorContent()
    {
      UIElementCollection children = this.InternalChildren;
      IItemContainerGenerator generator = this.ItemContainerGenerator;

      ItemsControl itemsControl = ItemsControl.GetItemsOwner(this);
      StringBuilder sb = new StringBuilder();

      string str = "Generator positions:";
      sb.AppendLine(str);
      for (int i = 0; i < itemsControl.Items.Count; i++)
      {
        GeneratorPosition childGeneratorPos = generator.GeneratorPositionFromIndex(i);
        str = "Item index=" + i + ", Generator position: index=" + childGeneratorPos.Index + ", offset=" + childGeneratorPos.Offset;
        sb.AppendLine(str);
      }
      Console.WriteLine();
      str = "$";
      sb.AppendLine(str);

      System.Console.WriteLine(sb.ToString());
      return sb.ToString();
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        ItemsControl itemsControl = ItemsControl.GetItemsOwner(this);
      if ((null == itemsControl) || (null == itemsControl.Items))
      {
        return finalSize;
      }
      UIElementCollection children = InternalChildren;

      int itemIndex = _firstIndex;
      int itemCountInOneLine = Math.Max((int)(ViewportWidth / ItemWidth), 1);
      double vOffset = VerticalOffset;

      for (int i = 0; i < children.Count; i++)
      {
        UIElement child = children[i];
        // Children are placed by item index. Index 5 with 2 per row, rows of 20 and offset 25
        // lands at x 100, y 40 - 25 = 15, sized to the child's measured size.
        double xc = (itemIndex % itemCountInOneLine) * ItemWidth;
        double yc = (itemIndex / itemCountInOneLine) * ItemHeight - vOffset;
        Rect rect = new Rect(new Point(xc, yc), child.DesiredSize);
        child.Arrange(rect);
        itemIndex++;
      }

      return finalSize;
    }

    protected override void BringIndexIntoView(int index)
    {
      ItemsControl itemsControl = ItemsControl.GetItemsOwner(this);
      int totalItemCount = itemsControl.Items.Count;
      int itemCountInOneLine = Math.Max((int)(ViewportWidth / ItemWidth), 1);
      // Integer division gives the row. Subtracting half the viewport and adding half a row aims
      // that row at the viewport middle. Example: index 9, 4 per row, height 20, viewport 50 gives
      // 40 - 25 + 10 = 25, and aligning to a row head takes it to 20. SetVerticalOffset clamps
      // results near either end.
      double Offset = index / itemCountInOneLine * ItemHeight - ViewportHeight / 2;
      Offset += ItemHeight / 2;//item的高度的中间
      Offset -= Math.Abs(Offset) % ItemHeight;//对齐到某一行的头
      SetVerticalOffset(Offset);
      this.ScrollOwner.InvalidateScrollInfo();
    }

    protected override void OnItemsChanged(object sender, ItemsChangedEventArgs args)
    {
      base.OnItemsChanged(sender, args);

      switch (args.Action)
      {
        // A reset drops every child and container, so the next measure rebuilds from nothing.
        case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
          {
            // 全量更新时会调用
            RemoveInternalChildRange(0, InternalChildren.Count);
            ItemContainerGenerator.RemoveAll();
          }
          break;
        case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
        case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
        case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
          {
            GeneratorPosition position = args.Position;
            // A realized item has Offset 0 and its child sits at Index in InternalChildren; an item
            // with no container has no child, so ItemUICount is 0 and nothing is removed.
            int childInternalIndex = position.Index;
            int itemCount = args.ItemUICount;
            if (childInternalIndex >= 0 && childInternalIndex + itemCount <= InternalChildren.Count)
            {
              RemoveInternalChildRange(childInternalIndex, itemCount);
            }
          }
          break;
      }

      // Clearing the remembered range makes the next measure regenerate whenever any item is in
      // view; Add actions reach only this step.
      _firstIndex = 0;
      _showCount = 0;
    }
  }
}
