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
        /// parameterless constructor and is not marked [ToolboxItem(false)].
        /// </summary>
        public static ICollection GetToolboxItems(Assembly a, string newCodeBase)
        {
            var items = new ArrayList();
            foreach (Type type in a.GetExportedTypes())
            {
                if (type.IsAbstract || !typeof(IComponent).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                var attribute = (ToolboxItemAttribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxItemAttribute)];
                if (attribute == null || attribute.ToolboxItemType == null)
                    continue;
                var item = (ToolboxItem)Activator.CreateInstance(attribute.ToolboxItemType);
                item.Initialize(type);
                items.Add(item);
            }
            return items;
        }
    }
}
