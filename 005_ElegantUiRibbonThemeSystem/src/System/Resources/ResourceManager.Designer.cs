namespace System.Resources {
    /// <summary>
    /// Wraps the ThemeResourceManager instead of the built-in ResourceManager.
    /// Warning! This is not a complete copy of ResourceManager.
    /// </summary>
    internal sealed class ResourceManager : Elegant.Ui.ThemeResourceManager {
        public ResourceManager(string baseName, System.Reflection.Assembly assembly) : 
                base(baseName, assembly) {
        }
        
        public ResourceManager(string baseName, System.Reflection.Assembly assembly, System.Type usingResourceSet) : 
                base(baseName, assembly, usingResourceSet) {
        }
        
        public ResourceManager(Type resourceSource) : 
                base(resourceSource) {
        }
    }
}
