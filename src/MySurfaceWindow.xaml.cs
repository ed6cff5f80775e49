/*
 * Top-level Surface window whose ScatterView hosts browser windows. A hold on the empty backing
 * grid opens a new MyWindow at the contact. Dropping a MyDragCursor dragged from a menu item onto
 * the grid opens a MyWindow for that cursor's link at the drop point. Activation handlers are
 * attached in the constructor and detached on close.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using Microsoft.Surface;
using Microsoft.Surface.Presentation;
using Microsoft.Surface.Presentation.Controls;
using Surfium.Properties;

namespace Surfium
{
    public partial class MySurfaceWindow : SurfaceWindow
    {
        public MySurfaceWindow()
        {
            InitializeComponent();            

            this.ContactHoldGesture += new ContactEventHandler(MySurfaceWindow_ContactHoldGesture);

            AddActivationHandlers();
        }

        private void MySurfaceWindow_ContactHoldGesture(object sender, Microsoft.Surface.Presentation.ContactEventArgs e)
        {
            // Holds that land on child elements such as existing windows report another
            // OriginalSource and are ignored.
            if (e.OriginalSource == BackingGrid)
            {
                MyWindow newWindow = new MyWindow();
                newWindow.Center = e.Contact.GetCenterPosition(this.scatterView);
                newWindow.Orientation = e.Contact.GetOrientation(this.scatterView) + 90;
                scatterView.Items.Add(newWindow);
                // The added event is raised only after Items.Add, so the window is already inside
                // the ScatterView when its handlers run.
                newWindow.RaiseAddedEvent();
            }
        }

        // Occurs when the window has closed. 
        protected override void OnClosed(EventArgs e)
        {
            // The static ApplicationLauncher events keep a reference to this window through its
            // handlers, so the handlers are detached when it closes.
            base.OnClosed(e);

            // Remove handlers for window availability events
            RemoveActivationHandlers();
        }


        /// <summary>
        /// Adds handlers for window availability events.
        /// </summary>
        private void AddActivationHandlers()
        {
            // Subscribe to surface application activation events
            ApplicationLauncher.ApplicationActivated += OnApplicationActivated;
            ApplicationLauncher.ApplicationPreviewed += OnApplicationPreviewed;
            ApplicationLauncher.ApplicationDeactivated += OnApplicationDeactivated;
        }

        /// <summary>
        /// Removes handlers for window availability events.
        /// </summary>
        private void RemoveActivationHandlers()
        {
            // Unsubscribe from surface application activation events
            ApplicationLauncher.ApplicationActivated -= OnApplicationActivated;
            ApplicationLauncher.ApplicationPreviewed -= OnApplicationPreviewed;
            ApplicationLauncher.ApplicationDeactivated -= OnApplicationDeactivated;
        }


        private void OnApplicationActivated(object sender, EventArgs e)
        {
        }

        private void OnApplicationPreviewed(object sender, EventArgs e)
        {
        }

        private void OnApplicationDeactivated(object sender, EventArgs e)
        {
        }

        private void Grid_DragEnter(object sender, SurfaceDragDropEventArgs e)
        {
            // Expects the dragged cursor visual to be a MyDragCursor, as MyMenuItem creates, and
            // raises its enter event while it is over the grid.
            MyDragCursor cur = e.Cursor.Visual as MyDragCursor;
            cur.RaiseDroppableNewEnterEvent();
        }

        private void Grid_DragLeave(object sender, SurfaceDragDropEventArgs e)
        {
            // Counterpart of DragEnter, raised when the cursor leaves the grid.
            MyDragCursor cur = e.Cursor.Visual as MyDragCursor;
            cur.RaiseDroppableNewLeaveEvent();
        }

        private void Grid_Drop(object sender, SurfaceDragDropEventArgs e)
        {
            MyDragCursor cur = e.Cursor.Visual as MyDragCursor;

            // Opens the cursor's Link, which MyMenuItem's checkDraggable has already made
            // absolute, at the cursor's position and orientation in the ScatterView.
            MyWindow win = new MyWindow(cur.Link);
            win.Center = e.Cursor.GetPosition(this.scatterView);
            win.Orientation = e.Cursor.GetOrientation(this.scatterView);
            this.scatterView.Items.Add(win);

            win.RaiseAddedEvent();
        }
    }
}
