namespace CydaTia.Properties {
    
    
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire di nuovo ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache usata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CydaTia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse tramite questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _in {
            get {
                object obj = ResourceManager.GetObject("_in", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _out {
            get {
                object obj = ResourceManager.GetObject("_out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap add_4_16x16 {
            get {
                object obj = ResourceManager.GetObject("add_4_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap areac_64 {
            get {
                object obj = ResourceManager.GetObject("areac_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap areac_96 {
            get {
                object obj = ResourceManager.GetObject("areac_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap areag_64 {
            get {
                object obj = ResourceManager.GetObject("areag_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap areag_96 {
            get {
                object obj = ResourceManager.GetObject("areag_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_in {
            get {
                object obj = ResourceManager.GetObject("arrow_in", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_out {
            get {
                object obj = ResourceManager.GetObject("arrow_out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bg_bn {
            get {
                object obj = ResourceManager.GetObject("bg_bn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bg_bn_256 {
            get {
                object obj = ResourceManager.GetObject("bg_bn_256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CREATE TABLE `companies` (
        ///          `cm_id` INTEGER NOT NULL,
        ///          `cm_row_status` int NOT NULL,
        ///          `cm_name` TEXT,
        ///             `cm_contact` TEXT,
        ///          PRIMARY KEY(`cm_id`)
        ///    );.
        /// </summary>
        internal static string default_schema {
            get {
                return ResourceManager.GetString("default_schema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap del_black {
            get {
                object obj = ResourceManager.GetObject("del_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap door_none {
            get {
                object obj = ResourceManager.GetObject("door_none", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap edit_8_16x16 {
            get {
                object obj = ResourceManager.GetObject("edit_8_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Icon localizzata simile a (Icona).
        /// </summary>
        internal static System.Drawing.Icon favicon {
            get {
                object obj = ResourceManager.GetObject("favicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feed_icons12_128 {
            get {
                object obj = ResourceManager.GetObject("feed_icons12_128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feed_icons13_128 {
            get {
                object obj = ResourceManager.GetObject("feed_icons13_128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feed_icons15_128 {
            get {
                object obj = ResourceManager.GetObject("feed_icons15_128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feed_icons17_128 {
            get {
                object obj = ResourceManager.GetObject("feed_icons17_128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feed_icons18_128 {
            get {
                object obj = ResourceManager.GetObject("feed_icons18_128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feed_icons20_128 {
            get {
                object obj = ResourceManager.GetObject("feed_icons20_128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feeds_blue_48x48 {
            get {
                object obj = ResourceManager.GetObject("feeds_blue_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feeds_gray_48x48 {
            get {
                object obj = ResourceManager.GetObject("feeds_gray_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feeds_green_48x48 {
            get {
                object obj = ResourceManager.GetObject("feeds_green_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feeds_orange_48x48 {
            get {
                object obj = ResourceManager.GetObject("feeds_orange_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feeds_red_48x48 {
            get {
                object obj = ResourceManager.GetObject("feeds_red_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feeds_yellow_48x48 {
            get {
                object obj = ResourceManager.GetObject("feeds_yellow_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap gif_gear_crop_bw {
            get {
                object obj = ResourceManager.GetObject("gif_gear_crop_bw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icona {
            get {
                object obj = ResourceManager.GetObject("icona", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icona_256 {
            get {
                object obj = ResourceManager.GetObject("icona_256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap in_out {
            get {
                object obj = ResourceManager.GetObject("in_out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap logo_lannevex_eu {
            get {
                object obj = ResourceManager.GetObject("logo_lannevex_eu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap play_16x16 {
            get {
                object obj = ResourceManager.GetObject("play_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap remove_1_16x16 {
            get {
                object obj = ResourceManager.GetObject("remove_1_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap reset_black_16x16 {
            get {
                object obj = ResourceManager.GetObject("reset_black_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap reset_black_32x32 {
            get {
                object obj = ResourceManager.GetObject("reset_black_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap save_black {
            get {
                object obj = ResourceManager.GetObject("save_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap stop_10_16x16 {
            get {
                object obj = ResourceManager.GetObject("stop_10_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap symbol_add_128 {
            get {
                object obj = ResourceManager.GetObject("symbol_add_128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap symbol_add_32 {
            get {
                object obj = ResourceManager.GetObject("symbol-add_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap symbol_add_64 {
            get {
                object obj = ResourceManager.GetObject("symbol_add_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap symbol_remove_128 {
            get {
                object obj = ResourceManager.GetObject("symbol_remove_128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap symbol_remove_64 {
            get {
                object obj = ResourceManager.GetObject("symbol-remove_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata simile a System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap symbol_remove_641 {
            get {
                object obj = ResourceManager.GetObject("symbol-remove_641", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
