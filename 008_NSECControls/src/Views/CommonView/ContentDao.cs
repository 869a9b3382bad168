/*
 * Decides whether the current user token grants access to a module identifier; ribbon binding and
 * click handling consult it before a module is bound or opened.
 */
using System;

namespace NSEC.Controls.Views.CommonView
{
    public class ContentDao
    {
        /// <summary>
        /// Checks run in order and the first match wins: super admin, then the token's
        /// AccessibleModules list, then one fixed identifier that follows the token's Setting flag,
        /// then a ribbon layout entry with an empty AccessGroup, which opens the module to
        /// everyone. Any exception yields false.
        /// </summary>
        public static bool IsModuleAccessable(string id)
        {
            bool isinclude = false;
            try
            {
                if (global::NSEC.Core.AppProfile.Token.SuperAdmin)
                {
                    isinclude = true;
                }
                else if (global::NSEC.Core.AppProfile.Token.AccessibleModules.Contains(id))
                {
                    isinclude = true;
                }
                else if (id.Equals("59774E84-74F5-A119-6175-D4A0532D3A56", StringComparison.OrdinalIgnoreCase))
                {
                    isinclude = global::NSEC.Core.AppProfile.Token.Setting;
                }
                else
                {
                    RibbonButtonLayout buttonLayout = UILayout.GetInstance().RibbonTable[id] as RibbonButtonLayout;
                    if (buttonLayout != null && string.IsNullOrEmpty(buttonLayout.AccessGroup))
                    {
                        isinclude = true;
                    }
                    else if (global::NSEC.Core.AppProfile.Token != null)
                    {
                        foreach (string restilrule in global::NSEC.Core.AppProfile.Token.AccessibleModules)
                        {
                            if (restilrule.Equals(id))
                            {
                                isinclude = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            { }
            return isinclude;
        }
    }
}
