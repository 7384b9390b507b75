/*
 * A labeled area of the pad screen; PerformClick calls Click with this button as sender and null
 * event args.
 */
namespace FenlaRa.Signature.Ixnetec.Objects {
    using System;
    using System.Drawing;

    public struct Button {
        public Rectangle Bounds;
        public string Text;
        public EventHandler Click;

        public void PerformClick() {
            Click(this, null);
        }
    }
}
