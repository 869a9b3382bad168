namespace TSMgr.Properties {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TSMgr.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap running => (System.Drawing.Bitmap)ResourceManager.GetObject("running");
        
        internal static System.Drawing.Bitmap stopped => (System.Drawing.Bitmap)ResourceManager.GetObject("stopped");
        
        internal static System.Drawing.Bitmap pending => (System.Drawing.Bitmap)ResourceManager.GetObject("pending");
        
        internal static System.Drawing.Icon runningicon => (System.Drawing.Icon)ResourceManager.GetObject("runningicon");
        
        internal static System.Drawing.Icon shutdown => (System.Drawing.Icon)ResourceManager.GetObject("shutdown");
        
        internal static System.Drawing.Icon pendingicon => (System.Drawing.Icon)ResourceManager.GetObject("pendingicon");
    }
}
