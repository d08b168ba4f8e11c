/*
 * Prints a greeting, then blocks the calling thread.
 */
using System;
using System.Threading;

namespace GuardianUpdater
{
    class JustPrompt
    {
        public void main()
        {
            Console.WriteLine("Hello world :)");
            // 60000 milliseconds is one minute.
            Thread.Sleep(60000);
        }
    }
}
