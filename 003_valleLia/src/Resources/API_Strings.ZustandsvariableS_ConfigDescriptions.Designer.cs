namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_5_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_5_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_6_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_6_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_7_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_7_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_8_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_8_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__CHANGE_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__CHANGE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_1_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_1_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_2_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_2_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_3_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_3_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_4_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_4_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_5_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_5_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_6_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_6_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_7_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_7_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_8_Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_8_Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__Name {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__Name", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__nin__SETSTATE__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__nin__SETSTATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__PRESTATEBIN__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__PRESTATEBIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__PRESTATENR__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__PRESTATENR__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__STATEBIT__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__STATEBIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__STATENR__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__STATENR__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__param__STATE_LIMIT__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__param__STATE_LIMIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE1__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE2__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE2__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE3__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE3__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE4__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE4__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE5__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE5__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE6__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE6__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE7__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE7__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE8__Desc {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE8__Desc", resourceCulture);
            }
        }
        
        public static string BF_zustandsautomat__ZUSTANDSVARIABLE_S__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zustandsautomat__ZUSTANDSVARIABLE_S__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BFGroup__analog_ios__Desc {
            get {
                return ResourceManager.GetString("BFGroup__analog_ios__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__analog_ios__Name {
            get {
                return ResourceManager.GetString("BFGroup__analog_ios__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__analogwertverarbeitung__Desc {
            get {
                return ResourceManager.GetString("BFGroup__analogwertverarbeitung__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__analogwertverarbeitung__Name {
            get {
                return ResourceManager.GetString("BFGroup__analogwertverarbeitung__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__automatisierung__Desc {
            get {
                return ResourceManager.GetString("BFGroup__automatisierung__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__automatisierung__Name {
            get {
                return ResourceManager.GetString("BFGroup__automatisierung__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__digital_out__Desc {
            get {
                return ResourceManager.GetString("BFGroup__digital_out__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__digital_out__Name {
            get {
                return ResourceManager.GetString("BFGroup__digital_out__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__digitale_grundfunktionen__Desc {
            get {
                return ResourceManager.GetString("BFGroup__digitale_grundfunktionen__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__digitale_grundfunktionen__Name {
            get {
                return ResourceManager.GetString("BFGroup__digitale_grundfunktionen__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__din__Desc {
            get {
                return ResourceManager.GetString("BFGroup__din__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__din__Name {
            get {
                return ResourceManager.GetString("BFGroup__din__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__display__Desc {
            get {
                return ResourceManager.GetString("BFGroup__display__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__display__Name {
            get {
                return ResourceManager.GetString("BFGroup__display__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__farben__Desc {
            get {
                return ResourceManager.GetString("BFGroup__farben__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__farben__Name {
            get {
                return ResourceManager.GetString("BFGroup__farben__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__fliesskommazahl_arithmetik__Desc {
            get {
                return ResourceManager.GetString("BFGroup__fliesskommazahl_arithmetik__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__fliesskommazahl_arithmetik__Name {
            get {
                return ResourceManager.GetString("BFGroup__fliesskommazahl_arithmetik__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__frei__Desc {
            get {
                return ResourceManager.GetString("BFGroup__frei__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__frei__Name {
            get {
                return ResourceManager.GetString("BFGroup__frei__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__ganzzahl_arithmetik__Desc {
            get {
                return ResourceManager.GetString("BFGroup__ganzzahl_arithmetik__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__ganzzahl_arithmetik__Name {
            get {
                return ResourceManager.GetString("BFGroup__ganzzahl_arithmetik__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__i2c_sensoren__Desc {
            get {
                return ResourceManager.GetString("BFGroup__i2c_sensoren__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__i2c_sensoren__Name {
            get {
                return ResourceManager.GetString("BFGroup__i2c_sensoren__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__logggen_und_kommunikation___Desc {
            get {
                return ResourceManager.GetString("BFGroup__logggen_und_kommunikation___Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__logggen_und_kommunikation___Name {
            get {
                return ResourceManager.GetString("BFGroup__logggen_und_kommunikation___Name", resourceCulture);
            }
        }
        
        public static string BFGroup__merker_und_datenlisten__Desc {
            get {
                return ResourceManager.GetString("BFGroup__merker_und_datenlisten__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__merker_und_datenlisten__Name {
            get {
                return ResourceManager.GetString("BFGroup__merker_und_datenlisten__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__messwertverarbeitung__Desc {
            get {
                return ResourceManager.GetString("BFGroup__messwertverarbeitung__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__messwertverarbeitung__Name {
            get {
                return ResourceManager.GetString("BFGroup__messwertverarbeitung__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__onewire__Desc {
            get {
                return ResourceManager.GetString("BFGroup__onewire__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__onewire__Name {
            get {
                return ResourceManager.GetString("BFGroup__onewire__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__regler__Desc {
            get {
                return ResourceManager.GetString("BFGroup__regler__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__regler__Name {
            get {
                return ResourceManager.GetString("BFGroup__regler__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__spi_sensoren__Desc {
            get {
                return ResourceManager.GetString("BFGroup__spi_sensoren__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__spi_sensoren__Name {
            get {
                return ResourceManager.GetString("BFGroup__spi_sensoren__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__system__Desc {
            get {
                return ResourceManager.GetString("BFGroup__system__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__system__Name {
            get {
                return ResourceManager.GetString("BFGroup__system__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__zeit_takt_und_alarm__Desc {
            get {
                return ResourceManager.GetString("BFGroup__zeit_takt_und_alarm__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__zeit_takt_und_alarm__Name {
            get {
                return ResourceManager.GetString("BFGroup__zeit_takt_und_alarm__Name", resourceCulture);
            }
        }
        
        public static string BFGroup__zustandsautomat__Desc {
            get {
                return ResourceManager.GetString("BFGroup__zustandsautomat__Desc", resourceCulture);
            }
        }
        
        public static string BFGroup__zustandsautomat__Name {
            get {
                return ResourceManager.GetString("BFGroup__zustandsautomat__Name", resourceCulture);
            }
        }
        
        public static string ConfigDescription_05D2A205081E7192 {
            get {
                return ResourceManager.GetString("ConfigDescription_05D2A205081E7192", resourceCulture);
            }
        }
        
        public static string ConfigDescription_062E01313CEB8E96 {
            get {
                return ResourceManager.GetString("ConfigDescription_062E01313CEB8E96", resourceCulture);
            }
        }
        
        public static string ConfigDescription_07157470554BC317 {
            get {
                return ResourceManager.GetString("ConfigDescription_07157470554BC317", resourceCulture);
            }
        }
        
        public static string ConfigDescription_079F6C9BCB7B5ED9 {
            get {
                return ResourceManager.GetString("ConfigDescription_079F6C9BCB7B5ED9", resourceCulture);
            }
        }
        
        public static string ConfigDescription_0B91BA1D60F8C64A {
            get {
                return ResourceManager.GetString("ConfigDescription_0B91BA1D60F8C64A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_0B9827F0E8F4AF49 {
            get {
                return ResourceManager.GetString("ConfigDescription_0B9827F0E8F4AF49", resourceCulture);
            }
        }
        
        public static string ConfigDescription_0BEBFAAABB5736A8 {
            get {
                return ResourceManager.GetString("ConfigDescription_0BEBFAAABB5736A8", resourceCulture);
            }
        }
        
        public static string ConfigDescription_0D42C298E73D4153 {
            get {
                return ResourceManager.GetString("ConfigDescription_0D42C298E73D4153", resourceCulture);
            }
        }
        
        public static string ConfigDescription_0E5DE9644748909F {
            get {
                return ResourceManager.GetString("ConfigDescription_0E5DE9644748909F", resourceCulture);
            }
        }
        
        public static string ConfigDescription_0E8FB14EA9CAE888 {
            get {
                return ResourceManager.GetString("ConfigDescription_0E8FB14EA9CAE888", resourceCulture);
            }
        }
        
        public static string ConfigDescription_1310AF330880AAAF {
            get {
                return ResourceManager.GetString("ConfigDescription_1310AF330880AAAF", resourceCulture);
            }
        }
        
        public static string ConfigDescription_16CED987C13992C5 {
            get {
                return ResourceManager.GetString("ConfigDescription_16CED987C13992C5", resourceCulture);
            }
        }
        
        public static string ConfigDescription_178E243DE8232D2B {
            get {
                return ResourceManager.GetString("ConfigDescription_178E243DE8232D2B", resourceCulture);
            }
        }
        
        public static string ConfigDescription_182B6B6BFE875C7E {
            get {
                return ResourceManager.GetString("ConfigDescription_182B6B6BFE875C7E", resourceCulture);
            }
        }
        
        public static string ConfigDescription_18F5384D58BCB1BB {
            get {
                return ResourceManager.GetString("ConfigDescription_18F5384D58BCB1BB", resourceCulture);
            }
        }
        
        public static string ConfigDescription_1B024183CB3368F4 {
            get {
                return ResourceManager.GetString("ConfigDescription_1B024183CB3368F4", resourceCulture);
            }
        }
        
        public static string ConfigDescription_1C12DADB3D1F28A5 {
            get {
                return ResourceManager.GetString("ConfigDescription_1C12DADB3D1F28A5", resourceCulture);
            }
        }
        
        public static string ConfigDescription_200DE972A186B871 {
            get {
                return ResourceManager.GetString("ConfigDescription_200DE972A186B871", resourceCulture);
            }
        }
        
        public static string ConfigDescription_215A0911A45C887B {
            get {
                return ResourceManager.GetString("ConfigDescription_215A0911A45C887B", resourceCulture);
            }
        }
        
        public static string ConfigDescription_28276CE371FC5B25 {
            get {
                return ResourceManager.GetString("ConfigDescription_28276CE371FC5B25", resourceCulture);
            }
        }
        
        public static string ConfigDescription_28EF4AB52DD5195E {
            get {
                return ResourceManager.GetString("ConfigDescription_28EF4AB52DD5195E", resourceCulture);
            }
        }
        
        public static string ConfigDescription_2A4FE5ED802C425E {
            get {
                return ResourceManager.GetString("ConfigDescription_2A4FE5ED802C425E", resourceCulture);
            }
        }
        
        public static string ConfigDescription_2AB2113274A7ED35 {
            get {
                return ResourceManager.GetString("ConfigDescription_2AB2113274A7ED35", resourceCulture);
            }
        }
        
        public static string ConfigDescription_2B75231336A3E4B5 {
            get {
                return ResourceManager.GetString("ConfigDescription_2B75231336A3E4B5", resourceCulture);
            }
        }
        
        public static string ConfigDescription_2CB900D3BB924C02 {
            get {
                return ResourceManager.GetString("ConfigDescription_2CB900D3BB924C02", resourceCulture);
            }
        }
        
        public static string ConfigDescription_2D2A0D7EA417C429 {
            get {
                return ResourceManager.GetString("ConfigDescription_2D2A0D7EA417C429", resourceCulture);
            }
        }
        
        public static string ConfigDescription_2E9430507B92DEE1 {
            get {
                return ResourceManager.GetString("ConfigDescription_2E9430507B92DEE1", resourceCulture);
            }
        }
        
        public static string ConfigDescription_2EF2F2E4877F91A4 {
            get {
                return ResourceManager.GetString("ConfigDescription_2EF2F2E4877F91A4", resourceCulture);
            }
        }
        
        public static string ConfigDescription_2F343666AAA88C44 {
            get {
                return ResourceManager.GetString("ConfigDescription_2F343666AAA88C44", resourceCulture);
            }
        }
        
        public static string ConfigDescription_31F5B64CFDDA712D {
            get {
                return ResourceManager.GetString("ConfigDescription_31F5B64CFDDA712D", resourceCulture);
            }
        }
        
        public static string ConfigDescription_3377C9D65812FD7B {
            get {
                return ResourceManager.GetString("ConfigDescription_3377C9D65812FD7B", resourceCulture);
            }
        }
        
        public static string ConfigDescription_34C049292E1C3CE5 {
            get {
                return ResourceManager.GetString("ConfigDescription_34C049292E1C3CE5", resourceCulture);
            }
        }
        
        public static string ConfigDescription_35DE1F48BBE1AAD2 {
            get {
                return ResourceManager.GetString("ConfigDescription_35DE1F48BBE1AAD2", resourceCulture);
            }
        }
        
        public static string ConfigDescription_378972695003383A {
            get {
                return ResourceManager.GetString("ConfigDescription_378972695003383A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_37B0C8B9F03A3130 {
            get {
                return ResourceManager.GetString("ConfigDescription_37B0C8B9F03A3130", resourceCulture);
            }
        }
        
        public static string ConfigDescription_37C77CC8D7A48E3A {
            get {
                return ResourceManager.GetString("ConfigDescription_37C77CC8D7A48E3A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_3D6C38269F68F48B {
            get {
                return ResourceManager.GetString("ConfigDescription_3D6C38269F68F48B", resourceCulture);
            }
        }
        
        public static string ConfigDescription_4013A289000B035A {
            get {
                return ResourceManager.GetString("ConfigDescription_4013A289000B035A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_44E9771CC95CDC9F {
            get {
                return ResourceManager.GetString("ConfigDescription_44E9771CC95CDC9F", resourceCulture);
            }
        }
        
        public static string ConfigDescription_455E7D61AC4B0D28 {
            get {
                return ResourceManager.GetString("ConfigDescription_455E7D61AC4B0D28", resourceCulture);
            }
        }
        
        public static string ConfigDescription_459FA6353A2B4B55 {
            get {
                return ResourceManager.GetString("ConfigDescription_459FA6353A2B4B55", resourceCulture);
            }
        }
        
        public static string ConfigDescription_47CAC2ACAE0CFC57 {
            get {
                return ResourceManager.GetString("ConfigDescription_47CAC2ACAE0CFC57", resourceCulture);
            }
        }
        
        public static string ConfigDescription_485F977415522A46 {
            get {
                return ResourceManager.GetString("ConfigDescription_485F977415522A46", resourceCulture);
            }
        }
        
        public static string ConfigDescription_4B68AB3847FEDA7D {
            get {
                return ResourceManager.GetString("ConfigDescription_4B68AB3847FEDA7D", resourceCulture);
            }
        }
        
        public static string ConfigDescription_4E03F67930BE078A {
            get {
                return ResourceManager.GetString("ConfigDescription_4E03F67930BE078A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_5374E6EF05BC546D {
            get {
                return ResourceManager.GetString("ConfigDescription_5374E6EF05BC546D", resourceCulture);
            }
        }
        
        public static string ConfigDescription_53F975E0378047F6 {
            get {
                return ResourceManager.GetString("ConfigDescription_53F975E0378047F6", resourceCulture);
            }
        }
        
        public static string ConfigDescription_557FBD1222B825F4 {
            get {
                return ResourceManager.GetString("ConfigDescription_557FBD1222B825F4", resourceCulture);
            }
        }
        
        public static string ConfigDescription_58531A94DB14CACF {
            get {
                return ResourceManager.GetString("ConfigDescription_58531A94DB14CACF", resourceCulture);
            }
        }
        
        public static string ConfigDescription_5AE6F30C297B461D {
            get {
                return ResourceManager.GetString("ConfigDescription_5AE6F30C297B461D", resourceCulture);
            }
        }
        
        public static string ConfigDescription_5E23EC6A300DC60A {
            get {
                return ResourceManager.GetString("ConfigDescription_5E23EC6A300DC60A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_5E2C614C23F02239 {
            get {
                return ResourceManager.GetString("ConfigDescription_5E2C614C23F02239", resourceCulture);
            }
        }
        
        public static string ConfigDescription_5E54273472B202EB {
            get {
                return ResourceManager.GetString("ConfigDescription_5E54273472B202EB", resourceCulture);
            }
        }
        
        public static string ConfigDescription_62AC71BF6B1D1F7C {
            get {
                return ResourceManager.GetString("ConfigDescription_62AC71BF6B1D1F7C", resourceCulture);
            }
        }
        
        public static string ConfigDescription_65D65894A888E000 {
            get {
                return ResourceManager.GetString("ConfigDescription_65D65894A888E000", resourceCulture);
            }
        }
        
        public static string ConfigDescription_681E12098D288B65 {
            get {
                return ResourceManager.GetString("ConfigDescription_681E12098D288B65", resourceCulture);
            }
        }
        
        public static string ConfigDescription_682B466803D32A1F {
            get {
                return ResourceManager.GetString("ConfigDescription_682B466803D32A1F", resourceCulture);
            }
        }
        
        public static string ConfigDescription_693D64A20A07CB44 {
            get {
                return ResourceManager.GetString("ConfigDescription_693D64A20A07CB44", resourceCulture);
            }
        }
        
        public static string ConfigDescription_6BADBFD0D8D8F62E {
            get {
                return ResourceManager.GetString("ConfigDescription_6BADBFD0D8D8F62E", resourceCulture);
            }
        }
        
        public static string ConfigDescription_6BDCCADE1320953A {
            get {
                return ResourceManager.GetString("ConfigDescription_6BDCCADE1320953A", resourceCulture);
            }
        }
        
        public static string ConfigDescription_6C15E13BB8F526F2 {
            get {
                return ResourceManager.GetString("ConfigDescription_6C15E13BB8F526F2", resourceCulture);
            }
        }
        
        public static string ConfigDescription_6C8EE5EAE7E6B938 {
            get {
                return ResourceManager.GetString("ConfigDescription_6C8EE5EAE7E6B938", resourceCulture);
            }
        }
        
        public static string ConfigDescription_6DF24C372C044A0F {
            get {
                return ResourceManager.GetString("ConfigDescription_6DF24C372C044A0F", resourceCulture);
            }
        }
        
        public static string ConfigDescription_6EC282D40A8A71FE {
            get {
                return ResourceManager.GetString("ConfigDescription_6EC282D40A8A71FE", resourceCulture);
            }
        }
        
        public static string ConfigDescription_6F28A293BA04AAF6 {
            get {
                return ResourceManager.GetString("ConfigDescription_6F28A293BA04AAF6", resourceCulture);
            }
        }
        
        public static string ConfigDescription_71EDB0B4C53C3F30 {
            get {
                return ResourceManager.GetString("ConfigDescription_71EDB0B4C53C3F30", resourceCulture);
            }
        }
        
        public static string ConfigDescription_72D6C9BE0A73E7FF {
            get {
                return ResourceManager.GetString("ConfigDescription_72D6C9BE0A73E7FF", resourceCulture);
            }
        }
        
        public static string ConfigDescription_738ADDD2115DB7C7 {
            get {
                return ResourceManager.GetString("ConfigDescription_738ADDD2115DB7C7", resourceCulture);
            }
        }
        
        public static string ConfigDescription_73B136D6817ECCDB {
            get {
                return ResourceManager.GetString("ConfigDescription_73B136D6817ECCDB", resourceCulture);
            }
        }
        
        public static string ConfigDescription_73ECE9E5C48E9C49 {
            get {
                return ResourceManager.GetString("ConfigDescription_73ECE9E5C48E9C49", resourceCulture);
            }
        }
        
        public static string ConfigDescription_74B04D127FA63595 {
            get {
                return ResourceManager.GetString("ConfigDescription_74B04D127FA63595", resourceCulture);
            }
        }
        
        public static string ConfigDescription_74C305C79965B3F8 {
            get {
                return ResourceManager.GetString("ConfigDescription_74C305C79965B3F8", resourceCulture);
            }
        }
        
        public static string ConfigDescription_759576D23B1EED6D {
            get {
                return ResourceManager.GetString("ConfigDescription_759576D23B1EED6D", resourceCulture);
            }
        }
        
        public static string ConfigDescription_75D61DC3806343AE {
            get {
                return ResourceManager.GetString("ConfigDescription_75D61DC3806343AE", resourceCulture);
            }
        }
        
        public static string ConfigDescription_760ABC3DBBFA6D7F {
            get {
                return ResourceManager.GetString("ConfigDescription_760ABC3DBBFA6D7F", resourceCulture);
            }
        }
        
        public static string ConfigDescription_773A5881220F633D {
            get {
                return ResourceManager.GetString("ConfigDescription_773A5881220F633D", resourceCulture);
            }
        }
        
        public static string ConfigDescription_779F7881E1F06B38 {
            get {
                return ResourceManager.GetString("ConfigDescription_779F7881E1F06B38", resourceCulture);
            }
        }
        
        public static string ConfigDescription_77C3C9AE32A7ED84 {
            get {
                return ResourceManager.GetString("ConfigDescription_77C3C9AE32A7ED84", resourceCulture);
            }
        }
        
        public static string ConfigDescription_77DF4B6E10A0A056 {
            get {
                return ResourceManager.GetString("ConfigDescription_77DF4B6E10A0A056", resourceCulture);
            }
        }
        
        public static string ConfigDescription_79F4D28F380C3B4C {
            get {
                return ResourceManager.GetString("ConfigDescription_79F4D28F380C3B4C", resourceCulture);
            }
        }
        
        public static string ConfigDescription_7CFDF08E80E351D3 {
            get {
                return ResourceManager.GetString("ConfigDescription_7CFDF08E80E351D3", resourceCulture);
            }
        }
        
        public static string ConfigDescription_7F04527E0DF047A7 {
            get {
                return ResourceManager.GetString("ConfigDescription_7F04527E0DF047A7", resourceCulture);
            }
        }
        
        public static string ConfigDescription_7FC0CB671F471AE7 {
            get {
                return ResourceManager.GetString("ConfigDescription_7FC0CB671F471AE7", resourceCulture);
            }
        }
        
        public static string ConfigDescription_83E8123F7683D9A6 {
            get {
                return ResourceManager.GetString("ConfigDescription_83E8123F7683D9A6", resourceCulture);
            }
        }
        
        public static string ConfigDescription_875792AE8F9B35C8 {
            get {
                return ResourceManager.GetString("ConfigDescription_875792AE8F9B35C8", resourceCulture);
            }
        }
        
        public static string ConfigDescription_89D2C03A074C5015 {
            get {
                return ResourceManager.GetString("ConfigDescription_89D2C03A074C5015", resourceCulture);
            }
        }
        
        public static string ConfigDescription_8A8DE823D5ED3E12 {
            get {
                return ResourceManager.GetString("ConfigDescription_8A8DE823D5ED3E12", resourceCulture);
            }
        }
    }
}
