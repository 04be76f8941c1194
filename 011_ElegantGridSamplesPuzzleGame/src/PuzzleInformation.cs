namespace Elegant.Grid.Samples.PuzzleGame
{
   using System.IO;
   using System.Drawing;
   using System.Reflection;
   using System.Collections;

   /// <summary>
   /// Describes a puzzle.
   /// </summary>
   public class PuzzleInformation
   {
      public PuzzleInformation(string _Name, Color _DividerLineColor)
      {
         this._Name = _Name;
         this._DividerLineColor = _DividerLineColor;
      }

      /// <summary>
      /// Gets name of the puzzle.
      /// </summary>
      public string Name
      {
         get
         {
            return this._Name;
         }
      }

      /// <summary>
      /// Gets image used for this puzzle.
      /// </summary>
      public Image Image
      {
         get
         {
            // Create it as lazyly as possible
            if( this._Image == null )
            {
               // Without a name there is no resource to load, so null is returned and nothing is
               // cached.
               if( ( this._Name == null ) || ( this._Name.Length == 0 ) )
                  return null;
               Assembly thisAssembly = Assembly.GetExecutingAssembly();
               // The resource name is built from the puzzle name; "Numbers" maps to
               // Elegant.Grid.Samples.PuzzleGame.PuzzleImages.Numbers.png.
               Stream imageStream = thisAssembly.GetManifestResourceStream(
                  "Elegant.Grid.Samples.PuzzleGame.PuzzleImages." + this._Name + ".png" );
               // Image.FromStream needs its stream open for the image's lifetime; the image is
               // cached, so each puzzle loads its resource once.
               this._Image = Image.FromStream( imageStream );
            }
            return this._Image;
         }
      }
      /// <summary>
      /// Gets color of divider line to be used when displaying puzzle.
      /// </summary>
      public Color DividerLineColor
      {
         get
         {
            return this._DividerLineColor;
         }
      }

      /// <summary>
      /// The list box shows this text for each entry.
      /// </summary>
      public override string ToString()
      {
         return this._Name;
      }

      /// <summary>
      /// Returns the list of all available puzzles.
      /// </summary>
      public static IList AvailablePuzzles
      {
         get
         {
            return PuzzleInformation._AvailablePuzzles;
         }
      }

      /// <summary>
      /// The first entry is the picture used when no game has been played yet.
      /// </summary>
      private static PuzzleInformation[] _AvailablePuzzles = new PuzzleInformation[]{
                                                                                       new PuzzleInformation( "Numbers" , Color.White ),
                                                                                       new PuzzleInformation( "Sleepy" , Color.Black ),
                                                                                       new PuzzleInformation( "Fall" , Color.Black ),
                                                                                        new PuzzleInformation( "Girl" , Color.White ) };

      /// <summary>
      /// Holds name of the puzzle.
      /// </summary>
      private string _Name;

      /// <summary>
      /// Holds cached puzzle image.
      /// </summary>
      private Image _Image;
      private Color _DividerLineColor;
   }
}
