/*
 * Value type pairing a rectangle area with its text string.
 */
using System.Drawing;

namespace FenlaRa.Signature.Ixnetec.Objects
{
    public struct TextBox
    {
        public Rectangle Bounds;
        public string Text;
    }
}
