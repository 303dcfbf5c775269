namespace valleLia.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class API_Strings {
        
        public static string ConfigDescription_8B44E6B7C2CA4335 {
            get {
                return ResourceManager.GetString("ConfigDescription_8B44E6B7C2CA4335", resourceCulture);
            }
        }
        
        public static string ConfigDescription_8BB60E1B49FCA86E {
            get {
                return ResourceManager.GetString("ConfigDescription_8BB60E1B49FCA86E", resourceCulture);
            }
        }
        
        public static string ConfigDescription_8BD4B2902611A649 {
            get {
                return ResourceManager.GetString("ConfigDescription_8BD4B2902611A649", resourceCulture);
            }
        }
        
        public static string ConfigDescription_8E7FE57542C86D05 {
            get {
                return ResourceManager.GetString("ConfigDescription_8E7FE57542C86D05", resourceCulture);
            }
        }
        
        public static string ConfigDescription_94F8969ED336EDDF {
            get {
                return ResourceManager.GetString("ConfigDescription_94F8969ED336EDDF", resourceCulture);
            }
        }
        
        public static string ConfigDescription_95CBC217D07A1E4B {
            get {
                return ResourceManager.GetString("ConfigDescription_95CBC217D07A1E4B", resourceCulture);
            }
        }
        
        public static string ConfigDescription_98097470468C1684 {
            get {
                return ResourceManager.GetString("ConfigDescription_98097470468C1684", resourceCulture);
            }
        }
        
        public static string ConfigDescription_9A7772B48A5CD105 {
            get {
                return ResourceManager.GetString("ConfigDescription_9A7772B48A5CD105", resourceCulture);
            }
        }
        
        public static string ConfigDescription_9F8EB40CCC3EB75A {
            get {
                return ResourceManager.GetString("ConfigDescription_9F8EB40CCC3EB75A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_A0938CF011F203E3 {
            get {
                return ResourceManager.GetString("ConfigDescription_A0938CF011F203E3", resourceCulture);
            }
        }
        
        public static string ConfigDescription_A223631FCF7D5D75 {
            get {
                return ResourceManager.GetString("ConfigDescription_A223631FCF7D5D75", resourceCulture);
            }
        }
        
        public static string ConfigDescription_A5813B8825C022C7 {
            get {
                return ResourceManager.GetString("ConfigDescription_A5813B8825C022C7", resourceCulture);
            }
        }
        
        public static string ConfigDescription_A7C8C903AF5B84D0 {
            get {
                return ResourceManager.GetString("ConfigDescription_A7C8C903AF5B84D0", resourceCulture);
            }
        }
        
        public static string ConfigDescription_A828D1DB82AF60F9 {
            get {
                return ResourceManager.GetString("ConfigDescription_A828D1DB82AF60F9", resourceCulture);
            }
        }
        
        public static string ConfigDescription_AD33F1021A6A83A5 {
            get {
                return ResourceManager.GetString("ConfigDescription_AD33F1021A6A83A5", resourceCulture);
            }
        }
        
        public static string ConfigDescription_B127F90E92F02E8A {
            get {
                return ResourceManager.GetString("ConfigDescription_B127F90E92F02E8A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_B39ED6E6830E1E7B {
            get {
                return ResourceManager.GetString("ConfigDescription_B39ED6E6830E1E7B", resourceCulture);
            }
        }
        
        public static string ConfigDescription_B8379CD2A153A5F1 {
            get {
                return ResourceManager.GetString("ConfigDescription_B8379CD2A153A5F1", resourceCulture);
            }
        }
        
        public static string ConfigDescription_B90B76D6A2061A99 {
            get {
                return ResourceManager.GetString("ConfigDescription_B90B76D6A2061A99", resourceCulture);
            }
        }
        
        public static string ConfigDescription_B98683637093B24B {
            get {
                return ResourceManager.GetString("ConfigDescription_B98683637093B24B", resourceCulture);
            }
        }
        
        public static string ConfigDescription_B991B093287FB907 {
            get {
                return ResourceManager.GetString("ConfigDescription_B991B093287FB907", resourceCulture);
            }
        }
        
        public static string ConfigDescription_BB20CF786BB05300 {
            get {
                return ResourceManager.GetString("ConfigDescription_BB20CF786BB05300", resourceCulture);
            }
        }
        
        public static string ConfigDescription_BCE42D443B9C8480 {
            get {
                return ResourceManager.GetString("ConfigDescription_BCE42D443B9C8480", resourceCulture);
            }
        }
        
        public static string ConfigDescription_C061F81AF912B085 {
            get {
                return ResourceManager.GetString("ConfigDescription_C061F81AF912B085", resourceCulture);
            }
        }
        
        public static string ConfigDescription_C197F0AD9AB3B01F {
            get {
                return ResourceManager.GetString("ConfigDescription_C197F0AD9AB3B01F", resourceCulture);
            }
        }
        
        public static string ConfigDescription_C30A3F1602C3E1DD {
            get {
                return ResourceManager.GetString("ConfigDescription_C30A3F1602C3E1DD", resourceCulture);
            }
        }
        
        public static string ConfigDescription_C71C2EBA2651B22C {
            get {
                return ResourceManager.GetString("ConfigDescription_C71C2EBA2651B22C", resourceCulture);
            }
        }
        
        public static string ConfigDescription_C7FE27C01C6FD8BB {
            get {
                return ResourceManager.GetString("ConfigDescription_C7FE27C01C6FD8BB", resourceCulture);
            }
        }
        
        public static string ConfigDescription_C8E9C935D4DFDF52 {
            get {
                return ResourceManager.GetString("ConfigDescription_C8E9C935D4DFDF52", resourceCulture);
            }
        }
        
        public static string ConfigDescription_CC48F3D4FCB27DEA {
            get {
                return ResourceManager.GetString("ConfigDescription_CC48F3D4FCB27DEA", resourceCulture);
            }
        }
        
        public static string ConfigDescription_CDE664243AF06D5F {
            get {
                return ResourceManager.GetString("ConfigDescription_CDE664243AF06D5F", resourceCulture);
            }
        }
        
        public static string ConfigDescription_CEA049901B8B7BA5 {
            get {
                return ResourceManager.GetString("ConfigDescription_CEA049901B8B7BA5", resourceCulture);
            }
        }
        
        public static string ConfigDescription_CFB314742FE45B8A {
            get {
                return ResourceManager.GetString("ConfigDescription_CFB314742FE45B8A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_D15AAA081E5D040E {
            get {
                return ResourceManager.GetString("ConfigDescription_D15AAA081E5D040E", resourceCulture);
            }
        }
        
        public static string ConfigDescription_D4E067D15EE61CA8 {
            get {
                return ResourceManager.GetString("ConfigDescription_D4E067D15EE61CA8", resourceCulture);
            }
        }
        
        public static string ConfigDescription_D82C2AABC902A985 {
            get {
                return ResourceManager.GetString("ConfigDescription_D82C2AABC902A985", resourceCulture);
            }
        }
        
        public static string ConfigDescription_D877A308625366D0 {
            get {
                return ResourceManager.GetString("ConfigDescription_D877A308625366D0", resourceCulture);
            }
        }
        
        public static string ConfigDescription_D9435B53C58437E5 {
            get {
                return ResourceManager.GetString("ConfigDescription_D9435B53C58437E5", resourceCulture);
            }
        }
        
        public static string ConfigDescription_DACF8A1A3ED44D46 {
            get {
                return ResourceManager.GetString("ConfigDescription_DACF8A1A3ED44D46", resourceCulture);
            }
        }
        
        public static string ConfigDescription_DB914AFD62963FD5 {
            get {
                return ResourceManager.GetString("ConfigDescription_DB914AFD62963FD5", resourceCulture);
            }
        }
        
        public static string ConfigDescription_DC4030F9688D6E67 {
            get {
                return ResourceManager.GetString("ConfigDescription_DC4030F9688D6E67", resourceCulture);
            }
        }
        
        public static string ConfigDescription_DC6BFCA6CF1BD806 {
            get {
                return ResourceManager.GetString("ConfigDescription_DC6BFCA6CF1BD806", resourceCulture);
            }
        }
        
        public static string ConfigDescription_DCB4D9F722BE0502 {
            get {
                return ResourceManager.GetString("ConfigDescription_DCB4D9F722BE0502", resourceCulture);
            }
        }
        
        public static string ConfigDescription_DCDE2EFB901F8E96 {
            get {
                return ResourceManager.GetString("ConfigDescription_DCDE2EFB901F8E96", resourceCulture);
            }
        }
        
        public static string ConfigDescription_DDB41CBFC4E036A1 {
            get {
                return ResourceManager.GetString("ConfigDescription_DDB41CBFC4E036A1", resourceCulture);
            }
        }
        
        public static string ConfigDescription_DED247720D49CB97 {
            get {
                return ResourceManager.GetString("ConfigDescription_DED247720D49CB97", resourceCulture);
            }
        }
        
        public static string ConfigDescription_DF21D88225167EA6 {
            get {
                return ResourceManager.GetString("ConfigDescription_DF21D88225167EA6", resourceCulture);
            }
        }
        
        public static string ConfigDescription_E0E7659156DE3DB5 {
            get {
                return ResourceManager.GetString("ConfigDescription_E0E7659156DE3DB5", resourceCulture);
            }
        }
        
        public static string ConfigDescription_E0F41A5A224D683C {
            get {
                return ResourceManager.GetString("ConfigDescription_E0F41A5A224D683C", resourceCulture);
            }
        }
        
        public static string ConfigDescription_E36E42182B6C9D61 {
            get {
                return ResourceManager.GetString("ConfigDescription_E36E42182B6C9D61", resourceCulture);
            }
        }
        
        public static string ConfigDescription_E6901A9A7E34C782 {
            get {
                return ResourceManager.GetString("ConfigDescription_E6901A9A7E34C782", resourceCulture);
            }
        }
        
        public static string ConfigDescription_E79EF2D80FC473AE {
            get {
                return ResourceManager.GetString("ConfigDescription_E79EF2D80FC473AE", resourceCulture);
            }
        }
        
        public static string ConfigDescription_E8B8C3A16A0A9315 {
            get {
                return ResourceManager.GetString("ConfigDescription_E8B8C3A16A0A9315", resourceCulture);
            }
        }
        
        public static string ConfigDescription_E954ED7509F969CD {
            get {
                return ResourceManager.GetString("ConfigDescription_E954ED7509F969CD", resourceCulture);
            }
        }
        
        public static string ConfigDescription_EA745D713C23EAF7 {
            get {
                return ResourceManager.GetString("ConfigDescription_EA745D713C23EAF7", resourceCulture);
            }
        }
        
        public static string ConfigDescription_EC751C6C153C4803 {
            get {
                return ResourceManager.GetString("ConfigDescription_EC751C6C153C4803", resourceCulture);
            }
        }
        
        public static string ConfigDescription_EE92E9C192797E97 {
            get {
                return ResourceManager.GetString("ConfigDescription_EE92E9C192797E97", resourceCulture);
            }
        }
        
        public static string ConfigDescription_F17B855B60D78373 {
            get {
                return ResourceManager.GetString("ConfigDescription_F17B855B60D78373", resourceCulture);
            }
        }
        
        public static string ConfigDescription_F35F213EF0A1B046 {
            get {
                return ResourceManager.GetString("ConfigDescription_F35F213EF0A1B046", resourceCulture);
            }
        }
        
        public static string ConfigDescription_F3827236EE5D0791 {
            get {
                return ResourceManager.GetString("ConfigDescription_F3827236EE5D0791", resourceCulture);
            }
        }
        
        public static string ConfigDescription_F5300938A723C6C8 {
            get {
                return ResourceManager.GetString("ConfigDescription_F5300938A723C6C8", resourceCulture);
            }
        }
        
        public static string ConfigDescription_F62C567C1C59D259 {
            get {
                return ResourceManager.GetString("ConfigDescription_F62C567C1C59D259", resourceCulture);
            }
        }
        
        public static string ConfigDescription_F76D5B0AD063378E {
            get {
                return ResourceManager.GetString("ConfigDescription_F76D5B0AD063378E", resourceCulture);
            }
        }
        
        public static string ConfigDescription_F91315FBB292E6A8 {
            get {
                return ResourceManager.GetString("ConfigDescription_F91315FBB292E6A8", resourceCulture);
            }
        }
        
        public static string ConfigDescription_FB1E6B3C9B1F949F {
            get {
                return ResourceManager.GetString("ConfigDescription_FB1E6B3C9B1F949F", resourceCulture);
            }
        }
        
        public static string ConfigDescription_FC4E84255A41A3A2 {
            get {
                return ResourceManager.GetString("ConfigDescription_FC4E84255A41A3A2", resourceCulture);
            }
        }
        
        public static string ConfigDescription_FCBF34D147849AC3 {
            get {
                return ResourceManager.GetString("ConfigDescription_FCBF34D147849AC3", resourceCulture);
            }
        }
        
        public static string ConfigDescription_FF263F699D2BDE5F {
            get {
                return ResourceManager.GetString("ConfigDescription_FF263F699D2BDE5F", resourceCulture);
            }
        }
        
        public static string ConfigDescription_FFDB27EC3601CA2E {
            get {
                return ResourceManager.GetString("ConfigDescription_FFDB27EC3601CA2E", resourceCulture);
            }
        }
    }
}
