namespace valleLia.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class API_Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal API_Strings() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("valleLia.Resources.API_Strings", typeof(API_Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string BFGroup__logggen_und_kommunikation___Name {
            get {
                return ResourceManager.GetString("BFGroup__logggen_und_kommunikation___Name", resourceCulture);
            }
        }
        
        public static string BFGroup__logggen_und_kommunikation___Desc {
            get {
                return ResourceManager.GetString("BFGroup__logggen_und_kommunikation___Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CAN BUS Send ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__DefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interval Ms ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nin__INTERVAL_MS__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nin__INTERVAL_MS__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Int32 Value ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nin__INT32_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nin__INT32_VALUE__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CAN BUS Send ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Float Value ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nin__FLOAT_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nin__FLOAT_VALUE__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ENABLE Desc ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SEND Desc ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__din__SEND_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__din__SEND_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CAN ID  Desc ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nin__CAN_ID__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nin__CAN_ID__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die COUNTER  Desc ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nout__COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nout__COUNTER__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SEND ERROR Desc ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__dout__SEND_ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__dout__SEND_ERROR_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CAN BUS INIT FAILED Desc ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__Status_CAN_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__Status_CAN_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FUNCTION UNAVAILABLE Desc ähnelt.
        /// </summary>
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
    }
}
