// Stand-in for the Microsoft Surface SDK 1.0 (a device's SDK that no registry serves): only what Surfium
// calls. No contact arrives here: the events are declared, and nothing raises them.
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Microsoft.Surface.Presentation
{
    public delegate void ContactEventHandler(object sender, ContactEventArgs e);

    /// <summary>
    /// A finger or object on the table, at a point of the screen, turned by an angle in degrees.
    /// </summary>
    public class Contact : InputDevice
    {
        private Point screenPosition;
        private double orientation;

        public Contact(Point screenPosition, double orientation)
        {
            this.screenPosition = screenPosition;
            this.orientation = orientation;
        }

        public override IInputElement Target
        {
            get { return null; }
        }

        public override PresentationSource ActiveSource
        {
            get { return null; }
        }

        public Point GetCenterPosition(IInputElement relativeTo)
        {
            return ((Visual)relativeTo).PointFromScreen(screenPosition);
        }

        public double GetOrientation(IInputElement relativeTo)
        {
            return orientation;
        }
    }

    public class ContactEventArgs : InputEventArgs
    {
        public ContactEventArgs(Contact contact, int timestamp)
            : base(contact, timestamp)
        {
        }

        public Contact Contact
        {
            get { return (Contact)Device; }
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            ((ContactEventHandler)genericHandler)(genericTarget, this);
        }
    }

    /// <summary>
    /// The contact events that the controls expose.
    /// </summary>
    public static class Contacts
    {
        public static readonly RoutedEvent PreviewContactDownEvent = EventManager.RegisterRoutedEvent("PreviewContactDown", RoutingStrategy.Tunnel, typeof(ContactEventHandler), typeof(Contacts));
        public static readonly RoutedEvent PreviewContactUpEvent = EventManager.RegisterRoutedEvent("PreviewContactUp", RoutingStrategy.Tunnel, typeof(ContactEventHandler), typeof(Contacts));
        public static readonly RoutedEvent GotContactCaptureEvent = EventManager.RegisterRoutedEvent("GotContactCapture", RoutingStrategy.Bubble, typeof(ContactEventHandler), typeof(Contacts));
        public static readonly RoutedEvent ContactTapGestureEvent = EventManager.RegisterRoutedEvent("ContactTapGesture", RoutingStrategy.Bubble, typeof(ContactEventHandler), typeof(Contacts));
        public static readonly RoutedEvent ContactHoldGestureEvent = EventManager.RegisterRoutedEvent("ContactHoldGesture", RoutingStrategy.Bubble, typeof(ContactEventHandler), typeof(Contacts));
    }
}
