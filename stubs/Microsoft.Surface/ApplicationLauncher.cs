// Stand-in for the Microsoft Surface SDK 1.0 (a device's SDK that no registry serves): only what Surfium
// calls. No Surface shell runs here, so nothing raises these events.
using System;

namespace Microsoft.Surface
{
    public static class ApplicationLauncher
    {
        public static event EventHandler ApplicationActivated;
        public static event EventHandler ApplicationPreviewed;
        public static event EventHandler ApplicationDeactivated;
    }
}
