using System.Drawing;
using System.Windows.Forms;

namespace Quanotra.ShellPE.Widgets
{
    /// <summary>
    /// Picture of the module coins. While the mouse moves over it, DetectedCoin tells which coin
    /// is under the mouse: 0 none, 1 salaires, 2 achats-ventes or facturation, 5 comptabilité.
    /// </summary>
    class CoinsPicture : PictureBox
    {
        /// <summary>
        /// How much the form has scaled the picture since it was designed; the coins' places are
        /// given at scale 1.
        /// </summary>
        public SizeF ScaleFactor
        {
            get; set;
        } = new SizeF(1, 1);

        public int DetectedCoin
        {
            get
            {
                return this.detectedCoin;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Set before the event is raised, so its handlers read the coin under the mouse.
            this.detectedCoin = CoinsPicture.FindCoin(e.X / this.ScaleFactor.Width, e.Y / this.ScaleFactor.Height);

            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            this.detectedCoin = 0;

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// The coin whose disc holds the point (in the picture's design pixels), else 0.
        /// </summary>
        internal static int FindCoin(float x, float y)
        {
            foreach (var coin in CoinsPicture.coins)
            {
                float dx = x - coin[1];
                float dy = y - coin[2];

                if (dx * dx + dy * dy <= CoinsPicture.radius * CoinsPicture.radius)
                {
                    return coin[0];
                }
            }

            return 0;
        }

        // Coin number and centre in the 230 x 210 picture: comptabilité on top, salaires bottom
        // left, achats-ventes or facturation bottom right.
        private static readonly int[][] coins =
        {
            new[] { 5, 115, 60 },
            new[] { 1, 60, 150 },
            new[] { 2, 170, 150 },
        };

        private const int radius = 55;

        private int detectedCoin;
    }
}
