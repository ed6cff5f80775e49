/*
 * Builds one entry of a Surface element menu that stands for either a page link or a form control,
 * and turns touches on it into actions on its owning MyWindow. Each constructor sets the text and
 * data and sizes the item by its direct-contact flag. It then resolves the link to an absolute
 * URI, which decides whether the item may be dragged, and hooks the contact handlers. On contact
 * up the item navigates, clicks or injects input through the window. On contact down a draggable
 * item starts a Surface drag-and-drop with a MyDragCursor and hides itself and the menu, and a
 * pressed item makes the window blink its Id when the parent menu captures a contact.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Surfium.Properties;
using Microsoft.Surface.Presentation.Controls;
using Microsoft.Surface.Presentation;


namespace Surfium
{
    /// <summary>
    /// Interaction logic for MyMenuItem.xaml
    /// </summary>
    public partial class MyMenuItem : ElementMenuItem
    {
        private string label;

        public string Label
        {
            get { return label; }
            // Writes through to the XAML text block, so it can only be set after
            // InitializeComponent has run.
            set { label = value; inner_label.Text = value; }
        }
        private MyWindow window;

        public MyWindow Window
        {
            get { return window; }
            set { window = value; }
        }
        private string link;

        public string Link
        {
            get { return link; }
            set { link = value; }
        }
        private ElementMenu parent;

        public ElementMenu Parent_menu
        {
            get { return parent; }
            set { parent = value; }
        }
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Form control kind, set only by the form constructor, whose items have a null link.
        /// </summary>
        private FormType type;
        /// <summary>
        /// For link items this is the alternative text; for form items it is the label passed in,
        /// which becomes the injected starting text.
        /// </summary>
        private string alt;

        /// <summary>
        /// Whether the item was built for direct contact; it chooses the size and is handed to the
        /// drag cursor.
        /// </summary>
        private bool dc;
        /// <summary>
        /// Set only by checkDraggable once the link resolves to an absolute URI; it guards starting
        /// a drag.
        /// </summary>
        private bool draggable;

        public delegate void ChangingHandler(object sender, LinkArgs aa);
        public delegate void ChangingOverHandler(object sender, OverArgs aa);

        /// <summary>
        /// A label equal to the configured empty marker falls back to alt, then to "Image"; with
        /// the default marker "Empty", label "Empty" and alt "Logo" give Label "Logo". Window, link
        /// and Parent_menu are set before checkDraggable and AddHandlers, which read them.
        /// </summary>
        public MyMenuItem(String link, String label, String alt, String src, int id, int dc, MyWindow window, ElementMenu parent)
        {
            InitializeComponent();

            ImageSource = src;
            if (Settings.Default.EmptyStringRepre.Equals(label)) {
                if (!Settings.Default.EmptyStringRepre.Equals(alt)) {
                    Label = alt;
                }
                else
                {
                    Label = "Image";
                }
            }
            else
            {
                Label = label;
            }
            this.alt = alt;
            Link = link;
            Id = id;
            Window = window;
            Parent_menu = parent;
            directContact(dc == 1);
            checkDraggable();
            AddHandlers();
        }

        /// <summary>
        /// Link constructor without an image: the label is used as given and no image source is
        /// assigned.
        /// </summary>
        public MyMenuItem(String link, String label, int id, int dc, MyWindow window, ElementMenu parent)
        {
            InitializeComponent();

            Label = label;
            Link = link;
            Id = id;
            Window = window;
            Parent_menu = parent;
            directContact(dc == 1);
            checkDraggable();
            AddHandlers();
        }

        /// <summary>
        /// Type 0 to 3 maps to text input, password, submit and button, and any other value throws.
        /// Type 2 with label "Go" gives "Go (Submit button)", and with "" gives "Submit button".
        /// Link is null, so checkDraggable fails and the item is never draggable.
        /// </summary>
        public MyMenuItem(int id, int type, String label, int dc, MyWindow window, ElementMenu parent)
        {
            InitializeComponent();

            Link = null;
            Id = id;
            Window = window;
            Parent_menu = parent;
            alt = label;

            switch (type)
            {
                case 0:
                    this.type = Surfium.FormType.InputText;
                    Label = "Text Input" + (String.Empty.Equals(alt) ? String.Empty : " (" + alt + ")");
                    break;
                case 1:
                    this.type = Surfium.FormType.InputPassword;
                    Label = "Password Input";
                    break;
                case 2:
                    this.type = Surfium.FormType.Submit;
                    Label = String.Empty.Equals(alt) ? "Submit button" : alt + " (Submit button)";
                    break;
                case 3:
                    this.type = Surfium.FormType.Button;
                    Label = String.Empty.Equals(alt) ? "Button" : alt + " (Button)";
                    break;
                default:
                    throw new Exception("Unexpected type " + type);
            }

            directContact(dc == 1);
            checkDraggable();
            AddHandlers();
        }

        /// <summary>
        /// Requires Parent_menu to be set; each item subscribes to the shared parent's capture
        /// event, so every item in the menu receives it.
        /// </summary>
        private void AddHandlers()
        {
            this.PreviewContactDown += new ContactEventHandler(DragSourcePreviewInputDeviceDown);
            Parent_menu.GotContactCapture += new ContactEventHandler(parent_GotContactCapture);
            PreviewContactUp += new ContactEventHandler(MyMenuItem_ContactUp);
        }

        void MyMenuItem_ContactUp(object sender, ContactEventArgs e)
        {
            // A non-null link marks a link item; form items were built with a null link and are
            // dispatched by type.
            if (link != null)
            {
                // Script-only anchors are clicked in the page by id instead of being navigated to.
                if (link.Contains("javascript:void(0)"))
                {
                    Window.emulateClick(id);
                }
                else
                {
                    Window.navigate(link);
                }
            }
            else
            {
                switch (type)
                {
                    case FormType.InputText: 
                    case FormType.InputPassword:
                        // Text and password fields receive alt as their starting text.
                        Window.injectInput(id, type, alt);
                        break;
                    case FormType.Submit:
                    case FormType.Button:
                        Window.emulateClick(id);
                        break;
                    default: return;
                }
            }
        }

        private void parent_GotContactCapture(object sender, ContactEventArgs e)
        {
            // Every sibling receives this event; only the pressed one handles it and asks the
            // window to blink its Id.
            if (this.IsPressed)
            {
                e.Handled = true;
                Window.BlinkLink(Id);
            }
        }

        /// <summary>
        /// Write-only. When ForceActualImages is off, or when the value is not a valid absolute
        /// URI, the bundled img_ico icon is shown instead of the page image.
        /// </summary>
        private String ImageSource
        {
            set
            {
                BitmapImage bmp;
                if (Settings.Default.ForceActualImages)
                {
                    try
                    {
                        bmp = new BitmapImage();
                        bmp.BeginInit();
                        bmp.UriSource = new Uri(value);
                        bmp.EndInit();

                        inner_image.Source = bmp;
                    }
                    catch (UriFormatException)
                    {
                        bmp = new BitmapImage();
                        System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                        Surfium.Properties.Resources.img_ico.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);

                        
                        bmp.BeginInit();
                        // After Save the first stream is positioned at its end, so the bitmap
                        // reads from a fresh stream over the copied bytes, which starts at zero.
                        bmp.StreamSource = new System.IO.MemoryStream(memStream.ToArray());
                        bmp.EndInit();

                        inner_image.Source = bmp;
                    }

                }
                else
                {
                    bmp = new BitmapImage();
                    System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                    Surfium.Properties.Resources.img_ico.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);


                    bmp.BeginInit();
                    bmp.StreamSource = new System.IO.MemoryStream(memStream.ToArray());
                    bmp.EndInit();

                    inner_image.Source = bmp;
                }
            }
        }

        private void DragSourcePreviewInputDeviceDown(object sender, Microsoft.Surface.Presentation.ContactEventArgs e)
        {
            FrameworkElement fe = (e.OriginalSource as FrameworkElement);
            MyMenuItem item = null;

            // Walks up the visual tree from the touched element to the nearest MyMenuItem;
            // contacts that land outside any item are ignored.
            while (item == null && fe != null)
            {
                item = fe as MyMenuItem;
                if (item == null)
                {
                    fe = VisualTreeHelper.GetParent(fe) as FrameworkElement;
                }
            }

            if (item == null)
            {
                return;
            }

            if (!this.draggable)
            {
                return;
            }

            // The cursor carries the label, the link, the size flag and the current image, and a
            // drop on the surface window opens its Link.
            MyDragCursor dragCursor = new MyDragCursor(label, link, dc, inner_image.Source, window);

            List<InputDevice> trackedInputDevices = new List<InputDevice>();

            // Make sure that the device that initiated the drag is one of the tracked ones
            trackedInputDevices.Add(e.Device);

            // Track other devices that are capturing the menu item
            foreach (InputDevice device in item.ContactsCapturedWithin)
            {
                if (device != e.Device)
                {
                    trackedInputDevices.Add(device);
                }
            }

            // Start drag operation
            ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(item);
            // The item's DataContext is passed as the drag data with Move as the only effect; drop
            // handlers read the cursor visual.
            bool dragStarted = SurfaceDragDrop.BeginDragDrop(itemsControl, item, dragCursor, item.DataContext, trackedInputDevices, DragDropEffects.Move);

            if (dragStarted)
            {
                // The item is hidden and the menu closed only after a drag has actually started,
                // and the contact is marked handled so it stops routing further.
                item.Visibility = Visibility.Hidden;
                item.window.hideMenu_Animate();

                e.Handled = true;
            }
        }

        private void directContact(bool dc)
        {
            this.dc = dc;

            if (dc)
            {
                // With default settings a direct-contact item is 60 by 60 and any other item is 45
                // by 45.
                this.Height = Settings.Default.MenuItemDCSize;
                this.Width = Settings.Default.MenuItemDCSize;
            }
            else
            {
                this.Height = Settings.Default.MenuItemSize;
                this.Width = Settings.Default.MenuItemSize;
            }
        }

        private void checkDraggable()
        {
            try
            {
                try
                {
                    new Uri(link);
                }
                catch (UriFormatException)
                {
                    Uri webPage = new Uri(window.Source);
                    link = new Uri(webPage, link).AbsoluteUri;
                }
            }
            catch (Exception)
            {
                // Any other failure, such as the null link of form items or a window Source that
                // cannot be parsed, leaves draggable false and marks the item with the OsmoBrush
                // background.
                this.Background = this.Resources["OsmoBrush"] as RadialGradientBrush;
                return;
            }
            this.draggable = true;
        }
    }
}
