/*
 * Passes the exception to the client warning manager, with "Error: " put in front of the message.
 */
using System;

namespace ObsaVex
{
    public static class Log
    {
        public static void Error(Exception exception, string message)
        {
            ClientWarningManager.get().reportException(exception, "Error: " + message);
        }
    }
}
