// Fake Java class of the Android device stand-in (see README.md): android.graphics.Rect, a plain
// Java class for Brarovik's cached JNI calls to reach (the game names no class of its own there).
// Fields, methods and static methods compute as Android's do.
namespace android.graphics
{
    public class Rect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public Rect(int left, int top, int right, int bottom)
        {
            set(left, top, right, bottom);
        }

        public int width() => right - left;

        public bool contains(int x, int y) => left < right && top < bottom && x >= left && x < right && y >= top && y < bottom;

        public bool contains(int left, int top, int right, int bottom)
        {
            return this.left < this.right && this.top < this.bottom && this.left <= left && this.top <= top && this.right >= right && this.bottom >= bottom;
        }

        public void set(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public void offset(int dx, int dy)
        {
            set(left + dx, top + dy, right + dx, bottom + dy);
        }

        public string flattenToString() => left + " " + top + " " + right + " " + bottom;

        /// <summary>Null unless four numbers; a number past int throws, as Java's parseInt does.</summary>
        public static Rect unflattenFromString(string str)
        {
            var parts = str.Split(' ');
            return parts.Length == 4 ? new Rect(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3])) : null;
        }

        public static bool intersects(Rect a, Rect b) => a.left < b.right && b.left < a.right && a.top < b.bottom && b.top < a.bottom;
    }
}
