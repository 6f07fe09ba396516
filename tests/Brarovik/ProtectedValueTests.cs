/*
 * Checks ProtectedValue<T>, which stores its number in internal parts under an _entity field,
 * against plain numbers: conversion back, arithmetic and bitwise operators, increments, equality,
 * comparison and IConvertible. Tamper flips one bit of one part through reflection. The last test
 * expects later reads and arithmetic on such a value to throw an ArithmeticException whose message
 * starts with ParityError.
 */
using System;
using System.Reflection;
using Brarovik;
using Xunit;

namespace Tests.Brarovik
{
    /// <summary>Numbers kept split in memory give the plain value's results.</summary>
    public class ProtectedValueTests
    {
        [Fact]
        public void ValuesRoundTripAndCountLikePlainNumbers()
        {
            ProtectedValue<int> score = 41;
            score++;
            // 41 becomes 42 after ++, then 42 + 8 - 5 = 45.
            score = score + 8 - 5;
            Assert.Equal(45, (int)score);
            Assert.Equal("45", score.ToString());
            Assert.True(score == 45);
        }

        [Fact]
        public void EveryTypeGivesThePlainResults()
        {
            Assert.Equal(-300, (short)new ProtectedValue<short>((short)-300));
            Assert.Equal(200, (byte)new ProtectedValue<byte>((byte)200));
            Assert.Equal('A', (char)new ProtectedValue<char>('A'));
            Assert.Equal(1.5f, (float)new ProtectedValue<float>(1.5f));
            Assert.Equal(-2.25, (double)new ProtectedValue<double>(-2.25));
            Assert.Equal(long.MinValue + 3, (long)new ProtectedValue<long>(long.MinValue + 3));

            ProtectedValue<int> i = 12;
            // With i = 12: -12, ~12 = -13, 12 << 2 = 48, 12 * 3 = 36, 12 + 12 = 24, 10 - 12 = -2,
            // 2 * 12 - 4 = 20, and prefix --i yields 11.
            Assert.Equal(new long[] { -12, ~12, 48, 36, 24, -2, 20, 11 },
                new long[] { -i, ~i, i << 2, i * 3, i + i, 10 - i, 2 * i - 4, --i });
            ProtectedValue<long> l = 5000000000L;
            l--;
            // After the decrement l is 4999999999, which is beyond int range, so every result here
            // needs the full long width.
            Assert.Equal(new long[] { -4999999999, ~4999999999, 4999999999 << 3, 9999999998 }, new long[] { -l, ~l, l << 3, l * 2 });
            ProtectedValue<double> d = 1.5;
            d++;
            Assert.Equal(new[] { -2.5, 7.5, 0.5, 4.0 }, new double[] { -d, d * 3, d - 2, d + d - 1 });
            ProtectedValue<float> f = 2.5f;
            Assert.Equal(new[] { -2.5f, 3.5f, 1.25f }, new float[] { -f, f + 1, f * 0.5f });

            Assert.True(new ProtectedValue<int>(3) != new ProtectedValue<int>(4));
            Assert.Equal(-1, Math.Sign(((IComparable<ProtectedValue<int>>)new ProtectedValue<int>(3)).CompareTo(4)));
            Assert.Equal(7.0, Convert.ToDouble((object)new ProtectedValue<int>(7)));
            // A uint of 3000000000, above int.MaxValue, is rejected with OverflowException at
            // construction.
            Assert.Throws<OverflowException>(() => new ProtectedValue<uint>(3000000000u));
        }

        static object Tamper<T>(ProtectedValue<T> value, string part) where T : IComparable, IFormattable, IConvertible, IComparable<T>, IEquatable<T>
        {
            // Working on the boxed object means every reflected write lands on the one instance
            // that is returned.
            object box = value;
            var field = box.GetType().GetField("_entity", BindingFlags.NonPublic | BindingFlags.Instance);
            object entity = field.GetValue(box);
            var word = entity.GetType().GetField(part);
            // XOR 1 flips the lowest bit of the named part. Going through long and back to the
            // field's own type lets one path serve int and long parts.
            word.SetValue(entity, Convert.ChangeType(Convert.ToInt64(word.GetValue(entity)) ^ 1, word.FieldType));
            // The changed entity is written back into _entity so the change reaches the box even
            // if GetValue handed out a copy.
            field.SetValue(box, entity);
            return box;
        }

        [Fact]
        public void APartChangedBehindItsBackThrows()
        {
            var i = (ProtectedValue<int>)Tamper(new ProtectedValue<int>(9), "i1");
            Assert.StartsWith("ParityError", Assert.Throws<ArithmeticException>(() => (int)i).Message);
            // A tampered part fails in arithmetic as well, not only on direct conversion.
            Assert.Throws<ArithmeticException>(() => (int)(i + 1));
            var l = (ProtectedValue<long>)Tamper(new ProtectedValue<long>(9L), "l2");
            Assert.StartsWith("ParityError", Assert.Throws<ArithmeticException>(() => l.ToString()).Message);
        }
    }
}
