/*
 * A rectangle stored as four edge coordinates, with a helper that builds one from a position and a
 * size.
 */
namespace BelveLia.Forms.Components
{
    //Rectangle Structure  
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
        public RECT(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
        /// <summary>
        /// Converts origin plus size to edges, e.g. x=10, y=5, width=20, height=30 gives left 10,
        /// top 5, right 30, bottom 35.
        /// </summary>
        public static RECT FromXYWH(int x, int y, int width, int height)
        {
            return new RECT(x, y, x + width, y + height);
        }
    }  
}
