/*
 * Holds one integer set in the constructor and returns it from Message.
 */
namespace Surfium
{
    public class OverArgs
    {
        private int message;
        public OverArgs(int m)
        {
            message = m;
        }

        public int Message()
        {
            return message;
        }
    }
}
