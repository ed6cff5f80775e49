/*
 * Popup text editor for a page form field that holds the id of the component being edited. Every
 * change in its inner text box is forwarded as a bubbling TextChanged routed event, so an ancestor
 * can read InputText and ComponentId and push the text to the page. Pressing Return hides it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Surface;
using Microsoft.Surface.Presentation;
using Microsoft.Surface.Presentation.Controls;

namespace Surfium
{
    /// <summary>
    /// Interaction logic for MyPopUp.xaml
    /// </summary>
    public partial class MyPopUp : SurfaceUserControl
    {
        #region Custom routed events

        /// <summary>
        /// Registered as bubbling so that a handler on any containing element receives it.
        /// </summary>
        public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent("TextChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyPopUp));

        public event RoutedEventHandler TextChanged
        {
            add
            {
                AddHandler(TextChangedEvent, value);
            }
            remove
            {
                RemoveHandler(TextChangedEvent, value);
            }
        }

        /// <summary>
        /// Raises the 'TextChanged' event.
        /// </summary>
        public void RaiseTextChangedEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(MyPopUp.TextChangedEvent);
            RaiseEvent(newEventArgs);
        }

        #endregion
        #region Properties
        public SurfaceTextBox InputText
        {
            get { return inputText; }
        }
        private int componentId;

        public int ComponentId
        {
            get { return componentId; }
            set { componentId = value; }
        }
        #endregion

        public MyPopUp()
        {
            InitializeComponent();
            inputText.TextChanged += new TextChangedEventHandler(inputText_TextChanged);
        }

        /// <summary>
        /// Stores the target component and preloads the text; setting Text raises TextChanged when
        /// the new text differs.
        /// </summary>
        public void set(int componentId, FormType type, String label)
        {
            this.componentId = componentId;
            inputText.Text = label;
        }

        private void inputText_TextChanged(object sender, TextChangedEventArgs e)
        {
            RaiseTextChangedEvent();
        }

        private void inputText_KeyDown(object sender, KeyEventArgs e)
        {
            // Return only hides the popup; the text has already gone out through the earlier
            // TextChanged events.
            if (e.Key == Key.Return)
                this.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Focuses only when focus is elsewhere, then selects all so that the first key typed
        /// replaces the preloaded text.
        /// </summary>
        public void focus()
        {
            if(!this.inputText.IsKeyboardFocusWithin){
                inputText.Focus();
            }
            inputText.SelectAll();
        }
    }
}
