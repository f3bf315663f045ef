/*
 * Property attribute whose display name is looked up in the application resources by the given key
 * on each read, so it follows the current UI culture; ResourceManager returns null for an unknown
 * key.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace RalroNo
{
    [DebuggerStepThrough]
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        readonly string resourceName;

        public LocalizedDisplayNameAttribute(string resourceName)
        {
            this.resourceName = resourceName;
        }

        public override string DisplayName
        {
            get
            {
                return Properties.Resources.ResourceManager.GetString(this.resourceName);
            }
        }
    }
}
