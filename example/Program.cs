// The start: does the host's part of Unity (see README.md). It builds what a scene would hold,
// runs frames, and prints what the parts show.
using System;
using Jalrizo.Unity;
using UnityEngine;

namespace Example
{
    static class Program
    {
        static void Main()
        {
            // The platform SDK on the Android device stand-in.
            Application.platform = RuntimePlatform.Android;
            SYMETRO.Init("example-game", "example-secret", "web-client", "channel", AndroidIapType.GOOGLE, "public-key");
            Console.WriteLine("SDK started: " + SYMETRO.isInitialized + " on " + Application.platform);
            SYMETRO.Login("login_bg.png", reply => Console.WriteLine("Logged in as " + reply.uid + " (first login: " + reply.firstLogin + ")"), "player1", "password");
            SYMETRO.LogEvent(SetRoleEvent.Create("server1", "uid_player1", "Hero", "game-uid-1", "role1"),
                reply => Console.WriteLine("Event logged: status " + reply.status + ", " + reply.message));
            Host.Run(2);

            // The framework's logger, through its default handler to the engine's console.
            Brarovik.Logging.Log.Info("Framework log: {0} frames run", Time.frameCount);
        }
    }
}
