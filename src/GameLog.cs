/*
 * Sends messages to Unity's Debug.Log, Debug.LogWarning or Debug.LogError, can wrap them in a
 * rich-text color tag, and drops normal messages outside debug builds. Each public method turns
 * its LogColor into a hex code through the color map and passes it to LogWrapper, which checks
 * CanLog, formats the text and picks the Unity call by LogType. All state is static, so
 * SetDebugBuild affects every caller at once.
 */
using System.Collections.Generic;

/// <summary>
/// Wrapper class to handle Unity Log and add project specific functionality.  All Unity.Log functions should be 
/// routed through this object to add custom logging functionality.
/// </summary>
public class GameLog
{
    /// <summary>
    /// DEFAULT has no entry in the color map, so it leaves the message uncolored; AQUA and CYAN
    /// share one code, as do FUCHSIA and MAGENTA.
    /// </summary>
    public enum LogColor
    {
        DEFAULT,
        AQUA,
        BLACK,
        BLUE,
        BROWN,
        CYAN,
        DARKBLUE,
        FUCHSIA,
        GREEN,
        GREY,
        LIGHTBLUE,
        LIME,
        MAGENTA,
        MAROON,
        NAVY,
        OLIVE,
        ORANGE,
        PURPLE,
        RED,
        SILVER,
        TEAL,
        WHITE,
        YELLOW
    }

    private enum LogType
    {
        Normal,
        Warning,
        Error
    }

    /// <summary>
    /// Holds RGBA hex codes placed inside Unity's rich-text color tag.
    /// </summary>
    private static Dictionary<LogColor, string> m_colorMap = new Dictionary<LogColor, string>() {
        {LogColor.AQUA, "#00ffffff"},
        {LogColor.BLACK, "#000000ff"},
        {LogColor.BLUE, "#0000ffff"},
        {LogColor.BROWN, "#a52a2aff"},
        {LogColor.CYAN, "#00ffffff"},
        {LogColor.DARKBLUE, "#0000a0ff"},
        {LogColor.FUCHSIA, "#ff00ffff"},
        {LogColor.GREEN, "#008000ff"},
        {LogColor.GREY, "#808080ff"},
        {LogColor.LIGHTBLUE, "#add8e6ff"},
        {LogColor.LIME, "#00ff00ff"},
        {LogColor.MAGENTA, "#ff00ffff"},
        {LogColor.MAROON, "#800000ff"},
        {LogColor.NAVY, "#000080ff"},
        {LogColor.OLIVE, "#808000ff"},
        {LogColor.ORANGE, "#ffa500ff"},
        {LogColor.PURPLE, "#800080ff"},
        {LogColor.RED, "#ff0000ff"},
        {LogColor.SILVER, "#c0c0c0ff"},
        {LogColor.TEAL, "#008080ff"},
        {LogColor.WHITE, "#ffffffff"},
        {LogColor.YELLOW, "#ffff00ff"}
    };

    /// <summary>
    /// Starts false, so only warnings and errors print until SetDebugBuild(true) is called.
    /// </summary>
    private static bool m_isDebugBuild = false;

    /// <summary>
    /// Log message to Debug.Log
    /// </summary>
    /// <param name="message">Message</param>
    public static void Log(object message, LogColor logColor = LogColor.DEFAULT)
    {
        LogWrapper(message, LogType.Normal, ColorTypeToColorCode(logColor));
    }

    /// <summary>
    /// Log message to Debug.LogWarning
    /// </summary>
    /// <param name="message">Message</param>
    public static void LogWarning(object message, LogColor logColor = LogColor.DEFAULT)
    {
        LogWrapper(message, LogType.Warning, ColorTypeToColorCode(logColor));
    }

    /// <summary>
    /// Log message to Debug.LogError
    /// </summary>
    /// <param name="message">Message</param>
    public static void LogError(object message, LogColor logColor = LogColor.DEFAULT)
    {
        LogWrapper(message, LogType.Error, ColorTypeToColorCode(logColor));
    }

    private static void LogWrapper(object message, LogType logType, string colorCode)
    {
        // The filter runs first, so a dropped message is never converted to a string.
        if(CanLog(logType) == false)
        {
            return;
        }

        // The message must not be null, since ToString is called on it even when no color is set.
        string formattedMessage = message.ToString();
        if (string.IsNullOrEmpty(colorCode) == false)
        {
            // For example, RED and "hello" give "<color=#ff0000ff>hello</color>".
            formattedMessage = string.Format("<color={0}>{1}</color>", colorCode, message);
        }

        switch (logType)
        {
            case LogType.Normal:
                UnityEngine.Debug.Log(formattedMessage);
                break;

            case LogType.Warning:
                UnityEngine.Debug.LogWarning(formattedMessage);
                break;

            case LogType.Error:
                UnityEngine.Debug.LogError(formattedMessage);
                break;
        }
    }

    private static string ColorTypeToColorCode(LogColor color)
    {
        string code = null;
        // A color with no map entry, such as DEFAULT, returns null, which LogWrapper treats as no
        // color.
        if (m_colorMap.ContainsKey(color))
        {
            code = m_colorMap[color];
        }
        return code;
    }

    private static bool CanLog(LogType logType)
    {
        // In a debug build every type prints; otherwise Normal is dropped and Warning and Error
        // still print.
        bool print = false;
        if (m_isDebugBuild)
        {
            print = true;
        }
        else
        {
            // All warnings and errors (even release)
            if (logType != LogType.Normal)
                print = true;
        }

        return print;
    }

    public static void SetDebugBuild(bool isDebugBuild)
    {
        // The flag is static and only changed here, so it applies to every later call until it is
        // set again.
        m_isDebugBuild = isDebugBuild;
    }
}
