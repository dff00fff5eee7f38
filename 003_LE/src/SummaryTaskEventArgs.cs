/*
 * Declares the handler signature for events that pass SummaryTaskEventArgs.
 */
using System;

namespace LE
{
    public delegate void SummaryTaskEventHandler(Object sender, SummaryTaskEventArgs e);

}
