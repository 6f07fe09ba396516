using System.Collections.Generic;
using System.IO;
using Brarovik;
using UnityEngine;

namespace Dpuzzle
{
    /// <summary>
    /// The game's texts, read once from the message file that ships with the game
    /// (StreamingAssets/message.txt): one "KEY=text" a line, the key a Message name; a text may
    /// be a format string whose {0}... the caller fills.
    /// </summary>
    public class MessageManager : Singleton<MessageManager>
    {
        const string FileName = "message.txt";

        Dictionary<string, string> messages;

        /// <summary>
        /// The text of the key; a key the file lacks gives its own name.
        /// </summary>
        public string GetMessage(Message key)
        {
            if (messages == null)
            {
                messages = new Dictionary<string, string>();
                foreach (var line in File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, FileName)))
                {
                    int separator = line.IndexOf('=');
                    if (separator > 0)
                    {
                        messages[line.Substring(0, separator)] = line.Substring(separator + 1);
                    }
                }
            }
            string text;
            return messages.TryGetValue(key.ToString(), out text) ? text : key.ToString();
        }
    }
}
