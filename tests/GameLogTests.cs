/*
 * Checks GameLog by redirecting standard output and error into in-memory writers, then comparing
 * their text after each call. The constructor installs the writers before each test and Dispose
 * puts the console back and turns the debug build off, so no test sees another's output or flag.
 */
using System;
using System.IO;
using Xunit;

/// <summary>
/// GameLog's state is static and the console is global, so every test stays in this one class,
/// where xunit runs them one at a time.
/// </summary>
public class GameLogTests : IDisposable
{
    /// <summary>
    /// The original writers are kept so Dispose can restore them after the redirect.
    /// </summary>
    private readonly TextWriter m_out = Console.Out;
    private readonly TextWriter m_error = Console.Error;
    private readonly StringWriter m_stdout = new StringWriter();
    private readonly StringWriter m_stderr = new StringWriter();

    public GameLogTests()
    {
        Console.SetOut(m_stdout);
        Console.SetError(m_stderr);
    }

    public void Dispose()
    {
        Console.SetOut(m_out);
        Console.SetError(m_error);
        // Resetting the static flag keeps a test that turned it on from changing the next one.
        GameLog.SetDebugBuild(false);
    }

    [Fact]
    public void Log_WithDebugBuildOn_WritesTextToStandardOutput()
    {
        GameLog.SetDebugBuild(true);

        GameLog.Log("player spawned");

        Assert.Equal("player spawned" + Environment.NewLine, m_stdout.ToString());
        Assert.Equal("", m_stderr.ToString());
    }

    [Fact]
    public void LogWarning_WithDebugBuildOff_StillWritesToStandardError()
    {
        GameLog.SetDebugBuild(false);

        GameLog.LogWarning("low health");

        Assert.Equal("Warning: low health" + Environment.NewLine, m_stderr.ToString());
        Assert.Equal("", m_stdout.ToString());
    }

    [Fact]
    public void LogError_WithDebugBuildOff_StillWritesToStandardError()
    {
        GameLog.SetDebugBuild(false);

        GameLog.LogError("save failed");

        Assert.Equal("Error: save failed" + Environment.NewLine, m_stderr.ToString());
        Assert.Equal("", m_stdout.ToString());
    }

    [Fact]
    public void LogColor_MappedColourWrapsText_DefaultAndUnmappedLogPlain()
    {
        GameLog.SetDebugBuild(true);

        GameLog.Log("hit", GameLog.LogColor.RED);
        GameLog.Log("plain", GameLog.LogColor.DEFAULT);
        // Casting 99 gives a colour value the expected output treats as unmapped, so it logs as
        // plain text.
        GameLog.Log("unmapped", (GameLog.LogColor)99);

        // The trailing empty entry adds the line break after the last message, since each message
        // ends with one.
        string[] lines = { "<color=#ff0000ff>hit</color>", "plain", "unmapped", "" };
        Assert.Equal(string.Join(Environment.NewLine, lines), m_stdout.ToString());
    }

    [Fact]
    public void SetDebugBuild_Off_DropsNormalMessagesBeforeFormatting()
    {
        GameLog.SetDebugBuild(false);
        GameLog.Log("hidden at start");

        GameLog.SetDebugBuild(true);
        GameLog.SetDebugBuild(false);
        GameLog.Log("hidden again");
        // Even a null message with a colour writes nothing and throws nothing while the debug
        // build is off.
        GameLog.Log(null, GameLog.LogColor.RED);

        Assert.Equal("", m_stdout.ToString());
        Assert.Equal("", m_stderr.ToString());
    }
}
