/*
 * Checks that SetData adopts the given result and log lists by reference and stamps LastUpdate
 * with a UTC time. It also checks that SetData leaves Targets and JmlInsert untouched.
 */
using System;
using System.Collections.Generic;
using Obsalin;
using Xunit;

public class AppSessionTests
{
    [Fact]
    public void SetDataTakesListsByReferenceAndLeavesTheRest()
    {
        var session = new AppSession("MyLocantoAsia", "MyLocantoAsia", new AppSettings());
        var targets = session.Targets;
        session.JmlInsert = 3;
        session.LastUpdate = DateTime.MinValue;
        var results = new List<Lead>();
        var logs = new List<Log>();

        session.SetData(results, logs);
        // The list is added to after SetData, so a count of one shows the session holds this same
        // list, not a copy.
        results.Add(new Lead());

        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.Single(session.Results);
        Assert.True(session.LastUpdate > DateTime.MinValue);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        Assert.Same(targets, session.Targets);
        Assert.Equal(3, session.JmlInsert);
    }
}
