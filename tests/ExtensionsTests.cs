/*
 * Checks GetBetween when an end marker appears before the start marker, and when either marker is
 * missing.
 */
using Obsalin;
using Xunit;

public class ExtensionsTests
{
    [Fact]
    public void GetBetweenTakesTextBetweenFirstStartAndFollowingEnd()
    {
        Assert.Equal("c", "a]b[c]d[e]".GetBetween("[", "]"));
        Assert.Equal("", "a]b".GetBetween("[", "]"));
        Assert.Equal("", "a[b".GetBetween("[", "]"));
    }
}
