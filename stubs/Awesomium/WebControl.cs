// Stand-in for the Awesomium web control (a renderer that no registry serves): only what Surfium calls.
// It renders no page and runs no script: it keeps the address it was asked to load as its Source,
// reports the load as completed, and answers every script with an empty result.
using System;
using System.Windows.Controls;

namespace Awesomium.Core
{
    public class WebControl : Control
    {
        private String source;

        public String Source
        {
            get { return source; }
        }

        public event EventHandler LoadCompleted;

        public void LoadURL(String url)
        {
            source = url;
            if (LoadCompleted != null)
            {
                LoadCompleted(this, EventArgs.Empty);
            }
        }

        public void ExecuteJavascript(String script)
        {
        }

        public String ExecuteJavascriptWithResult(String script)
        {
            return String.Empty;
        }
    }
}
