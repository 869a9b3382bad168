using System.Collections.Generic;

namespace NSEC.Core.Services
{
    /// <summary>
    /// The modules the console may offer, taken from the licence state and the administrator's
    /// token when the pool is built. GetInstance builds it anew, so calling it after an activation
    /// re-checks the modules.
    /// </summary>
    public class ModuleCheckPool
    {
        private static ModuleCheckPool current;
        private readonly bool licensed;
        private readonly bool superAdmin;
        private readonly HashSet<string> modules;

        private ModuleCheckPool()
        {
            // Only an activated or trial licence makes the product's modules available.
            var state = AppProfile.ActivationState.State;
            licensed = state == ActivationState.Activated || state == ActivationState.Trial;
            superAdmin = AppProfile.Token.SuperAdmin;
            modules = new HashSet<string>(AppProfile.Token.AccessibleModules);
        }

        public static ModuleCheckPool GetInstance()
        {
            current = new ModuleCheckPool();
            return current;
        }

        internal static ModuleCheckPool Current
        {
            get { return current ?? GetInstance(); }
        }

        internal bool IsLicensed(string id)
        {
            return licensed && !string.IsNullOrEmpty(id);
        }

        internal bool IsAllowed(string id)
        {
            return IsLicensed(id) && (superAdmin || modules.Contains(id));
        }
    }

    /// <summary>
    /// Module checks of the last ModuleCheckPool.
    /// </summary>
    public static class ModuleCheckInfo
    {
        /// <summary>
        /// Whether the licensed product holds the module.
        /// </summary>
        public static bool IsProAvilable(string id)
        {
            return ModuleCheckPool.Current.IsLicensed(id);
        }

        /// <summary>
        /// Whether the module is licensed and the administrator may use it.
        /// </summary>
        public static bool IsButtonAvilable(string id)
        {
            return ModuleCheckPool.Current.IsAllowed(id);
        }
    }
}
