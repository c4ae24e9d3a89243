using System.Drawing;

namespace DataGridViewEx.DataGridViewEx.CommonEx
{
    public class RectangleCommon
    {
        /// <summary>
        /// Centres smallSize inside rectangle. For rectangle (100,20,40,20) and size 14x14,
        /// absRectangle is at (13,3), the offset from rectangle's corner, and the returned
        /// rectangle is at (113,23). Integer division puts an odd spare pixel on the right or
        /// bottom.
        /// </summary>
        public static Rectangle GetSmallRectOfRectangle(Rectangle rectangle, Size smallSize, out Rectangle absRectangle)
        {
            Rectangle relRectangle = new Rectangle();
            absRectangle = new Rectangle();
            absRectangle.Size = smallSize;
            absRectangle.X = (rectangle.Width - smallSize.Width) / 2;
            absRectangle.Y = (rectangle.Height - smallSize.Height) / 2;
            relRectangle.Size = smallSize;
            relRectangle.X = absRectangle.X + rectangle.X;
            relRectangle.Y = absRectangle.Y + rectangle.Y;
            return relRectangle;
        }
    }
}
