namespace App;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources {
    private static System.Resources.ResourceManager resourceMan;

    private static System.Globalization.CultureInfo resourceCulture;

    internal ImageResources()
    {
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                System.Resources.ResourceManager temp = new System.Resources.ResourceManager(StringTable.ReadStringAt(26542), typeof(ImageResources).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }

    internal static System.Drawing.Bitmap binary {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26613), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap btn_donateCC_LG {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26626), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap chip_download {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26657), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap documentinfo_koffice {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26684), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap donate_ico {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26725), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap dplug {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26746), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap EcuIcon128 {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26757), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap edc15_pinout {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26780), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap file_conv {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26805), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap help_about {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26824), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap hex_find {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26845), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap hex_goto {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26862), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap hex_open {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26879), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap hex_save {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26896), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap hex_savev2 {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26913), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap home_blue {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26934), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap kgpg_info_kgpg {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26953), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap Kraken {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26982), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap list_add {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(26995), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap media_flash {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(27012), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap no_brand {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(27035), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap Pinout {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(27052), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap Splash {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(27065), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap vag_interface_pinout {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(27078), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap vcs_update {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(27119), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap Vin1 {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(27140), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }

    internal static System.Drawing.Bitmap VINDec1 {
        get {
            object obj = ResourceManager.GetObject(StringTable.ReadStringAt(27149), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
