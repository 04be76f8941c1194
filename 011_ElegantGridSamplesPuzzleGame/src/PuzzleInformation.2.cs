/*
 * Describes a puzzle picture by its name and divider-line colour, and supplies the fixed set of
 * pictures the game offers. The picture itself is loaded lazily from an embedded PNG resource
 * whose name is built from the picture name, and it is then kept for later calls.
 */
namespace Elegant.Grid.Samples.PuzzleGame
{
    #region using...

    using System.Collections;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;

    #endregion

    public class PuzzleInformation
    {
        #region Fields

        private string _Name;

        private Image _Image;

        private Color _DividerLineColor;

        /// <summary>
        /// Static and shared: the list box binds to it, and StartNewGame falls back to its first
        /// entry.
        /// </summary>
        private static PuzzleInformation[] _AvailablePuzzles = new PuzzleInformation[]{
                                                                                          new PuzzleInformation("Numbers",Color.White),
                                                                                          new PuzzleInformation("Sleepy",Color.Black),
                                                                                          new PuzzleInformation("Fall",Color.Black),
                                                                                          new PuzzleInformation("Girl",Color.White),
                                                                                      };

        #endregion

        #region Public Constructors

        public PuzzleInformation(string _Name, Color _DividerLineColor)
        {
            this._Name = _Name;
            this._DividerLineColor = _DividerLineColor;
        }

        #endregion

        #region Public Properties

        public string Name
        {
            get
            {
                return this._Name;
            }
        }

        public Image Image
        {
            get
            {
                // A null or empty name yields null. Otherwise the first call reads the resource,
                // and later calls return that same Image object.
                if (this._Image == null)
                {
                    if ((this._Name == null) || (this._Name.Length == 0))
                    {
                        return null;
                    }

                    this._Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("Elegant.Grid.Samples.PuzzleGame.PuzzleImages.{0}.png", this._Name)));
                }

                return this._Image;
            }
        }

        public Color DividerLineColor
        {
            get
            {
                return this._DividerLineColor;
            }
        }

        /// <summary>
        /// This name is the text the list box shows for each entry.
        /// </summary>
        public override string ToString()
        {
            return this._Name;
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Exposes the static array as an IList, which is fixed-size, so items cannot be added or
        /// removed through it.
        /// </summary>
        public static IList AvailablePuzzles
        {
            get
            {
                return _AvailablePuzzles;
            }
        }

        #endregion
    }
}
