/*
 * Holds four 64-bit slots at byte offsets 0, 8, 16 and 24, each readable as an Int64 or through an
 * int that overlaps its first four bytes, so writing one changes the other; mask is a shared
 * instance built from fixed Int64 values.
 */
using System;
using System.Runtime.InteropServices;

namespace Brarovik
{
    [StructLayout(LayoutKind.Explicit)]
    struct ProtectedValueEntity
    {
        public enum EntityType
        {
            Int32,
            Int64,
            Float32,
            Float64,
        }

        public static readonly ProtectedValueEntity mask = new ProtectedValueEntity { l0 = -7880023286135839447, l1 = 5192972703984407108, l2 = 2687050582151432338, l3 = 0 };
        #region Fields
        [FieldOffset(0)]
        public int i0;
        [FieldOffset(8)]
        public int i1;
        [FieldOffset(16)]
        public int i2;
        [FieldOffset(24)]
        public int i3;

        [FieldOffset(0)]
        public Int64 l0;
        [FieldOffset(8)]
        public Int64 l1;
        [FieldOffset(16)]
        public Int64 l2;
        [FieldOffset(24)]
        public Int64 l3;
        #endregion
    }
}
