/*
 * Declares a delegate taking a sender and plain EventArgs.
 */
using System;

namespace HamsterFingerprintReader
{
    public delegate void WndProcEventHandler(object sender, EventArgs e);
}
