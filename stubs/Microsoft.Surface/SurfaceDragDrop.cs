// Stand-in for the Microsoft Surface SDK 1.0 (a device's SDK that no registry serves): only what Surfium
// calls. No contact moves a drag cursor here, so nothing raises the drag events.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Microsoft.Surface.Presentation
{
    public static class SurfaceDragDrop
    {
        public static readonly RoutedEvent DragEnterEvent = EventManager.RegisterRoutedEvent("DragEnter", RoutingStrategy.Bubble, typeof(EventHandler<SurfaceDragDropEventArgs>), typeof(SurfaceDragDrop));
        public static readonly RoutedEvent DragLeaveEvent = EventManager.RegisterRoutedEvent("DragLeave", RoutingStrategy.Bubble, typeof(EventHandler<SurfaceDragDropEventArgs>), typeof(SurfaceDragDrop));
        public static readonly RoutedEvent DropEvent = EventManager.RegisterRoutedEvent("Drop", RoutingStrategy.Bubble, typeof(EventHandler<SurfaceDragDropEventArgs>), typeof(SurfaceDragDrop));

        public static void AddDragEnterHandler(DependencyObject element, EventHandler<SurfaceDragDropEventArgs> handler)
        {
            ((UIElement)element).AddHandler(DragEnterEvent, handler);
        }

        public static void RemoveDragEnterHandler(DependencyObject element, EventHandler<SurfaceDragDropEventArgs> handler)
        {
            ((UIElement)element).RemoveHandler(DragEnterEvent, handler);
        }

        public static void AddDragLeaveHandler(DependencyObject element, EventHandler<SurfaceDragDropEventArgs> handler)
        {
            ((UIElement)element).AddHandler(DragLeaveEvent, handler);
        }

        public static void RemoveDragLeaveHandler(DependencyObject element, EventHandler<SurfaceDragDropEventArgs> handler)
        {
            ((UIElement)element).RemoveHandler(DragLeaveEvent, handler);
        }

        public static void AddDropHandler(DependencyObject element, EventHandler<SurfaceDragDropEventArgs> handler)
        {
            ((UIElement)element).AddHandler(DropEvent, handler);
        }

        public static void RemoveDropHandler(DependencyObject element, EventHandler<SurfaceDragDropEventArgs> handler)
        {
            ((UIElement)element).RemoveHandler(DropEvent, handler);
        }

        /// <summary>
        /// Starts a drag of the element under cursorVisual, held by the given contacts. The drag
        /// begins, and the stand-in has no contact to move it.
        /// </summary>
        public static bool BeginDragDrop(ItemsControl dragSource, FrameworkElement draggedElement, FrameworkElement cursorVisual, object data, IEnumerable<InputDevice> devices, DragDropEffects allowedEffects)
        {
            // Returns true without starting anything: no cursor appears and no drag event is
            // raised, unlike the Surface SDK, whose method starts the drag and returns whether it
            // could.
            return true;
        }
    }

    /// <summary>
    /// The visual that follows a dragging contact.
    /// </summary>
    public class SurfaceDragCursor
    {
        private FrameworkElement visual;
        private Contact contact;

        public SurfaceDragCursor(FrameworkElement visual, Contact contact)
        {
            this.visual = visual;
            this.contact = contact;
        }

        public FrameworkElement Visual
        {
            get { return visual; }
        }

        public Point GetPosition(IInputElement relativeTo)
        {
            return contact.GetCenterPosition(relativeTo);
        }

        public double GetOrientation(IInputElement relativeTo)
        {
            return contact.GetOrientation(relativeTo);
        }
    }

    public class SurfaceDragDropEventArgs : RoutedEventArgs
    {
        private SurfaceDragCursor cursor;

        public SurfaceDragDropEventArgs(RoutedEvent routedEvent, SurfaceDragCursor cursor)
            : base(routedEvent)
        {
            this.cursor = cursor;
        }

        public SurfaceDragCursor Cursor
        {
            get { return cursor; }
        }
    }
}
