/*
 * Acts as a labelled, image-bearing drag cursor that reports which of three drop target kinds it
 * is over. Six bubbling routed events come in Enter/Leave pairs, one pair per kind. Outside code
 * calls the Raise methods. Both constructors register the cursor's own handlers, so each raise
 * first toggles link_new, link_this or link_other and then climbs to ancestors. The full
 * constructor stores text, link, image and owning window, then sizes the sphere by whether contact
 * was direct.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Automation.Peers;

using Microsoft.Surface.Presentation;
using Microsoft.Surface.Presentation.Controls;


namespace Surfium
{
    public partial class MyDragCursor : SurfaceUserControl
    {
        /// <summary>
        /// Registered once per type as static fields; Bubble routing means a raise on the cursor
        /// reaches its own handlers first and then every listening ancestor.
        /// </summary>
        public static readonly RoutedEvent DroppableNewLeaveEvent = EventManager.RegisterRoutedEvent("DroppableNewLeave", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyDragCursor));
        public static readonly RoutedEvent DroppableNewEnterEvent = EventManager.RegisterRoutedEvent("DroppableNewEnter", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyDragCursor));

        /// <summary>
        /// The This pair mirrors the New pair but drives link_this instead.
        /// </summary>
        public static readonly RoutedEvent DroppableThisLeaveEvent = EventManager.RegisterRoutedEvent("DroppableThisLeave", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyDragCursor));
        public static readonly RoutedEvent DroppableThisEnterEvent = EventManager.RegisterRoutedEvent("DroppableThisEnter", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyDragCursor));

        /// <summary>
        /// The Other pair drives link_other; all six use the plain RoutedEventHandler signature, so
        /// no data travels with them.
        /// </summary>
        public static readonly RoutedEvent DroppableOtherLeaveEvent = EventManager.RegisterRoutedEvent("DroppableOtherLeave", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyDragCursor));
        public static readonly RoutedEvent DroppableOtherEnterEvent = EventManager.RegisterRoutedEvent("DroppableOtherEnter", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyDragCursor));

        /// <summary>
        /// Set only by the full constructor; the parameterless one leaves it false and never calls
        /// testDirectContact, so its sizes come from XAML alone.
        /// </summary>
        Boolean directContact = false;

        /// <summary>
        /// Owning window handed in by the full constructor; nothing in this control reads it, it is
        /// only exposed through Source.
        /// </summary>
        MyWindow source;
        public MyWindow Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }

        public MyDragCursor()
        {
            InitializeComponent();
            AddHandlers();
        }
        /// <summary>
        /// The parameter named source hides the field, hence this.source; Label is assigned through
        /// its setter so the visible text updates at once.
        /// </summary>
        public MyDragCursor(String label, String link, Boolean dc, ImageSource isr, MyWindow source)
        {
            InitializeComponent();
            this.source = source;
            this.Label = label;
            this.link = link;
            directContact = dc;
            inner_image.Source = isr;
            AddHandlers();
            
            // Runs last so it sees the dc value stored above and the sphere already created by
            // InitializeComponent.
            testDirectContact();
        }

        String label;
        public String Label
        {
            get
            {
                return label;
            }
            // Also writes inner_label, so setting it before InitializeComponent would fail because
            // that element does not yet exist.
            set
            {
                label = value;
                inner_label.Text = value;
            }
        }
        /// <summary>
        /// Stored only; unlike Label it has no visual counterpart in this control.
        /// </summary>
        private String link;
        public String Link
        {
            get
            {
                return link;
            }
            set
            {
                link = value;
            }
        }

        /// <summary>
        /// Custom add/remove route subscriptions through the WPF handler store rather than a
        /// delegate field, so ancestors attaching with AddHandler share the same list.
        /// </summary>
        public event RoutedEventHandler DroppableNewLeave
        {
            add { AddHandler(DroppableNewLeaveEvent, value); }
            remove { RemoveHandler(DroppableNewLeaveEvent, value); }
        }
        /// <summary>
        /// Raise methods only announce the transition; the cursor's own handlers below show or hide
        /// the matching overlay border.
        /// </summary>
        public void RaiseDroppableNewLeaveEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DroppableNewLeaveEvent);
            RaiseEvent(newEventArgs);
        }
        public event RoutedEventHandler DroppableNewEnter
        {
            add { AddHandler(DroppableNewEnterEvent, value); }
            remove { RemoveHandler(DroppableNewEnterEvent, value); }
        }
        public void RaiseDroppableNewEnterEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DroppableNewEnterEvent);
            RaiseEvent(newEventArgs);
        }
        
        public event RoutedEventHandler DroppableThisLeave
        {
            add { AddHandler(DroppableThisLeaveEvent, value); }
            remove { RemoveHandler(DroppableThisLeaveEvent, value); }
        }
        public void RaiseDroppableThisLeaveEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DroppableThisLeaveEvent);
            RaiseEvent(newEventArgs);
        }
        public event RoutedEventHandler DroppableThisEnter
        {
            add { AddHandler(DroppableThisEnterEvent, value); }
            remove { RemoveHandler(DroppableThisEnterEvent, value); }
        }
        public void RaiseDroppableThisEnterEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DroppableThisEnterEvent);
            RaiseEvent(newEventArgs);
        }

        public event RoutedEventHandler DroppableOtherLeave
        {
            add { AddHandler(DroppableOtherLeaveEvent, value); }
            remove { RemoveHandler(DroppableOtherLeaveEvent, value); }
        }
        public void RaiseDroppableOtherLeaveEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DroppableOtherLeaveEvent);
            RaiseEvent(newEventArgs);
        }
        public event RoutedEventHandler DroppableOtherEnter
        {
            add { AddHandler(DroppableOtherEnterEvent, value); }
            remove { RemoveHandler(DroppableOtherEnterEvent, value); }
        }
        public void RaiseDroppableOtherEnterEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(DroppableOtherEnterEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Each Enter shows the cue of its drop target kind, each Leave hides it.
        /// </summary>
        private void AddHandlers()
        {
            // Enter and Leave are not counted: two Enters then one Leave hide the cue, and a Leave
            // with no Enter just hides an already hidden element.
            this.DroppableNewEnter += new RoutedEventHandler(MyDragCursor_DroppableNewEnter);
            this.DroppableNewLeave += new RoutedEventHandler(MyDragCursor_DroppableNewLeave);
            this.DroppableThisEnter += new RoutedEventHandler(MyDragCursor_DroppableThisEnter);
            this.DroppableThisLeave += new RoutedEventHandler(MyDragCursor_DroppableThisLeave);
            this.DroppableOtherEnter += new RoutedEventHandler(MyDragCursor_DroppableOtherEnter);
            this.DroppableOtherLeave += new RoutedEventHandler(MyDragCursor_DroppableOtherLeave);
        }

        void MyDragCursor_DroppableNewEnter(object sender, RoutedEventArgs e)
        {
            link_new.Visibility = Visibility.Visible;
        }

        void MyDragCursor_DroppableNewLeave(object sender, RoutedEventArgs e)
        {
            // Hidden, not Collapsed, keeps the element's layout space, so the cursor does not
            // change size as cues come and go.
            link_new.Visibility = Visibility.Hidden;
        }

        void MyDragCursor_DroppableThisEnter(object sender, RoutedEventArgs e)
        {
            link_this.Visibility = Visibility.Visible;
        }

        void MyDragCursor_DroppableThisLeave(object sender, RoutedEventArgs e)
        {
            link_this.Visibility = Visibility.Hidden;
        }

        void MyDragCursor_DroppableOtherEnter(object sender, RoutedEventArgs e)
        {
            link_other.Visibility = Visibility.Visible;
        }

        void MyDragCursor_DroppableOtherLeave(object sender, RoutedEventArgs e)
        {
            link_other.Visibility = Visibility.Hidden;
        }

        void testDirectContact()
        {
            // Example: with dc true the sphere gets the OsmoBrush resource and measures
            // MenuItemDCSize in both directions, while the control keeps its XAML size.
            if (directContact)
            {
                sphere.Background = (RadialGradientBrush)this.Resources["OsmoBrush"];
                sphere.Height = Properties.Settings.Default.MenuItemDCSize;
                sphere.Width = Properties.Settings.Default.MenuItemDCSize;
            }
            else
            {
                // Without direct contact the sphere shrinks to MenuItemSize but the control itself
                // takes MenuItemDCSize, so the outer footprint equals the direct-contact sphere
                // and only the inner circle differs; the brush stays as XAML sets it.
                sphere.Height = Properties.Settings.Default.MenuItemSize;
                sphere.Width = Properties.Settings.Default.MenuItemSize;
                this.Height = Properties.Settings.Default.MenuItemDCSize;
                this.Width = Properties.Settings.Default.MenuItemDCSize;
            }
        }
    }
}
