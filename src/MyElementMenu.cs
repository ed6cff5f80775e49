/*
 * Extends the Surface element menu with three bubbling routed events marking the start of a load,
 * a successful load and an empty result. Nothing in this class raises them on its own; outside
 * code calls the matching Raise method, and handlers on the menu or any ancestor receive it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Automation.Peers;


using Awesomium.Core;

using Microsoft.Surface.Presentation;
using Microsoft.Surface.Presentation.Controls;
using System.Windows.Controls.Primitives;

namespace Surfium
{
    public class MyElementMenu : ElementMenu
    {
        /// <summary>
        /// Static registration yields one identifier per event for the whole type; handlers
        /// attached through the CLR events below land in the same store as AddHandler calls.
        /// </summary>
        public static readonly RoutedEvent LoadingStartedEvent = EventManager.RegisterRoutedEvent("LoadingStarted", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyElementMenu));
        public static readonly RoutedEvent LoadingSuccessfulEvent = EventManager.RegisterRoutedEvent("LoadingSuccessful", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyElementMenu));
        public static readonly RoutedEvent LoadedEmptyEvent = EventManager.RegisterRoutedEvent("LoadedEmpty", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyElementMenu));


        public MyElementMenu()
        { 
        }


        public event RoutedEventHandler LoadingStarted
        {
            add { AddHandler(LoadingStartedEvent, value); }
            remove { RemoveHandler(LoadingStartedEvent, value); }
        }

        public event RoutedEventHandler LoadingSuccessful
        {
            add { AddHandler(LoadingSuccessfulEvent, value); }
            remove { RemoveHandler(LoadingSuccessfulEvent, value); }
        }

        public event RoutedEventHandler LoadedEmpty
        {
            add { AddHandler(LoadedEmptyEvent, value); }
            remove { RemoveHandler(LoadedEmptyEvent, value); }
        }


        /// <summary>
        /// Each Raise builds fresh RoutedEventArgs whose source becomes this menu, so a listener
        /// can tell which menu reported.
        /// </summary>
        public void RaiseLoadingStartedEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(LoadingStartedEvent);
            RaiseEvent(newEventArgs);
        }

        public void RaiseLoadingSuccessfulEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(LoadingSuccessfulEvent);
            RaiseEvent(newEventArgs);
        }

        public void RaiseLoadedEmptyEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(LoadedEmptyEvent);
            RaiseEvent(newEventArgs);
        }
    }
}
