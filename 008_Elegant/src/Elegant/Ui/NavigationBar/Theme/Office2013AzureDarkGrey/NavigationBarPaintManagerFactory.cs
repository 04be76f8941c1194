namespace Elegant.Ui.NavigationBar.Theme.Office2013AzureDarkGrey {
    using Elegant.Ui;

    /// <summary>
    /// Elegant.Ui.NavigationBar assembly must be referenced to support theming of its controls
    /// </summary>
    /// <remarks>
    /// Create a single instance of this factory at the startup of your application 
    /// prior to calling the <see cref="System.Windows.Forms.Application.Run()"/> method:
    /// <code>
    /// static class Program {
    /// 
    ///   /// &lt;summary&gt;
    ///   /// The main entry point for the application.
    ///   /// &lt;/summary&gt;
    ///   [STAThread]
    ///   static void Main() {
    ///    
    ///     // Instantiating paint manager factory
    ///     using (NavigationBarPaintManagerFactory paintManagerFactory = new NavigationBarPaintManagerFactory()) {
    ///
    ///       Application.EnableVisualStyles();
    ///       Application.SetCompatibleTextRenderingDefault(false);
    ///       
    ///       Application.Run(new Form1());
    ///     }
    ///   }
    /// }
    /// </code>
    /// </remarks>
    public class NavigationBarPaintManagerFactory : INavigationBarPaintManagerFactory, IPaintManagerFactory, System.IDisposable {

      #region Cached fields

      /// <summary>
      /// Each paint manager is created on the first property read and then reused. Every control
      /// served by this factory shares one instance and its cached glyphs.
      /// </summary>
      private GroupedNavigationBarPaintManager _groupedNavigationBarPaintManager;
      private INavigationBarGroupItemsContainerPaintManager _navigationBarGroupItemsContainerPaintManager;

      #endregion



      #region Paint manager overriding

      /// <summary>
      /// Inside the new expression the name binds to the paint manager class, not to this property
      /// of the same name.
      /// </summary>
      public IGroupedNavigationBarPaintManager GroupedNavigationBarPaintManager {
        get {
          if ( this._groupedNavigationBarPaintManager == null ) {
            this._groupedNavigationBarPaintManager = new GroupedNavigationBarPaintManager();
          }
          return this._groupedNavigationBarPaintManager;
        }
      }

      public INavigationBarGroupItemsContainerPaintManager NavigationBarGroupItemsContainerPaintManager {
        get {
          if ( this._navigationBarGroupItemsContainerPaintManager == null ) {
            this._navigationBarGroupItemsContainerPaintManager = new NavigationBarGroupItemsContainerPaintManager();
          }
          return this._navigationBarGroupItemsContainerPaintManager;
        }
      }

      #endregion


      #region IDisposable implementation

      /// <summary>
      /// Empty: disposing the factory leaves both cached paint managers and their glyphs untouched.
      /// </summary>
      public void Dispose() {
      }

      #endregion


    }
}
