namespace IxteTix.My.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Talneno_AddIn {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Talneno_AddIn() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IxteTix.Talneno AddIn", typeof(Talneno_AddIn).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Check_Box_Empty {
            get {
                object obj = ResourceManager.GetObject("Check_Box_Empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Check_Box_Empty_Task {
            get {
                object obj = ResourceManager.GetObject("Check_Box_Empty_Task", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Check_Box_Mixed {
            get {
                object obj = ResourceManager.GetObject("Check_Box_Mixed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Check_Box_Mixed_Task {
            get {
                object obj = ResourceManager.GetObject("Check_Box_Mixed_Task", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Check_Box_Selected {
            get {
                object obj = ResourceManager.GetObject("Check_Box_Selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Check_Box_Selected_Task {
            get {
                object obj = ResourceManager.GetObject("Check_Box_Selected_Task", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createTaskContext {
            get {
                object obj = ResourceManager.GetObject("createTaskContext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap createTaskContextPin {
            get {
                object obj = ResourceManager.GetObject("createTaskContextPin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openTask {
            get {
                object obj = ResourceManager.GetObject("openTask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openTaskContext {
            get {
                object obj = ResourceManager.GetObject("openTaskContext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OpenTaskFolder {
            get {
                object obj = ResourceManager.GetObject("OpenTaskFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Pin {
            get {
                return ResourceManager.GetString("Pin", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap pinContext {
            get {
                object obj = ResourceManager.GetObject("pinContext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pinMixContext {
            get {
                object obj = ResourceManager.GetObject("pinMixContext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Pinned {
            get {
                return ResourceManager.GetString("Pinned", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap pinnedContext {
            get {
                object obj = ResourceManager.GetObject("pinnedContext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SettingsIcon16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsIcon16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Talneno32 {
            get {
                object obj = ResourceManager.GetObject("Talneno32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TalnenoHelp16 {
            get {
                object obj = ResourceManager.GetObject("TalnenoHelp16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TalnenoHelp48 {
            get {
                object obj = ResourceManager.GetObject("TalnenoHelp48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TalnenoIconBlue16x16 {
            get {
                object obj = ResourceManager.GetObject("TalnenoIconBlue16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
