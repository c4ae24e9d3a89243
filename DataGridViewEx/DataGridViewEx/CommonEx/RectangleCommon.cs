using System.Drawing;

namespace DataGridViewEx.DataGridViewEx.CommonEx
{
    public class RectangleCommon
    {
        /// <summary>
        /// Centres smallSize inside rectangle. For rectangle (100,20,40,20) and size 14x14,
        /// relRectangle is at (13,3), the offset from rectangle's corner, and the returned
        /// rectangle is at (113,23). Integer division puts an odd spare pixel on the right or
        /// bottom.
        /// </summary>
        public static Rectangle GetSmallRectOfRectangle(Rectangle rectangle, Size smallSize, out Rectangle relRectangle)
        {
            Rectangle absRectangle = new Rectangle();
            relRectangle = new Rectangle();
            relRectangle.Size = smallSize;
            relRectangle.X = (rectangle.Width - smallSize.Width) / 2;
            relRectangle.Y = (rectangle.Height - smallSize.Height) / 2;
            absRectangle.Size = smallSize;
            absRectangle.X = relRectangle.X + rectangle.X;
            absRectangle.Y = relRectangle.Y + rectangle.Y;
            return absRectangle;
        }
    }
}
