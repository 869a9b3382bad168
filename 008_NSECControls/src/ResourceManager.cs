using System.Collections;
using System.Drawing;

namespace NSEC.Controls
{
    /// <summary>
    /// Ribbon icons of the console modules, looked up by module id in the assembly's resources.
    /// </summary>
    public class ResourceManager
    {
        private static readonly ResourceManager instance = new ResourceManager();
        private readonly Hashtable icons = new Hashtable();

        public static ResourceManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Null when no icon is held for the module.
        /// </summary>
        public Image GetModuleIcon(string moduleId)
        {
            if (string.IsNullOrEmpty(moduleId))
            {
                return null;
            }
            lock (icons)
            {
                if (!icons.ContainsKey(moduleId))
                {
                    icons[moduleId] = Properties.Resources.ResourceManager.GetObject(moduleId) as Image;
                }
                return icons[moduleId] as Image;
            }
        }
    }
}
