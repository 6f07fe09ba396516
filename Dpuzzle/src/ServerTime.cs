using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dpuzzle;
using UnityEngine.UI;

/// <summary>
/// The server's clock as the game counts it, and the countdowns shown to its timestamps.
/// </summary>
public class ServerTime
{
    private class CountDown
    {
        public DateTime expire;
        public Action onExpired;
        public string prefix;
    }

    private readonly DateTime startTime = DateTime.Now;
    private readonly float startSeconds = UnityEngine.Time.time;
    private readonly Dictionary<Text, CountDown> countDowns = new Dictionary<Text, CountDown>();

    /// <summary>
    /// Now, running on with the game's frames.
    /// </summary>
    public DateTime Now
    {
        get { return startTime.AddSeconds(UnityEngine.Time.time - startSeconds); }
    }

    /// <summary>
    /// Reads a timestamp of the server.
    /// </summary>
    public static DateTime Parse(string timestamp)
    {
        return DateTime.Parse(timestamp, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Shows the time left to expire on the text, after the prefix, each frame until it runs out;
    /// then calls onExpired once. A new countdown on the same text replaces the old one.
    /// </summary>
    public void SetCountDown(Text text, string expire, Action onExpired, string prefix)
    {
        countDowns[text] = new CountDown { expire = Parse(expire), onExpired = onExpired, prefix = prefix };
        Show(text);
    }

    public void UpdateCountDowns()
    {
        foreach (var text in countDowns.Keys.ToList())
        {
            Show(text);
        }
    }

    private void Show(Text text)
    {
        var countDown = countDowns[text];
        var left = countDown.expire - Now;
        // A text destroyed with its screen ends its countdown.
        if (text == null || left <= TimeSpan.Zero)
        {
            countDowns.Remove(text);
            if (text != null)
            {
                countDown.onExpired.InvokeIfNotNull();
            }
            return;
        }
        text.text = countDown.prefix + Format(left);
    }

    /// <summary>
    /// The time left in its largest whole unit: days, hours, minutes, or seconds rounded up.
    /// </summary>
    private static string Format(TimeSpan left)
    {
        int seconds = (int)Math.Ceiling(left.TotalSeconds);
        if (seconds >= 86400)
        {
            return string.Format(MessageManager.I.GetMessage(Message.COMMON_TIME_DAY), seconds / 86400);
        }
        if (seconds >= 3600)
        {
            return string.Format(MessageManager.I.GetMessage(Message.COMMON_TIME_HOUR), seconds / 3600);
        }
        if (seconds >= 60)
        {
            return string.Format(MessageManager.I.GetMessage(Message.COMMON_TIME_MINUTE), seconds / 60);
        }
        return string.Format(MessageManager.I.GetMessage(Message.COMMON_TIME_SECOND), seconds);
    }
}
