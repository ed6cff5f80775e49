/*
 * Keeps a single string fixed at construction, which Message hands back unchanged.
 */
using System;

namespace Surfium
{
    public class LinkArgs
    {
        private String message;
        public LinkArgs(String m)
        {
            message = m;
        }

        public String Message()
        {
            return message;
        }
    }
}
