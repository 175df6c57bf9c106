/*
 * Checks that each ApplicationLogger call raises its matching static event, in call order.
 * Handlers are added first and removed in finally; the events are static and would otherwise keep
 * these handlers for later tests.
 */
using System;
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class LoggingTests
{
    [Fact]
    public void EachLogCallRaisesItsEvent()
    {
        var seen = new List<string>();
        Action<string> log = m => seen.Add("log " + m), warning = m => seen.Add("warning " + m), error = m => seen.Add("error " + m);
        Action<Exception> exception = e => seen.Add("exception " + e.Message);
        ApplicationLogger.OnLog += log;
        ApplicationLogger.OnWarning += warning;
        ApplicationLogger.OnError += error;
        ApplicationLogger.OnException += exception;
        try
        {
            // Log takes a non-string value here, which reaches the handler as "1".
            ApplicationLogger.Log(1);
            ApplicationLogger.LogWarning("w");
            ApplicationLogger.LogError("e");
            // Format calls fill in their arguments and raise the same events as the plain calls.
            ApplicationLogger.LogFormat("{0}+{1}", 1, 2);
            ApplicationLogger.LogWarningFormat("{0}!", "w");
            ApplicationLogger.LogErrorFormat("{0}?", "e");
            ApplicationLogger.LogException(new InvalidOperationException("boom"));
        }
        finally
        {
            ApplicationLogger.OnLog -= log;
            ApplicationLogger.OnWarning -= warning;
            ApplicationLogger.OnError -= error;
            ApplicationLogger.OnException -= exception;
        }

        Assert.Equal(new[] { "log 1", "warning w", "error e", "log 1+2", "warning w!", "error e?", "exception boom" }, seen);
    }
}
