// Stand-in for the Microsoft Surface SDK 1.0 (a device's SDK that no registry serves): only what Surfium
// calls, on plain WPF controls. No contact arrives, nothing is laid out as on the table and nothing is drawn
// beyond what WPF draws for the base controls.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.Surface.Presentation;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/surface/2008", "Microsoft.Surface.Presentation")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/surface/2008", "Microsoft.Surface.Presentation.Controls")]

namespace Microsoft.Surface.Presentation.Controls
{
    public class SurfaceWindow : Window
    {
        public event ContactEventHandler ContactHoldGesture
        {
            add { AddHandler(Contacts.ContactHoldGestureEvent, value); }
            remove { RemoveHandler(Contacts.ContactHoldGestureEvent, value); }
        }
    }

    public class SurfaceUserControl : UserControl
    {
    }

    public class SurfaceTextBox : TextBox
    {
    }

    public class ScatterView : ItemsControl
    {
    }

    public class ScatterViewItem : ContentControl
    {
        private Point center;
        private double orientation;

        /// <summary>
        /// Center and Orientation are plain fields here: setting them moves or turns nothing on
        /// screen, unlike the Surface SDK, where they are dependency properties that place and
        /// rotate the item.
        /// </summary>
        public Point Center
        {
            get { return center; }
            set { center = value; }
        }

        public double Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        public event ContactEventHandler ContactTapGesture
        {
            add { AddHandler(Contacts.ContactTapGestureEvent, value); }
            remove { RemoveHandler(Contacts.ContactTapGestureEvent, value); }
        }
    }

    public class ElementMenu : ItemsControl
    {
        public event ContactEventHandler GotContactCapture
        {
            add { AddHandler(Contacts.GotContactCaptureEvent, value); }
            remove { RemoveHandler(Contacts.GotContactCaptureEvent, value); }
        }
    }

    public class ElementMenuItem : HeaderedItemsControl
    {
        // No contact arrives here, so none is ever captured.
        private List<Contact> contactsCapturedWithin = new List<Contact>();

        public IEnumerable<Contact> ContactsCapturedWithin
        {
            get { return contactsCapturedWithin; }
        }

        public bool IsPressed
        {
            get { return contactsCapturedWithin.Count > 0; }
        }

        public event ContactEventHandler PreviewContactDown
        {
            add { AddHandler(Contacts.PreviewContactDownEvent, value); }
            remove { RemoveHandler(Contacts.PreviewContactDownEvent, value); }
        }

        public event ContactEventHandler PreviewContactUp
        {
            add { AddHandler(Contacts.PreviewContactUpEvent, value); }
            remove { RemoveHandler(Contacts.PreviewContactUpEvent, value); }
        }
    }
}
