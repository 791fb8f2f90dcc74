/*
 * Layout settings for one dialog, with constants listing the values offered for each property.
 * Exporter copies Layout, Position and Transition into the script without encoding, so their text
 * appears there verbatim.
 */
namespace CookieBannerGeneratorLogic.Model
{
    public class GuiOptions
    {
        public string Layout { get; set; }
        public string Position { get; set; }
        /// <summary>
        /// Takes one of the Pos1 constants (left, right or center), alongside Position's bottom,
        /// middle or top.
        /// </summary>
        public string Position1 { get; set; }
        public string Transition { get; set; }

        public const string LayoutBox = "box";
        public const string LayoutCloud = "cloud";
        public const string LayoutBar = "bar";

        public const string PosBottom = "bottom";
        public const string PosMiddle = "middle";
        public const string PosTop = "top";

        public const string Pos1Left = "left";
        public const string Pos1Right = "right";
        public const string Pos1Center = "center";

        public const string TransitionZoom = "zoom";
        public const string TransitionSlide = "slide";

        public GuiOptions()
        {
            Layout = "";
            Position = "";
            Position1 = "";
            Transition = "";
        }

        public GuiOptions Copy()
        {
            return new GuiOptions
            {
                Layout = this.Layout,
                Position = this.Position,
                Position1 = this.Position1,
                Transition = this.Transition
            };
        }
    }
}
