/*
 * Holds a number of type T as three pieces whose wrapping sum is the value, plus a fourth piece
 * kept equal to the XOR of the other three, and checks that XOR on every read. SetValue splits a
 * value using masks and random offsets that cancel out when summed. GetValue32 and GetValue64
 * check the parity and then add the pieces back up, and every conversion, comparison and
 * formatting call goes through them. Integer arithmetic changes the pieces of a result built from
 * an operand and patches the fourth piece with old-XOR-new deltas; SanitizeValue then redraws
 * offsets if any piece became zero. Float and double arithmetic decodes, computes, and builds a
 * new protected value. The size and kind of T are cached once per closed generic type, and the
 * random source and index counter are shared by all instances of that type.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Brarovik
{
    /// <summary>
    /// Equality, ordering, hashing and formatting all decode first and delegate to T, so two
    /// instances with different pieces but the same value behave as the same number.
    /// </summary>
    public struct ProtectedValue<T> : IComparable, IFormattable, IConvertible
                                    , IComparable<ProtectedValue<T>>
                                    , IEquatable<ProtectedValue<T>>
                                    where T : IComparable
                                            , IFormattable
                                            , IConvertible
                                            , IComparable<T>
                                            , IEquatable<T>
    {

        /// <summary>
        /// Shared by every instance of the same ProtectedValue&lt;T&gt;. GetRandomIndex adds an
        /// instance's fourth piece to it to pick which piece an increment, decrement or scalar add
        /// or subtract changes, so the pick also depends on earlier calls on other instances.
        /// </summary>
        private static int _rndIndex = 0;

        /// <summary>
        /// One Random per closed generic type. The constructor, SetValue's retry loop and
        /// SanitizeValue all draw from it.
        /// </summary>
        private static readonly System.Random _rnd = new System.Random();

        /// <summary>
        /// Holds the pieces. The i fields are used when T is any size other than 8 and the l fields
        /// when T is 8 bytes, with i3 or l3 acting as the parity piece.
        /// </summary>
        private ProtectedValueEntity _entity;

        /// <summary>
        /// The unmanaged size of T. Only the values 1, 2 and 8 change behaviour below: 1 and 2
        /// narrow the parity check, and 8 selects the 64-bit path.
        /// </summary>
        private static readonly int _size = Marshal.SizeOf(typeof(T));

        /// <summary>
        /// Eight-byte types such as long, ulong and double use the l fields and the 64-bit helpers.
        /// Every other size uses the i fields.
        /// </summary>
        private static readonly bool _isLongSize = _size == 8;

        /// <summary>
        /// Only float and double count as non-integer. Every other T takes the integer paths, which
        /// work on the pieces directly instead of decoding.
        /// </summary>
        private static readonly bool _isInteger = typeof(T) != typeof(float)
                                            && typeof(T) != typeof(double);

        /// <summary>
        /// Combines the two flags into one of four storage kinds. For example, T = short (size 2,
        /// integer) gives Int32, ulong gives Int64, float gives Float32 and double gives Float64.
        /// </summary>
        private static readonly ProtectedValueEntity.EntityType _entityType =
                                        _isLongSize
                                        ? (_isInteger
                                            ? ProtectedValueEntity.EntityType.Int64
                                            : ProtectedValueEntity.EntityType.Float64)
                                        : (_isInteger
                                            ? ProtectedValueEntity.EntityType.Int32
                                            : ProtectedValueEntity.EntityType.Float32);

        /// <summary>
        /// Seeds all four l fields with random values before SetValue runs. SetValue derives its
        /// offsets from whatever the pieces already hold and only redraws them while an offset is
        /// zero.
        /// </summary>
        public ProtectedValue(T v)
        {
            _entity = new ProtectedValueEntity()
            {
                l0 = GetRandom64(),
                l1 = GetRandom64(),
                l2 = GetRandom64(),
                l3 = GetRandom64(),
            };
            SetValue(v);
        }

        /// <summary>
        /// Takes obj's entity as it stands, without re-splitting the value or drawing new offsets.
        /// The operators use this to start a result from an operand and then change the result's
        /// pieces.
        /// </summary>
        public ProtectedValue(ProtectedValue<T> obj)
        {
            _entity = obj._entity;
        }

        private static int Size { get { return _size; } }

        private static bool IsLongSize { get { return _isLongSize; } }

        private static bool IsInteger { get { return _isInteger; } }

        private static ProtectedValueEntity.EntityType EntityType { get { return _entityType; } }

        /// <summary>
        /// Every implicit conversion decodes through GetValue32 or GetValue64, so a parity mismatch
        /// throws ArithmeticException before any cast. Float and double storage is first
        /// reinterpreted from its stored bit pattern. Float-to-char goes through ushort.
        /// </summary>
        public static implicit operator char(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (char)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (char)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (char)(ushort)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (char)(ushort)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// These conversions are implicit even though they narrow, and they use C#'s unchecked
        /// casts. Integer storage keeps the low 8 bits, so 200 reads as -56 here.
        /// </summary>
        public static implicit operator sbyte(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (sbyte)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (sbyte)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (sbyte)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (sbyte)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Narrowing keeps the low byte. A ProtectedValue&lt;int&gt; holding 300 gives 44 when
        /// assigned to a byte, with no explicit cast in the calling code.
        /// </summary>
        public static implicit operator byte(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (byte)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (byte)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (byte)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (byte)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Int32 storage holding 70000 gives 4464, which is 70000 - 65536, because only the low 16
        /// bits survive the cast.
        /// </summary>
        public static implicit operator short(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (short)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (short)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (short)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (short)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// The cast is unsigned, so -1 in Int32 storage reads as 65535.
        /// </summary>
        public static implicit operator ushort(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (ushort)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (ushort)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (ushort)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (ushort)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Int64 storage keeps its low 32 bits, so 4294967297 (2^32 + 1) reads as 1.
        /// </summary>
        public static implicit operator int(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (int)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (int)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (int)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (int)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Int32 storage holding -1 reads as 4294967295.
        /// </summary>
        public static implicit operator uint(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (uint)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (uint)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (uint)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (uint)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Int32 storage widens with its sign, so -1 stays -1. No cast is needed in that branch.
        /// </summary>
        public static implicit operator long(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (long)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (long)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Sign extension happens first, so -1 in Int32 storage becomes 18446744073709551615.
        /// </summary>
        public static implicit operator ulong(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (ulong)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (ulong)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (ulong)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (ulong)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Integer storage converts to float, so integers above 2^24 may round to the nearest
        /// representable float.
        /// </summary>
        public static implicit operator float(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (float)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (float)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (float)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (float)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Int64 storage above 2^53 may round, because double has a 53-bit mantissa.
        /// </summary>
        public static implicit operator double(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (double)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (double)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (double)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (double)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Casting a NaN or infinite float or double to decimal throws OverflowException in the
        /// float branches.
        /// </summary>
        public static implicit operator decimal(ProtectedValue<T> obj)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return (decimal)obj.GetValue32();
                case ProtectedValueEntity.EntityType.Int64:
                    return (decimal)obj.GetValue64();
                case ProtectedValueEntity.EntityType.Float32:
                    return (decimal)Int32BitsToSingle(obj.GetValue32());
                case ProtectedValueEntity.EntityType.Float64:
                    return (decimal)Int64BitsToDouble(obj.GetValue64());
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Builds a freshly seeded value from a T. Every float or double operator that returns
        /// Operator&lt;T&gt;.Constant(...) ends up here and gets new random pieces.
        /// </summary>
        public static implicit operator ProtectedValue<T>(T v)
        {
            return new ProtectedValue<T>(v);
        }

        /// <summary>
        /// Random.Next returns a value from 0 up to but excluding int.MaxValue, so values drawn
        /// here are never negative.
        /// </summary>
        private static int GetRandom32()
        {
            return _rnd.Next();
        }

        /// <summary>
        /// Both halves come from Next, so bit 63 and bit 31 are always clear. For example, halves 1
        /// and 2 give 0x0000_0001_0000_0002. Adding the halves gives the same result as OR-ing
        /// them, because the low half never reaches bit 32.
        /// </summary>
        private static long GetRandom64()
        {
            return ((long)GetRandom32() << 32) + GetRandom32();
        }

        /// <summary>
        /// Draws two fresh 32-bit values. SetValue32 uses them to replace i0 and i1; SanitizeValue
        /// uses them as the amounts it shifts between pieces.
        /// </summary>
        private static void ResetEntity(out int i0, out int i1)
        {
            i0 = GetRandom32();
            i1 = GetRandom32();
        }

        /// <summary>
        /// 64-bit counterpart, filling l0 and l1, or SanitizeValue's two locals.
        /// </summary>
        private static void ResetEntity(out long l0, out long l1)
        {
            l0 = GetRandom64();
            l1 = GetRandom64();
        }

        /// <summary>
        /// The stored integer or bit pattern is the wrapping sum of the first three pieces; i3 only
        /// carries parity. Overflow is expected, since the random offsets often wrap and cancel
        /// only modulo 2^32.
        /// </summary>
        private int CalcValue32()
        {
            return _entity.i0 + _entity.i1 + _entity.i2;
        }

        /// <summary>
        /// Same sum over the l fields, wrapping modulo 2^64.
        /// </summary>
        private long CalcValue64()
        {
            return _entity.l0 + _entity.l1 + _entity.l2;
        }


        /// <summary>
        /// Turns the summed pieces back into a T. Integers pass the sum straight to
        /// Operator&lt;T&gt;.Constant. Float and double first reinterpret the bits, because
        /// SetValue stored their IEEE bit patterns. No parity check happens here; GetValue runs
        /// CheckParity first.
        /// </summary>
        private T CalcValue()
        {
            if (!IsLongSize)
            {
                int value = CalcValue32();
                if (IsInteger)
                {
                    return Operator<T>.Constant(value);
                }
                else
                {
                    return Operator<T>.Constant(Int32BitsToSingle(value));
                }
            }
            else
            {
                long value = CalcValue64();
                if (IsInteger)
                {
                    return Operator<T>.Constant(value);
                }
                else
                {
                    return Operator<T>.Constant(Int64BitsToDouble(value));
                }
            }
        }

        /// <summary>
        /// Splits i into three masked parts and adds offsets l1, l2 and l3 = -(l1 + l2). The
        /// offsets cancel, so i0 + i1 + i2 is the sum of the masked parts of i, which equals i when
        /// the three masks split its bits without overlap. i3 is then written as i0 ^ i1 ^ i2,
        /// which makes the four-way XOR zero.
        /// </summary>
        private void SetValue32(int i)
        {
            int l1, l2, l3;

            // Both offsets come from XORs of the current pieces and must be nonzero. If either is
            // zero, i0 and i1 are redrawn and the offsets are recomputed.
            while (true)
            {
                l1 = _entity.i1 ^ _entity.i3;
                l2 = _entity.i0 ^ _entity.i2;
                if (l1 != 0 && l2 != 0) { break; }
                ResetEntity(out _entity.i0, out _entity.i1);
            }
            // For example, offsets 5 and 7 give l3 = -12, and 5 + 7 - 12 = 0, so the offsets
            // vanish from CalcValue32's sum.
            l3 = -(l1 + l2);

            // The three assignments run left to right inside the XOR, so i3 receives the XOR of
            // the newly written pieces, not the old ones.
            _entity.i3 = (_entity.i0 = (i & ProtectedValueEntity.mask.i0) + l1)
                       ^ (_entity.i1 = (i & ProtectedValueEntity.mask.i1) + l2)
                       ^ (_entity.i2 = (i & ProtectedValueEntity.mask.i2) + l3);
        }

        /// <summary>
        /// 64-bit counterpart using the l fields, the l masks, and the same zero-sum offsets and
        /// XOR parity.
        /// </summary>
        private void SetValue64(long l)
        {
            long l1, l2, l3;

            while (true)
            {
                l1 = _entity.l1 ^ _entity.l3;
                l2 = _entity.l0 ^ _entity.l2;
                if (l1 != 0 && l2 != 0) { break; }
                ResetEntity(out _entity.l0, out _entity.l1);
            }
            l3 = -(l1 + l2);

            _entity.l3 = (_entity.l0 = (l & ProtectedValueEntity.mask.l0) + l1)
                       ^ (_entity.l1 = (l & ProtectedValueEntity.mask.l1) + l2)
                       ^ (_entity.l2 = (l & ProtectedValueEntity.mask.l2) + l3);
        }

        /// <summary>
        /// Converts v through IConvertible with no format provider into the storage kind; float and
        /// double are stored as their bit patterns. A value outside the target range throws
        /// OverflowException from that conversion, for example a uint above int.MaxValue in Int32
        /// storage.
        /// </summary>
        public void SetValue(T v)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    {
                        int value = v.ToInt32(null);
                        SetValue32(value);
                    }
                    break;
                case ProtectedValueEntity.EntityType.Int64:
                    {
                        long value = v.ToInt64(null);
                        SetValue64(value);
                    }
                    break;
                case ProtectedValueEntity.EntityType.Float32:
                    {
                        float value = v.ToSingle(null);
                        SetValue32(SingleToInt32Bits(value));
                    }
                    break;
                case ProtectedValueEntity.EntityType.Float64:
                    {
                        double value = v.ToDouble(null);
                        SetValue64(DoubleToInt64Bits(value));
                    }
                    break;
            }
        }

        /// <summary>
        /// The operations in this struct keep the XOR of all four pieces at zero, and a nonzero
        /// result throws ArithmeticException. For 1-byte and 2-byte types only the low 8 or 16 bits
        /// of the parity are checked, so differences above those bits are not reported.
        /// </summary>
        private void CheckParity32()
        {
            int parity = _entity.i0 ^ _entity.i1 ^ _entity.i2 ^ _entity.i3;
            if (Size == 1)
            {
                parity &= 0x0000_00ff;
            }
            else if (Size == 2)
            {
                parity &= 0x0000_ffff;
            }
            if (parity != 0)
            {
                // Under the same mask, parity ^ store equals i0 ^ i1 ^ i2. So the message shows,
                // in hex, what the fourth piece should be followed by what it actually holds.
                int store = _entity.i3;
                if (IsInteger)
                {
                    if (Size == 1)
                    {
                        store &= 0x0000_00ff;
                    }
                    else if (Size == 2)
                    {
                        store &= 0x0000_ffff;
                    }
                }
                throw new ArithmeticException(string.Format("ParityError: {0:x}:{1:x}", parity ^ store, store));
            }
        }

        /// <summary>
        /// No size masking on the 64-bit path. The message likewise shows l0 ^ l1 ^ l2 next to the
        /// stored l3.
        /// </summary>
        private void CheckParity64()
        {
            long parity = _entity.l0 ^ _entity.l1 ^ _entity.l2 ^ _entity.l3;
            if (parity != 0)
            {
                throw new ArithmeticException(string.Format("ParityError: {0:x}:{1:x}", parity ^ _entity.l3, _entity.l3));
            }
        }

        /// <summary>
        /// Chooses the 32-bit or 64-bit check from the size of T alone, regardless of whether T is
        /// integer or float.
        /// </summary>
        private void CheckParity()
        {
            if (!IsLongSize)
            {
                CheckParity32();
            }
            else
            {
                CheckParity64();
            }
        }

        /// <summary>
        /// Every decode of 32-bit storage goes through here, so a broken parity surfaces as an
        /// exception at the first read rather than as a wrong number.
        /// </summary>
        private int GetValue32()
        {
            CheckParity32();
            return CalcValue32();
        }

        /// <summary>
        /// 64-bit counterpart of GetValue32: parity first, then the sum.
        /// </summary>
        private long GetValue64()
        {
            CheckParity64();
            return CalcValue64();
        }

        /// <summary>
        /// Used by comparison, hashing, formatting and ToType. It returns a T built from the
        /// checked sum.
        /// </summary>
        private T GetValue()
        {
            CheckParity();
            return CalcValue();
        }

        // パリティの再計算
        private bool SanitizeValue()
        {
            // Returns true only when parts were redrawn. Every caller ignores the result.
            if (!IsLongSize)
            {
                // When any of the three pieces is zero, random amounts are added to i0 and i1 and
                // their total is subtracted from i2. The sum, and so the value, stays the same,
                // and i3 is recomputed as the XOR of the new pieces. For example, pieces 0, 9, 4
                // with draws 3 and 5 become 3, 14, -4, still summing to 13. The loop repeats until
                // no piece is zero.
                if ((_entity.i0 == 0) || (_entity.i1 == 0) || (_entity.i2 == 0))
                {
                    do
                    {
                        ResetEntity(out int l1, out int l2);
                        _entity.i3 = (_entity.i0 = _entity.i0 + l1)
                                   ^ (_entity.i1 = _entity.i1 + l2)
                                   ^ (_entity.i2 = _entity.i2 - (l1 + l2));
                    } while ((_entity.i0 == 0) || (_entity.i1 == 0) || (_entity.i2 == 0));
                    return true;
                }
            }
            else
            {
                // Same redraw on the l fields. The value is preserved modulo 2^64 and l3 is
                // rebuilt as l0 ^ l1 ^ l2.
                if ((_entity.l0 == 0) || (_entity.l1 == 0) || (_entity.l2 == 0))
                {
                    do
                    {
                        ResetEntity(out long l1, out long l2);
                        _entity.l3 = (_entity.l0 = _entity.l0 + l1)
                                   ^ (_entity.l1 = _entity.l1 + l2)
                                   ^ (_entity.l2 = _entity.l2 - (l1 + l2));
                    } while ((_entity.l0 == 0) || (_entity.l1 == 0) || (_entity.l2 == 0));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds this instance's i3 to the shared counter with wrapping and maps the result to 0, 1
        /// or 2. Masking with int.MaxValue clears the sign bit so the modulus cannot be negative.
        /// For example, a counter of -7 masks to 2147483641, and 2147483641 % 3 is 1, which selects
        /// the second piece.
        /// </summary>
        private int GetRandomIndex()
        {
            _rndIndex += _entity.i3;
            return (_rndIndex & int.MaxValue) % 3;
        }

        /// <summary>
        /// Compares decoded values through Equals and CompareTo, so both operands are
        /// parity-checked and their piece layouts do not matter.
        /// </summary>
        public static bool operator ==(ProtectedValue<T> l, ProtectedValue<T> r) { return l.Equals(r); }
        /// <summary>
        /// Mixed comparisons first narrow the protected value to the other operand's type with the
        /// implicit conversions. A ProtectedValue&lt;int&gt; holding 300 therefore compares equal
        /// to the byte 44.
        /// </summary>
        public static bool operator ==(ProtectedValue<T> l, sbyte r) { return (sbyte)l == r; }
        public static bool operator ==(ProtectedValue<T> l, byte r) { return (byte)l == r; }
        public static bool operator ==(ProtectedValue<T> l, short r) { return (short)l == r; }
        public static bool operator ==(ProtectedValue<T> l, ushort r) { return (ushort)l == r; }
        public static bool operator ==(ProtectedValue<T> l, int r) { return (int)l == r; }
        public static bool operator ==(ProtectedValue<T> l, uint r) { return (uint)l == r; }
        public static bool operator ==(ProtectedValue<T> l, long r) { return (long)l == r; }
        public static bool operator ==(ProtectedValue<T> l, ulong r) { return (ulong)l == r; }
        public static bool operator ==(ProtectedValue<T> l, float r) { return (float)l == r; }
        public static bool operator ==(ProtectedValue<T> l, double r) { return (double)l == r; }

        /// <summary>
        /// Mirror images of the overloads above with the operands swapped, using the same
        /// narrowing.
        /// </summary>
        public static bool operator ==(sbyte l, ProtectedValue<T> r) { return l == (sbyte)r; }
        public static bool operator ==(byte l, ProtectedValue<T> r) { return l == (byte)r; }
        public static bool operator ==(short l, ProtectedValue<T> r) { return l == (short)r; }
        public static bool operator ==(ushort l, ProtectedValue<T> r) { return l == (ushort)r; }
        public static bool operator ==(int l, ProtectedValue<T> r) { return l == (int)r; }
        public static bool operator ==(uint l, ProtectedValue<T> r) { return l == (uint)r; }
        public static bool operator ==(long l, ProtectedValue<T> r) { return l == (long)r; }
        public static bool operator ==(ulong l, ProtectedValue<T> r) { return l == (ulong)r; }
        public static bool operator ==(float l, ProtectedValue<T> r) { return l == (float)r; }
        public static bool operator ==(double l, ProtectedValue<T> r) { return l == (double)r; }

        /// <summary>
        /// Each inequality negates the matching equality, so it inherits that overload's narrowing
        /// and parity checks.
        /// </summary>
        public static bool operator !=(ProtectedValue<T> l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, sbyte r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, byte r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, short r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, ushort r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, int r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, uint r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, long r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, ulong r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, float r) { return !(l == r); }
        public static bool operator !=(ProtectedValue<T> l, double r) { return !(l == r); }

        public static bool operator !=(sbyte l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(byte l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(short l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(ushort l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(int l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(uint l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(long l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(ulong l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(float l, ProtectedValue<T> r) { return !(l == r); }
        public static bool operator !=(double l, ProtectedValue<T> r) { return !(l == r); }

        /// <summary>
        /// Returns the operand as it is, without decoding or re-splitting.
        /// </summary>
        public static ProtectedValue<T> operator +(ProtectedValue<T> l)
        {
            return l;
        }

        /// <summary>
        /// Negating each piece negates their wrapping sum: pieces 3, 4, 6 (value 13) become -3, -4,
        /// -6 (value -13). The fourth piece is patched by XOR-ing in each piece's old and new
        /// value, which keeps the four-way XOR at zero; C# reads each old value before the
        /// assignment next to it.
        /// </summary>
        private ProtectedValue<T> OpUnaryNegation32()
        {
            this._entity.i3 ^= this._entity.i0 ^ (this._entity.i0 = -this._entity.i0)
                             ^ this._entity.i1 ^ (this._entity.i1 = -this._entity.i1)
                             ^ this._entity.i2 ^ (this._entity.i2 = -this._entity.i2);
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// 64-bit counterpart, negating l0, l1 and l2 with the same XOR patching of l3.
        /// </summary>
        private ProtectedValue<T> OpUnaryNegation64()
        {
            this._entity.l3 ^= this._entity.l0 ^ (this._entity.l0 = -this._entity.l0)
                             ^ this._entity.l1 ^ (this._entity.l1 = -this._entity.l1)
                             ^ this._entity.l2 ^ (this._entity.l2 = -this._entity.l2);
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// Integer types negate the pieces of a result started from l. Float and double decode,
        /// negate, and come back through the implicit conversion from T, so the result gets new
        /// random pieces.
        /// </summary>
        public static ProtectedValue<T> operator -(ProtectedValue<T> l)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpUnaryNegation32();
                }
                else
                {
                    result.OpUnaryNegation64();
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant(-(float)l);
                }
                else
                {
                    return Operator<T>.Constant(-(double)l);
                }
            }
        }

        /// <summary>
        /// Negating i0 and i2 and complementing i1 gives -a + (-b - 1) - c = -(a + b + c) - 1,
        /// which is ~(a + b + c). For example, pieces 3, 4, 6 (value 13) become -3, -5, -6, which
        /// sum to -14, that is ~13.
        /// </summary>
        private ProtectedValue<T> OpOnesComplement32()
        {
            this._entity.i3 ^= this._entity.i0 ^ (this._entity.i0 = -this._entity.i0)
                             ^ this._entity.i1 ^ (this._entity.i1 = ~this._entity.i1)
                             ^ this._entity.i2 ^ (this._entity.i2 = -this._entity.i2);
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// 64-bit counterpart. The same identity holds modulo 2^64, and l3 is patched by XOR
        /// deltas.
        /// </summary>
        private ProtectedValue<T> OpOnesComplement64()
        {
            this._entity.l3 ^= this._entity.l0 ^ (this._entity.l0 = -this._entity.l0)
                             ^ this._entity.l1 ^ (this._entity.l1 = ~this._entity.l1)
                             ^ this._entity.l2 ^ (this._entity.l2 = -this._entity.l2);
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// Float and double throw InvalidOperationException before any piece is touched.
        /// </summary>
        public static ProtectedValue<T> operator ~(ProtectedValue<T> l)
        {
            if (!IsInteger)
            {
                throw new InvalidOperationException("Types not supported");
            }

            var result = new ProtectedValue<T>(l);
            if (!IsLongSize)
            {
                result.OpOnesComplement32();
            }
            else
            {
                result.OpOnesComplement64();
            }
            return result;
        }

        /// <summary>
        /// Only one piece, chosen by GetRandomIndex, grows by one, and the fourth piece takes that
        /// piece's old-XOR-new delta. SanitizeValue follows because the chosen piece may have been
        /// -1 and now be zero.
        /// </summary>
        private void OpIncrement32()
        {
            switch (GetRandomIndex())
            {
                case 0:
                    _entity.i3 ^= _entity.i0 ^ ++_entity.i0;
                    break;
                case 1:
                    _entity.i3 ^= _entity.i1 ^ ++_entity.i1;
                    break;
                default:
                    _entity.i3 ^= _entity.i2 ^ ++_entity.i2;
                    break;
            }
            SanitizeValue();
        }

        /// <summary>
        /// 64-bit counterpart, choosing the piece with the same shared counter.
        /// </summary>
        private void OpIncrement64()
        {
            switch (GetRandomIndex())
            {
                case 0:
                    _entity.l3 ^= _entity.l0 ^ ++_entity.l0;
                    break;
                case 1:
                    _entity.l3 ^= _entity.l1 ^ ++_entity.l1;
                    break;
                default:
                    _entity.l3 ^= _entity.l2 ^ ++_entity.l2;
                    break;
            }
            SanitizeValue();
        }

        /// <summary>
        /// Returns a new value instead of changing l. For x++ and ++x, C# assigns this result back
        /// to the variable. For float and double, 1.0 is added to the decoded value.
        /// </summary>
        public static ProtectedValue<T> operator ++(ProtectedValue<T> l)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpIncrement32();
                }
                else
                {
                    result.OpIncrement64();
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l + 1.0f);
                }
                else
                {
                    return Operator<T>.Constant((double)l + 1.0);
                }
            }
        }

        /// <summary>
        /// Decrementing a piece that held 1 makes it zero, which SanitizeValue then redistributes.
        /// </summary>
        private void OpDecrement32()
        {
            switch (GetRandomIndex())
            {
                case 0:
                    _entity.i3 ^= _entity.i0 ^ --_entity.i0;
                    break;
                case 1:
                    _entity.i3 ^= _entity.i1 ^ --_entity.i1;
                    break;
                default:
                    _entity.i3 ^= _entity.i2 ^ --_entity.i2;
                    break;
            }
            SanitizeValue();
        }

        private void OpDecrement64()
        {
            switch (GetRandomIndex())
            {
                case 0:
                    _entity.l3 ^= _entity.l0 ^ --_entity.l0;
                    break;
                case 1:
                    _entity.l3 ^= _entity.l1 ^ --_entity.l1;
                    break;
                default:
                    _entity.l3 ^= _entity.l2 ^ --_entity.l2;
                    break;
            }
            SanitizeValue();
        }

        /// <summary>
        /// Same structure as the increment operator. The float and double paths subtract 1.0 from
        /// the decoded value.
        /// </summary>
        public static ProtectedValue<T> operator --(ProtectedValue<T> l)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpDecrement32();
                }
                else
                {
                    result.OpDecrement64();
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l - 1.0f);
                }
                else
                {
                    return Operator<T>.Constant((double)l - 1.0);
                }
            }
        }


        /// <summary>
        /// Checks r's parity before reading its pieces, then adds them piece by piece, so the
        /// wrapping sum becomes the sum of both values. For example, pieces 3, 4, 6 (value 13) plus
        /// 1, 1, 1 (value 3) give 4, 5, 7 (value 16).
        /// </summary>
        private ProtectedValue<T> OpAddition32(ProtectedValue<T> r)
        {
            r.CheckParity();
            this._entity.i3 ^= this._entity.i0 ^ (this._entity.i0 += r._entity.i0)
                             ^ this._entity.i1 ^ (this._entity.i1 += r._entity.i1)
                             ^ this._entity.i2 ^ (this._entity.i2 += r._entity.i2);
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// 64-bit counterpart, adding l0, l1 and l2 of r and patching l3 by XOR deltas.
        /// </summary>
        private ProtectedValue<T> OpAddition64(ProtectedValue<T> r)
        {
            r.CheckParity();
            this._entity.l3 ^= this._entity.l0 ^ (this._entity.l0 += r._entity.l0)
                             ^ this._entity.l1 ^ (this._entity.l1 += r._entity.l1)
                             ^ this._entity.l2 ^ (this._entity.l2 += r._entity.l2);
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// Adds the whole scalar to a single piece picked by GetRandomIndex, leaving the other two
        /// untouched. SanitizeValue handles the case where that piece lands on zero.
        /// </summary>
        private ProtectedValue<T> OpAddition32(int r)
        {
            switch (GetRandomIndex())
            {
                case 0:
                    this._entity.i3 ^= this._entity.i0 ^ (this._entity.i0 += r);
                    break;
                case 1:
                    this._entity.i3 ^= this._entity.i1 ^ (this._entity.i1 += r);
                    break;
                default:
                    this._entity.i3 ^= this._entity.i2 ^ (this._entity.i2 += r);
                    break;
            }
            SanitizeValue();
            return this;
        }

        private ProtectedValue<T> OpAddition64(long r)
        {
            switch (GetRandomIndex())
            {
                case 0:
                    this._entity.l3 ^= this._entity.l0 ^ (this._entity.l0 += r);
                    break;
                case 1:
                    this._entity.l3 ^= this._entity.l1 ^ (this._entity.l1 += r);
                    break;
                default:
                    this._entity.l3 ^= this._entity.l2 ^ (this._entity.l2 += r);
                    break;
            }
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// Integer types add piecewise into a result started from l. Float and double decode l and
        /// compute the sum outside the pieces.
        /// </summary>
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, ProtectedValue<T> r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpAddition32(r);
                }
                else
                {
                    result.OpAddition64(r);
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l + r);
                }
                else
                {
                    return Operator<T>.Constant((double)l + r);
                }
            }
        }

        /// <summary>
        /// The smaller integer operand types widen to int, keeping their sign or magnitude, and
        /// reuse the int overload.
        /// </summary>
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, sbyte r) { return l + (int)r; }
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, byte r) { return l + (int)r; }
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, short r) { return l + (int)r; }
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, ushort r) { return l + (int)r; }
        /// <summary>
        /// For 8-byte integer T the int widens to long with its sign, so adding -1 lowers the value
        /// by one.
        /// </summary>
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, int r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpAddition32(r);
                }
                else
                {
                    result.OpAddition64(r);
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l + r);
                }
                else
                {
                    return Operator<T>.Constant((double)l + r);
                }
            }
        }
        /// <summary>
        /// uint goes through long so values above int.MaxValue stay positive. For 4-byte storage
        /// the long overload then cuts them to 32 bits.
        /// </summary>
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, uint r) { return l + (long)r; }
        /// <summary>
        /// For 4-byte storage r is cut to its low 32 bits, which gives the same wrapped result as
        /// adding the full value: adding 4294967301 (2^32 + 5) adds 5.
        /// </summary>
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, long r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpAddition32((int)r);
                }
                else
                {
                    result.OpAddition64(r);
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l + r);
                }
                else
                {
                    return Operator<T>.Constant((double)l + r);
                }
            }
        }
        /// <summary>
        /// The ulong is reinterpreted as long. Because the addition wraps modulo 2^64, the result
        /// matches adding the ulong itself.
        /// </summary>
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, ulong r) { return l + (long)r; }
        /// <summary>
        /// Integer T rejects float operands with InvalidCastException. For double T the float is
        /// widened before the addition.
        /// </summary>
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, float r)
        {
            if (IsInteger)
            {
                throw new InvalidCastException();
            }
            else if (!IsLongSize)
            {
                return Operator<T>.Constant((float)l + r);
            }
            else
            {
                return Operator<T>.Constant((double)l + (double)r);
            }
        }
        /// <summary>
        /// Even for float T the addition is done in double, and the double sum is handed to
        /// Operator&lt;T&gt;.Constant.
        /// </summary>
        public static ProtectedValue<T> operator +(ProtectedValue<T> l, double r)
        {
            if (IsInteger)
            {
                throw new InvalidCastException();
            }
            else
            {
                return Operator<T>.Constant((double)l + r);
            }
        }

        /// <summary>
        /// Addition is treated as commutative: these swap the operands and call the overloads
        /// above.
        /// </summary>
        public static ProtectedValue<T> operator +(sbyte l, ProtectedValue<T> r) { return r + l; }
        public static ProtectedValue<T> operator +(byte l, ProtectedValue<T> r) { return r + l; }
        public static ProtectedValue<T> operator +(short l, ProtectedValue<T> r) { return r + l; }
        public static ProtectedValue<T> operator +(ushort l, ProtectedValue<T> r) { return r + l; }
        public static ProtectedValue<T> operator +(int l, ProtectedValue<T> r) { return r + l; }
        public static ProtectedValue<T> operator +(uint l, ProtectedValue<T> r) { return r + l; }
        public static ProtectedValue<T> operator +(long l, ProtectedValue<T> r) { return r + l; }
        public static ProtectedValue<T> operator +(ulong l, ProtectedValue<T> r) { return r + l; }
        public static ProtectedValue<T> operator +(float l, ProtectedValue<T> r) { return r + l; }
        public static ProtectedValue<T> operator +(double l, ProtectedValue<T> r) { return r + l; }


        /// <summary>
        /// Like OpAddition32 but subtracting r's pieces. Each piece difference wraps, and r's
        /// parity is checked before its pieces are read.
        /// </summary>
        private ProtectedValue<T> OpSubtraction32(ProtectedValue<T> r)
        {
            r.CheckParity();
            this._entity.i3 ^= this._entity.i0 ^ (this._entity.i0 -= r._entity.i0)
                             ^ this._entity.i1 ^ (this._entity.i1 -= r._entity.i1)
                             ^ this._entity.i2 ^ (this._entity.i2 -= r._entity.i2);
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// 64-bit counterpart of the piecewise subtraction.
        /// </summary>
        private ProtectedValue<T> OpSubtraction64(ProtectedValue<T> r)
        {
            r.CheckParity();
            this._entity.l3 ^= this._entity.l0 ^ (this._entity.l0 -= r._entity.l0)
                             ^ this._entity.l1 ^ (this._entity.l1 -= r._entity.l1)
                             ^ this._entity.l2 ^ (this._entity.l2 -= r._entity.l2);
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// Subtracts the scalar from one piece picked by GetRandomIndex, patching i3 by that
        /// piece's XOR delta.
        /// </summary>
        private ProtectedValue<T> OpSubtraction32(int r)
        {
            switch (GetRandomIndex())
            {
                case 0:
                    this._entity.i3 ^= this._entity.i0 ^ (this._entity.i0 -= r);
                    break;
                case 1:
                    this._entity.i3 ^= this._entity.i1 ^ (this._entity.i1 -= r);
                    break;
                default:
                    this._entity.i3 ^= this._entity.i2 ^ (this._entity.i2 -= r);
                    break;
            }
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// 64-bit counterpart, sharing the same random piece selection.
        /// </summary>
        private ProtectedValue<T> OpSubtraction64(long r)
        {
            switch (GetRandomIndex())
            {
                case 0:
                    this._entity.l3 ^= this._entity.l0 ^ (this._entity.l0 -= r);
                    break;
                case 1:
                    this._entity.l3 ^= this._entity.l1 ^ (this._entity.l1 -= r);
                    break;
                default:
                    this._entity.l3 ^= this._entity.l2 ^ (this._entity.l2 -= r);
                    break;
            }
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// Integer types subtract r's pieces from a result started from l. Float and double decode
        /// both operands.
        /// </summary>
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, ProtectedValue<T> r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpSubtraction32(r);
                }
                else
                {
                    result.OpSubtraction64(r);
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l - r);
                }
                else
                {
                    return Operator<T>.Constant((double)l - r);
                }
            }
        }

        /// <summary>
        /// The smaller operand types widen to int and reuse the int overload.
        /// </summary>
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, sbyte r) { return l - (int)r; }
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, byte r) { return l - (int)r; }
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, short r) { return l - (int)r; }
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, ushort r) { return l - (int)r; }
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, int r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpSubtraction32(r);
                }
                else
                {
                    result.OpSubtraction64(r);
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l - r);
                }
                else
                {
                    return Operator<T>.Constant((double)l - r);
                }
            }
        }
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, uint r) { return l - (long)r; }
        /// <summary>
        /// For 4-byte storage r is cut to 32 bits, which matches the wrapped result of subtracting
        /// the full long.
        /// </summary>
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, long r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpSubtraction32((int)r);
                }
                else
                {
                    result.OpSubtraction64(r);
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l - r);
                }
                else
                {
                    return Operator<T>.Constant((double)l - r);
                }
            }
        }
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, ulong r) { return l - (long)r; }
        /// <summary>
        /// Integer T throws InvalidCastException. For double T the float operand is widened first.
        /// </summary>
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, float r)
        {
            if (IsInteger)
            {
                throw new InvalidCastException();
            }
            else if (!IsLongSize)
            {
                return Operator<T>.Constant((float)l - r);
            }
            else
            {
                return Operator<T>.Constant((double)l - (double)r);
            }
        }
        public static ProtectedValue<T> operator -(ProtectedValue<T> l, double r)
        {
            if (IsInteger)
            {
                throw new InvalidCastException();
            }
            else
            {
                return Operator<T>.Constant((double)l - r);
            }
        }

        /// <summary>
        /// The smaller left operands widen to int and reuse the int-minus-protected overload.
        /// </summary>
        public static ProtectedValue<T> operator -(sbyte l, ProtectedValue<T> r) { return (int)l - r; }
        public static ProtectedValue<T> operator -(byte l, ProtectedValue<T> r) { return (int)l - r; }
        public static ProtectedValue<T> operator -(short l, ProtectedValue<T> r) { return (int)l - r; }
        public static ProtectedValue<T> operator -(ushort l, ProtectedValue<T> r) { return (int)l - r; }
        /// <summary>
        /// Computes l - r as -(r - l): subtracts l from a result started from r, then negates it.
        /// For example, l = 10 and r = 3 give 3 - 10 = -7, then 7.
        /// </summary>
        public static ProtectedValue<T> operator -(int l, ProtectedValue<T> r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(r);
                if (!IsLongSize)
                {
                    result.OpSubtraction32(l);
                    result.OpUnaryNegation32();
                }
                else
                {
                    result.OpSubtraction64(l);
                    result.OpUnaryNegation64();
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l - r);
                }
                else
                {
                    return Operator<T>.Constant((double)l - r);
                }
            }
        }
        /// <summary>
        /// uint goes through long so large values keep their magnitude.
        /// </summary>
        public static ProtectedValue<T> operator -(uint l, ProtectedValue<T> r) { return (long)l - r; }
        /// <summary>
        /// Same subtract-then-negate order as the int overload. For 4-byte storage l is first cut
        /// to 32 bits.
        /// </summary>
        public static ProtectedValue<T> operator -(long l, ProtectedValue<T> r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(r);
                if (!IsLongSize)
                {
                    result.OpSubtraction32((int)l);
                    result.OpUnaryNegation32();
                }
                else
                {
                    result.OpSubtraction64(l);
                    result.OpUnaryNegation64();
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l - r);
                }
                else
                {
                    return Operator<T>.Constant((double)l - r);
                }
            }
        }
        public static ProtectedValue<T> operator -(ulong l, ProtectedValue<T> r) { return (long)l - r; }
        /// <summary>
        /// Integer T throws InvalidCastException. For float T the subtraction stays in float; for
        /// double T it is done in double.
        /// </summary>
        public static ProtectedValue<T> operator -(float l, ProtectedValue<T> r)
        {
            if (IsInteger)
            {
                throw new InvalidCastException();
            }
            else if (!IsLongSize)
            {
                return Operator<T>.Constant(l - (float)r);
            }
            else
            {
                return Operator<T>.Constant((double)l - (double)r);
            }
        }
        public static ProtectedValue<T> operator -(double l, ProtectedValue<T> r)
        {
            if (IsInteger)
            {
                throw new InvalidCastException();
            }
            else
            {
                return Operator<T>.Constant(l - (double)r);
            }
        }


        /// <summary>
        /// Multiplying every piece by r multiplies their wrapping sum by r, since (a + b + c)·r =
        /// a·r + b·r + c·r modulo 2^32. For example, pieces 3, 4, 6 times 2 give 6, 8, 12, which
        /// sum to 26. A piece can become zero, and r = 0 zeroes all three, so SanitizeValue
        /// follows.
        /// </summary>
        private void OpMultiply32(int r)
        {
            this._entity.i3 ^= this._entity.i0 ^ (this._entity.i0 *= r)
                             ^ this._entity.i1 ^ (this._entity.i1 *= r)
                             ^ this._entity.i2 ^ (this._entity.i2 *= r);
            SanitizeValue();
        }

        /// <summary>
        /// 64-bit counterpart; the distributive rule holds modulo 2^64.
        /// </summary>
        private void OpMultiply64(long r)
        {
            this._entity.l3 ^= this._entity.l0 ^ (this._entity.l0 *= r)
                             ^ this._entity.l1 ^ (this._entity.l1 *= r)
                             ^ this._entity.l2 ^ (this._entity.l2 *= r);
            SanitizeValue();
        }

        /// <summary>
        /// Decodes r, to long for integer types and to double otherwise, and multiplies l by that
        /// scalar. Only l keeps its piecewise form. For float T the product is computed in double.
        /// </summary>
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, ProtectedValue<T> r) { return IsInteger ? l * (long)r : l * (double)r; }
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, sbyte r) { return l * (int)r; }
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, byte r) { return l * (int)r; }
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, short r) { return l * (int)r; }
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, ushort r) { return l * (int)r; }
        /// <summary>
        /// Integer types scale the pieces of a result started from l. Float and double decode l and
        /// multiply.
        /// </summary>
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, int r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpMultiply32(r);
                }
                else
                {
                    result.OpMultiply64(r);
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l * r);
                }
                else
                {
                    return Operator<T>.Constant((double)l * r);
                }
            }
        }
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, uint r) { return l * (long)r; }
        /// <summary>
        /// For 4-byte storage r is cut to 32 bits, which gives the same low 32 bits of the product
        /// as the full long would.
        /// </summary>
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, long r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpMultiply32((int)r);
                }
                else
                {
                    result.OpMultiply64(r);
                }
                return result;
            }
            else
            {
                if (!IsLongSize)
                {
                    return Operator<T>.Constant((float)l * r);
                }
                else
                {
                    return Operator<T>.Constant((double)l * r);
                }
            }
        }
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, ulong r) { return l * (long)r; }
        /// <summary>
        /// Integer T throws InvalidCastException. For double T the float operand is widened before
        /// multiplying.
        /// </summary>
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, float r)
        {
            if (IsInteger)
            {
                throw new InvalidCastException();
            }
            else if (!IsLongSize)
            {
                return Operator<T>.Constant((float)l * r);
            }
            else
            {
                return Operator<T>.Constant((double)l * (double)r);
            }
        }
        public static ProtectedValue<T> operator *(ProtectedValue<T> l, double r)
        {
            if (IsInteger)
            {
                throw new InvalidCastException();
            }
            else
            {
                return Operator<T>.Constant((double)l * r);
            }
        }

        /// <summary>
        /// Multiplication is treated as commutative; these swap the operands and call the overloads
        /// above.
        /// </summary>
        public static ProtectedValue<T> operator *(sbyte l, ProtectedValue<T> r) { return r * l; }
        public static ProtectedValue<T> operator *(byte l, ProtectedValue<T> r) { return r * l; }
        public static ProtectedValue<T> operator *(short l, ProtectedValue<T> r) { return r * l; }
        public static ProtectedValue<T> operator *(ushort l, ProtectedValue<T> r) { return r * l; }
        public static ProtectedValue<T> operator *(int l, ProtectedValue<T> r) { return r * l; }
        public static ProtectedValue<T> operator *(uint l, ProtectedValue<T> r) { return r * l; }
        public static ProtectedValue<T> operator *(long l, ProtectedValue<T> r) { return r * l; }
        public static ProtectedValue<T> operator *(ulong l, ProtectedValue<T> r) { return r * l; }
        public static ProtectedValue<T> operator *(float l, ProtectedValue<T> r) { return r * l; }
        public static ProtectedValue<T> operator *(double l, ProtectedValue<T> r) { return r * l; }

        /// <summary>
        /// Shifts all four pieces, including the parity piece. A left shift distributes over both
        /// wrapping addition and XOR, so the sum becomes the shifted value and the parity stays
        /// zero. Pieces can shift to zero, which SanitizeValue repairs. For int, C# uses only the
        /// low 5 bits of the count, so 33 shifts by 1.
        /// </summary>
        private ProtectedValue<T> OpLeftShift32(int r)
        {
            this._entity.i0 <<= r;
            this._entity.i1 <<= r;
            this._entity.i2 <<= r;
            this._entity.i3 <<= r;
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// For long, C# uses only the low 6 bits of the count, so 65 shifts by 1.
        /// </summary>
        private ProtectedValue<T> OpLeftShift64(int r)
        {
            this._entity.l0 <<= r;
            this._entity.l1 <<= r;
            this._entity.l2 <<= r;
            this._entity.l3 <<= r;
            SanitizeValue();
            return this;
        }

        /// <summary>
        /// Only integer types are supported. Float and double throw InvalidOperationException.
        /// </summary>
        public static ProtectedValue<T> operator <<(ProtectedValue<T> l, int r)
        {
            if (IsInteger)
            {
                var result = new ProtectedValue<T>(l);
                if (!IsLongSize)
                {
                    result.OpLeftShift32(r);
                }
                else
                {
                    result.OpLeftShift64(r);
                }
                return result;
            }
            else
            {
                throw new InvalidOperationException("Types not supported");
            }
        }



        /// <summary>
        /// GetBytes and ToInt32 use the same byte order, so the round trip reinterprets the float's
        /// IEEE bits as an int unchanged. For example, 1.0f becomes 0x3F800000.
        /// </summary>
        private static int SingleToInt32Bits(float f)
        {
            return BitConverter.ToInt32(BitConverter.GetBytes(f), 0);
        }

        private static long DoubleToInt64Bits(double d)
        {
            return BitConverter.DoubleToInt64Bits(d);
        }

        /// <summary>
        /// Reverse of SingleToInt32Bits: turns a stored bit pattern back into the same float.
        /// </summary>
        private static float Int32BitsToSingle(int i)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(i), 0);
        }

        private static double Int64BitsToDouble(long l)
        {
            return BitConverter.Int64BitsToDouble(l);
        }

        /// <summary>
        /// Passes obj unchanged to T's CompareTo(object), so obj should be a boxed T. A boxed
        /// ProtectedValue&lt;T&gt; is not unwrapped first.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            return GetValue().CompareTo(obj);
        }

        /// <summary>
        /// Compares the two decoded values, and both go through their parity checks.
        /// </summary>
        int IComparable<ProtectedValue<T>>.CompareTo(ProtectedValue<T> obj)
        {
            return GetValue().CompareTo(obj.GetValue());
        }

        /// <summary>
        /// obj must be a boxed ProtectedValue&lt;T&gt; with the same T. A ProtectedValue&lt;int&gt;
        /// holding 5 is not Equals((object)5), because a boxed int has a different type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            return ((IEquatable<ProtectedValue<T>>)this).Equals((ProtectedValue<T>)obj);
        }

        /// <summary>
        /// Equality is CompareTo returning zero. For float and double T, T's CompareTo treats NaN
        /// as equal to NaN, so two NaN values are equal here even though NaN == NaN is false.
        /// </summary>
        bool IEquatable<ProtectedValue<T>>.Equals(ProtectedValue<T> obj)
        {
            return ((IComparable<ProtectedValue<T>>)this).CompareTo(obj) == 0;
        }

        /// <summary>
        /// Hashes the decoded value, so the hash does not depend on how the value is split into
        /// pieces.
        /// </summary>
        public override int GetHashCode()
        {
            return GetValue().GetHashCode();
        }

        public override string ToString()
        {
            return GetValue().ToString();
        }

        /// <summary>
        /// Uses the current culture's number format for the given format string.
        /// </summary>
        public string ToString(string format)
        {
            return GetValue().ToString(format, System.Globalization.NumberFormatInfo.CurrentInfo);
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            return GetValue().ToString(provider);
        }

        string IFormattable.ToString(string format, IFormatProvider provider)
        {
            return GetValue().ToString(format, provider);
        }

        /// <summary>
        /// Reports T's type code, so code that switches on the TypeCode treats this value as a
        /// plain T.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return Type.GetTypeCode(typeof(T));
        }

        /// <summary>
        /// True for any nonzero decoded value. Floats are compared after decoding, so -0.0 gives
        /// false and NaN gives true.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return GetValue32() != 0;
                case ProtectedValueEntity.EntityType.Int64:
                    return GetValue64() != 0;
                case ProtectedValueEntity.EntityType.Float32:
                    return Int32BitsToSingle(GetValue32()) != 0.0f;
                case ProtectedValueEntity.EntityType.Float64:
                    return Int64BitsToDouble(GetValue64()) != 0.0;
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// These IConvertible members ignore the provider and route to the implicit conversions
        /// above, with the same unchecked narrowing.
        /// </summary>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            return (char)this;
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            return (sbyte)this;
        }

        byte IConvertible.ToByte(IFormatProvider provider)
        {
            return (byte)this;
        }

        short IConvertible.ToInt16(IFormatProvider provider)
        {
            return (short)this;
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            return (ushort)this;
        }

        int IConvertible.ToInt32(IFormatProvider provider)
        {
            return (int)this;
        }

        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            return (uint)this;
        }

        long IConvertible.ToInt64(IFormatProvider provider)
        {
            return (long)this;
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            return (ulong)this;
        }

        float IConvertible.ToSingle(IFormatProvider provider)
        {
            return (float)this;
        }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return (double)this;
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            return (decimal)this;
        }

        /// <summary>
        /// Decodes with a parity check and passes the number to Convert.ToDateTime, ignoring the
        /// provider.
        /// </summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            switch (EntityType)
            {
                case ProtectedValueEntity.EntityType.Int32:
                    return Convert.ToDateTime(GetValue32());
                case ProtectedValueEntity.EntityType.Int64:
                    return Convert.ToDateTime(GetValue64());
                case ProtectedValueEntity.EntityType.Float32:
                    return Convert.ToDateTime(Int32BitsToSingle(GetValue32()));
                case ProtectedValueEntity.EntityType.Float64:
                    return Convert.ToDateTime(Int64BitsToDouble(GetValue64()));
                default:
                    throw new InvalidCastException();
            }
        }

        /// <summary>
        /// Asking for ProtectedValue&lt;T&gt; returns this instance boxed. Asking for T returns the
        /// decoded value. Any other type is converted by T's own ToType with the given provider.
        /// </summary>
        object IConvertible.ToType(Type type, IFormatProvider provider)
        {
            if (GetType() == type)
            {
                return this;
            }
            else if (typeof(T) == type)
            {
                return GetValue();
            }
            else
            {
                return GetValue().ToType(type, provider);
            }
        }

    }

}
