/*
 * Static layout constants and the static measured label width shared by every instance.
 */
using System.Drawing;

namespace Elegant.Ui.Grid.Samples.SimpleDemos
{
    /// <summary>
    /// Displays colors.
    /// </summary>
    public partial class RGBContentViewer : ICellContentViewer
    {
        #region Data Members

        private static readonly Font _ChannelNameFont = new Font("Tahoma", 8);
        private static readonly int _ChannelInfoVerticalSpacing = 5;
        private static readonly int _ChannelInfoGraphLeftPadding = 5;

        private static readonly int _Margin = 5;

        /// <summary>
        /// Set by the first Paint; until then the label width is 0.
        /// </summary>
        private static bool _ChannelInfoChannelNameMaximumWidthMeasured = false;
        private static int  _ChannelInfoChannelNameMaximumWidth = 0;

        #endregion
    }
}
