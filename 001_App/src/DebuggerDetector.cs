using System;
using System.Diagnostics;

namespace App
{
    internal static class DebuggerDetector
    {
        /// <summary>
        /// Throws when a debugger is attached to the process.
        /// </summary>
        internal static void ThrowIfDebugged()
        {
            if (Debugger.IsAttached)
            {
                throw new InvalidOperationException("A debugger is attached.");
            }
        }
    }
}
