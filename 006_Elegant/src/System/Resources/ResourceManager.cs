/*
 * Gives this assembly its own System.Resources.ResourceManager, so code here that names that type
 * gets a ThemeResourceManager, since a source type takes precedence over the framework type.
 */
namespace System.Resources {
    using System.Reflection;
    using Elegant.Ui;

    internal sealed class ResourceManager : ThemeResourceManager {
        
        /// <summary>
        /// Each constructor only passes its arguments to the matching ThemeResourceManager
        /// constructor and adds no state.
        /// </summary>
        public ResourceManager(string baseName, Assembly assembly) : base(baseName, assembly) {
        }
        
        public ResourceManager(string baseName, Assembly assembly, Type usingResourceSet) : base(baseName, assembly, usingResourceSet) {
        }
        
        public ResourceManager(Type resourceSource) : base(resourceSource) {
        }
    }
}
