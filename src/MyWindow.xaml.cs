/*
 * A Surface table item that hosts a web page and lets touches work on its elements. The
 * constructor only stores the start address, so the page loads when RaiseAddedEvent is called.
 * After each load a script tag is added to the page. A tap on the page asks that script, through
 * surfium.select, for the elements under the finger and builds the element menu from the answer.
 * Public methods let callers navigate, click, blink an element or open the popup for a form field.
 * Each text change in the popup is written back into the page, and drag-drop handlers send a
 * dropped link to this window.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

using Microsoft.Surface.Presentation;
using Microsoft.Surface.Presentation.Controls;
using Surfium.Properties;

namespace Surfium
{
    /// <summary>
    /// A browser window on the table: the page, its element menu and the popup that fills its fields.
    /// </summary>
    public partial class MyWindow : ScatterViewItem
    {
        #region Custom routed events

        /// <summary>
        /// Raised once the window has been added to the ScatterView; the window loads its page then.
        /// </summary>
        public static readonly RoutedEvent AddedEvent = EventManager.RegisterRoutedEvent("Added", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyWindow));

        public event RoutedEventHandler Added
        {
            add { AddHandler(AddedEvent, value); }
            remove { RemoveHandler(AddedEvent, value); }
        }

        /// <summary>
        /// Nothing loads until this is called, because MyWindow_Added, which loads startLink, runs
        /// only on AddedEvent. The event bubbles, so handlers on the window's ancestors get it too.
        /// </summary>
        public void RaiseAddedEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(AddedEvent);
            RaiseEvent(newEventArgs);
        }

        #endregion

        /// <summary>
        /// The address loaded when the window is Added.
        /// </summary>
        private String startLink;

        /// <summary>
        /// Opens at the address stored in the application settings as StartupUrl.
        /// </summary>
        public MyWindow()
            : this(Settings.Default.StartupUrl)
        {
        }

        public MyWindow(String link)
        {
            // Must run first: webControl, elementMenu and popUp are created by InitializeComponent
            // and are null until then, so the subscriptions below would throw.
            InitializeComponent();
            startLink = link;

            this.Added += new RoutedEventHandler(MyWindow_Added);
            this.ContactTapGesture += new ContactEventHandler(MyWindow_ContactTapGesture);
            webControl.LoadCompleted += new EventHandler(webControl_LoadCompleted);
            elementMenu.LoadingSuccessful += new RoutedEventHandler(elementMenu_LoadingSuccessful);
            elementMenu.LoadedEmpty += new RoutedEventHandler(elementMenu_LoadedEmpty);
            popUp.TextChanged += new RoutedEventHandler(popUp_TextChanged);
        }

        /// <summary>
        /// The address of the page shown.
        /// </summary>
        public String Source
        {
            get { return webControl.Source; }
        }

        private void MyWindow_Added(object sender, RoutedEventArgs e)
        {
            webControl.LoadURL(startLink);
        }

        private void webControl_LoadCompleted(object sender, EventArgs e)
        {
            // Runs after every completed load, navigations included, so each new page gets the tag
            // again; the surfium calls below rely on that script. The address is quoted through
            // ToJavascriptString, so a quote in the setting cannot end the string early.
            webControl.ExecuteJavascript("var surfiumScript = document.createElement('script'); surfiumScript.src = " + ToJavascriptString(Settings.Default.JSUserRef) + "; (document.head || document.documentElement).appendChild(surfiumScript);");
        }

        private void MyWindow_ContactTapGesture(object sender, ContactEventArgs e)
        {
            // Only a tap on the page itself asks for its elements, not one on the menu or the popup.
            if (e.OriginalSource != webControl)
            {
                return;
            }

            // Taken relative to webControl, so page coordinates match; the casts below cut
            // fractions off, so (120.7, 45.2) is sent as 120, 45.
            Point p = e.Contact.GetCenterPosition(webControl);
            String delim = Settings.Default.StringDelim;
            String empty = Settings.Default.EmptyStringRepre;

            elementMenu.RaiseLoadingStartedEvent();
            // The delimiter and the empty marker are passed to the page, so the answer comes back
            // split and marked with the same strings used below.
            String answer = webControl.ExecuteJavascriptWithResult("surfium.select(" + (int)p.X + ", " + (int)p.Y + ", " + Settings.Default.SelectorSize + ", " + ToJavascriptString(delim) + ", " + ToJavascriptString(empty) + ")");

            // Seven fields a record: id, dc, type, link, label, alt, src.
            String[] fields = answer.Split(new String[] { delim }, StringSplitOptions.None);
            // Each tap replaces the menu's items; items from the previous tap are dropped.
            elementMenu.Items.Clear();
            // Only whole records are read. With 15 fields, records start at 0 and 7; at 14 the
            // test 20 < 15 fails and the last field is ignored. An empty answer splits into one
            // empty field, so no item is made.
            for (int i = 0; i + 6 < fields.Length; i += 7)
            {
                // A field that is not an integer makes Int32.Parse throw, and the exception leaves
                // this handler with the menu partly filled.
                int id = Int32.Parse(fields[i]);
                int dc = Int32.Parse(fields[i + 1]);
                int type = Int32.Parse(fields[i + 2]);
                MyMenuItem item;
                // A non-negative type builds an item from the label field alone. For a negative
                // type, the src field decides: if it differs from the empty marker, link, label,
                // alt and src are all passed; otherwise only link and label.
                if (type >= 0)
                {
                    item = new MyMenuItem(id, type, fields[i + 4], dc, this, elementMenu);
                }
                else if (!empty.Equals(fields[i + 6]))
                {
                    item = new MyMenuItem(fields[i + 3], fields[i + 4], fields[i + 5], fields[i + 6], id, dc, this, elementMenu);
                }
                else
                {
                    item = new MyMenuItem(fields[i + 3], fields[i + 4], id, dc, this, elementMenu);
                }
                elementMenu.Items.Add(item);
            }

            // The menu is placed at the tap point before it is shown.
            elementMenu.Margin = new Thickness(p.X, p.Y, 0, 0);
            if (elementMenu.Items.Count > 0)
            {
                // Exactly one of these is raised, so the menu ends either shown or hidden.
                elementMenu.RaiseLoadingSuccessfulEvent();
            }
            else
            {
                elementMenu.RaiseLoadedEmptyEvent();
            }
        }

        private void elementMenu_LoadingSuccessful(object sender, RoutedEventArgs e)
        {
            // Removes any fade left by hideMenu_Animate; without this a menu faded to opacity 0
            // would stay invisible though marked Visible.
            elementMenu.BeginAnimation(UIElement.OpacityProperty, null);
            elementMenu.Visibility = Visibility.Visible;
        }

        private void elementMenu_LoadedEmpty(object sender, RoutedEventArgs e)
        {
            elementMenu.Visibility = Visibility.Hidden;
        }

        public void navigate(String link)
        {
            // The menu is faded out before the load; the new page then gets the script tag again
            // through LoadCompleted.
            hideMenu_Animate();
            webControl.LoadURL(link);
        }

        public void emulateClick(int id)
        {
            // The id is the one that the page sent in the record for this element.
            webControl.ExecuteJavascript("surfium.click(" + id + ")");
            hideMenu_Animate();
        }

        public void BlinkLink(int id)
        {
            webControl.ExecuteJavascript("surfium.blink(" + id + ")");
        }

        public void injectInput(int id, FormType type, String label)
        {
            hideMenu_Animate();
            // The popup keeps the id, so popUp_TextChanged writes to the same element.
            popUp.set(id, type, label);
            popUp.Visibility = Visibility.Visible;
            popUp.focus();
        }

        private void popUp_TextChanged(object sender, RoutedEventArgs e)
        {
            // Sends the whole text on every change, not just the added characters.
            webControl.ExecuteJavascript("surfium.setValue(" + popUp.ComponentId + ", " + ToJavascriptString(popUp.InputText.Text) + ")");
        }

        /// <summary>
        /// Fades the menu out, then hides it.
        /// </summary>
        public void hideMenu_Animate()
        {
            // Fades from the current opacity to 0 over 0.3 seconds; fade_Completed then hides the
            // menu.
            DoubleAnimation fade = new DoubleAnimation(0, TimeSpan.FromSeconds(0.3));
            fade.Completed += new EventHandler(fade_Completed);
            elementMenu.BeginAnimation(UIElement.OpacityProperty, fade);
        }

        private void fade_Completed(object sender, EventArgs e)
        {
            elementMenu.Visibility = Visibility.Hidden;
        }

        private void MyWindow_DragEnter(object sender, SurfaceDragDropEventArgs e)
        {
            MyDragCursor cur = e.Cursor.Visual as MyDragCursor;
            // Whether the dragged link came from this window decides which of the two events the
            // cursor gets.
            if (cur.Source == this)
            {
                cur.RaiseDroppableThisEnterEvent();
            }
            else
            {
                cur.RaiseDroppableOtherEnterEvent();
            }
            // Handled here, so that the table does not show its New cue as well.
            e.Handled = true;
        }

        private void MyWindow_DragLeave(object sender, SurfaceDragDropEventArgs e)
        {
            MyDragCursor cur = e.Cursor.Visual as MyDragCursor;
            // Mirrors MyWindow_DragEnter, so the cursor gets the leave event of the same kind.
            if (cur.Source == this)
            {
                cur.RaiseDroppableThisLeaveEvent();
            }
            else
            {
                cur.RaiseDroppableOtherLeaveEvent();
            }
            e.Handled = true;
        }

        private void MyWindow_Drop(object sender, SurfaceDragDropEventArgs e)
        {
            MyDragCursor cur = e.Cursor.Visual as MyDragCursor;
            // Loads the dragged link here instead of in a new window.
            navigate(cur.Link);
            e.Handled = true;
        }

        /// <summary>
        /// Writes text as a quoted script string that the page reads back unchanged.
        /// </summary>
        private static String ToJavascriptString(String text)
        {
            // Backslashes are doubled first, so the backslashes added by the later replacements
            // are not doubled again: a'b becomes 'a\'b'. Line breaks and the separators U+2028 and
            // U+2029 are escaped because a raw one inside a quoted string breaks the script.
            return "'" + text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029") + "'";
        }
    }
}
