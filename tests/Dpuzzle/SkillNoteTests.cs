/*
 * Checks that a note parsed from JSON by JsonUtility becomes an action object of the matching kind
 * through DecodeAction, and that PlayAction then hands that action to exactly one handler on an
 * IAction receiver. The receiver is a DispatchProxy that logs each handler name with its first
 * argument, so no real player is needed. DecodeAction must run before PlayAction. A note that was
 * never decoded, or whose kind has no action, keeps a null Action and plays nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Dpuzzle.Skill;
using UnityEngine;
using Xunit;

namespace Tests.Dpuzzle
{
    /// <summary>Notes read as the game reads them, decoded and played on a player.</summary>
    public class SkillNoteTests
    {
        /// <summary>A player that records each handler call.</summary>
        public class Player : DispatchProxy
        {
            /// <summary>
            /// Filled by every handler call on this proxy instance; each test creates its own
            /// proxy, so the list starts empty.
            /// </summary>
            public readonly List<(string handler, object action)> Calls = new List<(string, object)>();

            /// <summary>
            /// DispatchProxy routes every IAction method here; the first argument is kept, or null
            /// for a handler without parameters, and null is returned as the result.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                // Only the method name and first argument are logged, which is all the assertions
                // compare.
                Calls.Add((method.Name, args.Length > 0 ? args[0] : null));
                return null;
            }
        }

        /// <summary>
        /// Builds the JSON the way the game stores a note, with the type written as its integer
        /// value; every kind gets time 1.5 and args "3" and "x".
        /// </summary>
        static Note Read(Note.EventType type) =>
            JsonUtility.FromJson<Note>("{\"time\":1.5,\"type\":" + (int)type + ",\"args\":[\"3\",\"x\"]}");

        /// <summary>
        /// Only effectAssetPath is set; the ParticleEffect check at the end of the first test
        /// expects its action to carry this path.
        /// </summary>
        static readonly Sequence sequence = JsonUtility.FromJson<Sequence>("{\"effectAssetPath\":\"effect/skill\"}");

        [Fact]
        public void EachNoteKindReachesItsHandlerWithItsArgs()
        {
            var kinds = 0;
            // Enum.GetValues yields every declared kind, so a new kind with an action also changes
            // the total checked below.
            foreach (Note.EventType type in Enum.GetValues(typeof(Note.EventType)))
            {
                var note = Read(type);
                // 4 is the skill level the decoded action keeps, as the ParticleEffect check at
                // the end shows.
                note.DecodeAction(sequence, 4);
                // Kinds that decode to no action are skipped and not counted.
                if (note.Action == null)
                {
                    continue;
                }
                // Create returns the IAction interface; the cast through object reaches the Player
                // instance to read its log.
                var player = DispatchProxy.Create<IAction, Player>();
                note.PlayAction(player);

                var calls = ((Player)(object)player).Calls;
                Assert.Single(calls);
                // Each handler is named after its kind, except ShooterBuff, whose handler is
                // ShotBuff.
                Assert.Equal(type == Note.EventType.ShooterBuff ? "ShotBuff" : type.ToString(), calls[0].handler);
                Assert.Equal(type + "Action", note.Action.GetType().Name);
                // CheckSpawn's handler receives something other than its own action, so for that
                // kind only the handler name and action class are checked.
                if (type != Note.EventType.CheckSpawn)
                {
                    Assert.Same(note.Action, calls[0].action);
                    Assert.Equal(new[] { "3", "x" }, note.Action.Args);
                }
                kinds++;
            }
            // 29 kinds decode to an action; adding or dropping one changes this total.
            Assert.Equal(29, kinds);
            // Time comes straight from the JSON, 1.5, whatever the kind.
            Assert.Equal(1.5f, Read(Note.EventType.AddCombo).Time);

            var effect = Read(Note.EventType.ParticleEffect);
            effect.DecodeAction(sequence, 4);
            Assert.Equal("effect/skill", effect.Action.EffectAssetPath);
            // The level given to DecodeAction, 4, ends up on the action.
            Assert.Equal(4, effect.Action.SkillLevel);
        }

        [Fact]
        public void NotesWithoutActionPlayNothing()
        {
            var player = DispatchProxy.Create<IAction, Player>();
            // A note never passed through DecodeAction has no action, so PlayAction makes no call.
            Read(Note.EventType.SelectCircle).PlayAction(player);
            // These kinds and the enum's zero value all decode to no action, even with a sequence
            // and level given.
            foreach (var type in new[] { Note.EventType.SelectRect, Note.EventType.SelectDoughnut, Note.EventType.SelectRandom, Note.EventType.GenerateGimmick, default(Note.EventType) })
            {
                var note = Read(type);
                note.DecodeAction(sequence, 1);
                Assert.Null(note.Action);
                note.PlayAction(player);
            }
            // Six notes were played and the proxy saw no call.
            Assert.Empty(((Player)(object)player).Calls);
        }
    }
}
