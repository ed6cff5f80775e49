/*
 * Holds one string given to the constructor and returns it unchanged from Message.
 */
using System;

namespace Surfium
{
    public class AreaArgs
    {
        private String message;
        public AreaArgs(String m) 
        {
            message = m;
        }

        public String Message()
        {
            return   message;
        }
    }
}
