// Stand-in for the framework's System.Drawing.Design.ToolboxService, which Mono's System.Design does not
// have. Compiled into the projects that call it (a type defined in source wins over the framework's; they
// silence CS0436), with only the member they call: the toolbox items of an assembly.
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace System.Drawing.Design
{
    public static class ToolboxService
    {
        /// <summary>
        /// One ToolboxItem for each public, non-abstract component type of the assembly that has a public
        /// parameterless constructor and is not marked [ToolboxItem(false)], of the type its [ToolboxItem] names.
        /// </summary>
        public static ICollection GetToolboxItems(Assembly a, string newCodeBase)
        {
            var items = new ArrayList();
            foreach (Type type in a.GetExportedTypes())
            {
                if (type.IsAbstract || !typeof(IComponent).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                var attribute = (ToolboxItemAttribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxItemAttribute)];
                if (attribute == null || attribute.ToolboxItemTypeName.Length == 0)
                    continue;
                // An item type this framework lacks (WinForms' AutoSizeToolboxItem under Mono) gives a plain item.
                Type itemType = Type.GetType(attribute.ToolboxItemTypeName, false);
                var item = (ToolboxItem)Activator.CreateInstance(itemType ?? typeof(ToolboxItem));
                item.Initialize(type);
                items.Add(item);
            }
            return items;
        }
    }
}
