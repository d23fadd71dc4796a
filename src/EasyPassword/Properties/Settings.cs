/*
 * Defines the program's application-scoped settings: three web-service addresses, an update-check
 * address, and many string values named as they stand below. One synchronized instance, reached
 * through Default, serves every caller. Each property has only a getter, which reads its value
 * through the base-class indexer keyed by the property's own name and casts the result to string.
 * A value configured for the application replaces the attribute default, and code cannot write any
 * of these settings back.
 */
namespace EasyPassword.Properties
{
    /// <summary>
    /// The program's settings. The obfuscated names are settings whose values are hidden: they
    /// are empty here. The server addresses point at the local stand-ins on 127.0.0.1; App.config
    /// can override any of them in an applicationSettings section.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the type is first used. Synchronized wraps the instance so concurrent
        /// reads from different threads are serialized, which lets callers share it without their
        /// own locking.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// The single entry point for every setting; code should not build new Settings objects,
        /// because they would bypass the synchronized wrapper.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        #region Server addresses
        /// <summary>
        /// Application scope makes the setting read-only at run time. Only configuration changes
        /// it, and Save on this class never writes it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8701/product_system/SystemWebService.asmx")]
        public string EasyWS_ir_valdalor_product_system_SystemWebService
        {
            get
            {
                // The indexer key equals the property name character for character. If the two
                // drift apart, the indexer throws SettingsPropertyNotFoundException on first read.
                return ((string)(this["EasyWS_ir_valdalor_product_system_SystemWebService"]));
            }
        }

        /// <summary>
        /// This address shares its host and port with the setting above and differs only in its
        /// path, so moving the server means changing both.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8701/valdalors_system/SystemWebService.asmx")]
        public string EasyWS_ir_valdalors_system_SystemWebService
        {
            get
            {
                // The object the indexer returns is cast straight to string, which is the
                // setting's declared type.
                return ((string)(this["EasyWS_ir_valdalors_system_SystemWebService"]));
            }
        }

        /// <summary>
        /// This is the third address on the same host and port; it differs from the other two by
        /// its service path.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8701/product/ProductWebService.asmx")]
        public string EasyWS_ir_valdalor_product_ProductWebService
        {
            get
            {
                // Values load the first time any setting is read and are then kept on the
                // instance, so later configuration edits appear only after a reload or a restart.
                return ((string)(this["EasyWS_ir_valdalor_product_ProductWebService"]));
            }
        }

        /// <summary>
        /// The update server answers a GET on this address with the newest version, e.g. "1.2.0.0".
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8703/EasyPassword/version")]
        public string UpdateServerUrl
        {
            get
            {
                // Returns only the address. Requesting it and comparing the returned version text
                // happen wherever callers use this value.
                return ((string)(this["UpdateServerUrl"]));
            }
        }
        #endregion

        #region Hidden settings

        /// <summary>
        /// Every setting in this region follows one pattern: application scope, an attribute
        /// default, and a getter that indexes by its own name. Adding one means copying all three
        /// parts with the name spelled identically in each.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _2__d_f18___f4c61438_5
        {
            get
            {
                // The indexer key must match the property name exactly, underscores included. A
                // missing or extra underscore makes the lookup throw rather than fall back to the
                // default.
                return ((string)(this["_2__d_f18___f4c61438_5"]));
            }
        }

        /// <summary>
        /// This is read-only like its neighbours; there is no setter, so code that needs another
        /// value must get it from configuration.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _______c0___bd
        {
            get
            {
                // This value comes from configuration when present; otherwise the attribute
                // default is used.
                return ((string)(this["_______c0___bd"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ______a17b_26e06a
        {
            get
            {
                return ((string)(this["______a17b_26e06a"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ____ba___d50273aa_4
        {
            get
            {
                return ((string)(this["____ba___d50273aa_4"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ____e___b_de023a
        {
            get
            {
                return ((string)(this["____e___b_de023a"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ___b7__c2832828_b_
        {
            get
            {
                return ((string)(this["___b7__c2832828_b_"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ___cc5d_e_ef_6b8a5c
        {
            get
            {
                return ((string)(this["___cc5d_e_ef_6b8a5c"]));
            }
        }

        /// <summary>
        /// The properties carry no cross-references among themselves; each is looked up
        /// independently by its own key.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ___fb095e___a0f06f
        {
            get
            {
                return ((string)(this["___fb095e___a0f06f"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string __b1bde_e_c5__c2f04
        {
            get
            {
                return ((string)(this["__b1bde_e_c5__c2f04"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string __b_ea07_17b_1_b9
        {
            get
            {
                // Reads go through the synchronized wrapper held in defaultInstance, so concurrent
                // access needs no caller locking.
                return ((string)(this["__b_ea07_17b_1_b9"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string __bd___d_dc039
        {
            get
            {
                return ((string)(this["__bd___d_dc039"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string __bd_f1f41____d90d70c
        {
            get
            {
                return ((string)(this["__bd_f1f41____d90d70c"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string __bf28c_135e_1b___c
        {
            get
            {
                return ((string)(this["__bf28c_135e_1b___c"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string __d_f9f1_46f___defca
        {
            get
            {
                return ((string)(this["__d_f9f1_46f___defca"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string __ee4c__cb7__be_de
        {
            get
            {
                return ((string)(this["__ee4c__cb7__be_de"]));
            }
        }

        /// <summary>
        /// Names in this region mix leading underscores and hex-like runs, and each counts as a
        /// distinct key; two names that differ only in underscores are separate settings.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string __f863_76_06___ceb5a5
        {
            get
            {
                return ((string)(this["__f863_76_06___ceb5a5"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string __f___b17bc48
        {
            get
            {
                return ((string)(this["__f___b17bc48"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _a_b6c8___dc_b9dd9
        {
            get
            {
                return ((string)(this["_a_b6c8___dc_b9dd9"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _b25a1bc6___e3____e3_
        {
            get
            {
                return ((string)(this["_b25a1bc6___e3____e3_"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _b3e_de_da3_0___f
        {
            get
            {
                return ((string)(this["_b3e_de_da3_0___f"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _b4fb8bddb9bb6846
        {
            get
            {
                // The cast is to string; no parsing or trimming is applied, so callers get the
                // configured text as stored.
                return ((string)(this["_b4fb8bddb9bb6846"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _bd_f_d57___c76ced
        {
            get
            {
                return ((string)(this["_bd_f_d57___c76ced"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _c0b4ff1fec5dc562e15c318d_
        {
            get
            {
                return ((string)(this["_c0b4ff1fec5dc562e15c318d_"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _c4b7b_5_c554_f_309__
        {
            get
            {
                return ((string)(this["_c4b7b_5_c554_f_309__"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _c_9_b_a4ee1b91c4__4
        {
            get
            {
                return ((string)(this["_c_9_b_a4ee1b91c4__4"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _c___bb__708f247c0e6
        {
            get
            {
                // Application scope keeps this setting out of the per-user configuration file; it
                // is never saved per user.
                return ((string)(this["_c___bb__708f247c0e6"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _c___efdaf_73ac1___c
        {
            get
            {
                return ((string)(this["_c___efdaf_73ac1___c"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _c_b163_429c34443
        {
            get
            {
                return ((string)(this["_c_b163_429c34443"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _ccca_77d_83_1_e0984
        {
            get
            {
                return ((string)(this["_ccca_77d_83_1_e0984"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _d_abed__7__b882
        {
            get
            {
                return ((string)(this["_d_abed__7__b882"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _e16_c56_e__3_097c28
        {
            get
            {
                return ((string)(this["_e16_c56_e__3_097c28"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _e4bed_db9df_c9__0__3
        {
            get
            {
                // Like every getter here, this does not validate its value; checking content is
                // left to the code that reads it.
                return ((string)(this["_e4bed_db9df_c9__0__3"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _e_b_a_c_f705_f7a64707
        {
            get
            {
                return ((string)(this["_e_b_a_c_f705_f7a64707"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _ec8_802f56ad930ee
        {
            get
            {
                return ((string)(this["_ec8_802f56ad930ee"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string _feedb_8eda063044f4ef
        {
            get
            {
                return ((string)(this["_feedb_8eda063044f4ef"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string a9c24__a_334___df3__
        {
            get
            {
                return ((string)(this["a9c24__a_334___df3__"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string a__d_bdc7_c_df_d_
        {
            get
            {
                return ((string)(this["a__d_bdc7_c_df_d_"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string a_a97d8a0__cc03ba3843_5
        {
            get
            {
                // The key literal and the property identifier are two copies of the same name. An
                // edit to one without the other compiles but fails at run time.
                return ((string)(this["a_a97d8a0__cc03ba3843_5"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ac938e5e1f709bb0
        {
            get
            {
                return ((string)(this["ac938e5e1f709bb0"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ada3a3___ab_ff5d9_c
        {
            get
            {
                return ((string)(this["ada3a3___ab_ff5d9_c"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ada_f2ee___69790
        {
            get
            {
                return ((string)(this["ada_f2ee___69790"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string b39d0ff9cb36b49b553b8g
        {
            get
            {
                // The name is used exactly as written in both places.
                return ((string)(this["b39d0ff9cb36b49b553b8g"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string bc5810dbc48ea39b
        {
            get
            {
                return ((string)(this["bc5810dbc48ea39b"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string c09b6a_aae11c1_1ee6
        {
            get
            {
                return ((string)(this["c09b6a_aae11c1_1ee6"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string c_06e01e45_a__c_dff6e3
        {
            get
            {
                return ((string)(this["c_06e01e45_a__c_dff6e3"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string c___c9b3b2158f4b_8ff
        {
            get
            {
                return ((string)(this["c___c9b3b2158f4b_8ff"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string c_bab_f5139_f40b095b5
        {
            get
            {
                // This is the same read-only indexer pattern as the rest; it has no side effects
                // beyond the first-read load of all values.
                return ((string)(this["c_bab_f5139_f40b095b5"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string d8b432_a_5244238
        {
            get
            {
                return ((string)(this["d8b432_a_5244238"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string d_b_d30c_235e8_fec5
        {
            get
            {
                return ((string)(this["d_b_d30c_235e8_fec5"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string e_e0__d_ab2______a
        {
            get
            {
                return ((string)(this["e_e0__d_ab2______a"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ee16fb035ee30a7bdbd2___4b3
        {
            get
            {
                return ((string)(this["ee16fb035ee30a7bdbd2___4b3"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ee1c7__bbb4__8970___ad
        {
            get
            {
                return ((string)(this["ee1c7__bbb4__8970___ad"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string fdfdb48932e5c9f62ff
        {
            get
            {
                return ((string)(this["fdfdb48932e5c9f62ff"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string fdfdb555c1f8aeccdsdd8
        {
            get
            {
                // The name is used exactly as written in both places.
                return ((string)(this["fdfdb555c1f8aeccdsdd8"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ff3__e7_a42a___e32_
        {
            get
            {
                return ((string)(this["ff3__e7_a42a___e32_"]));
            }
        }

        /// <summary>
        /// These last two names break from the hex-like pattern but follow the same scope, default
        /// and getter rules.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string neo_tc_s_pan_sys___
        {
            get
            {
                return ((string)(this["neo_tc_s_pan_sys___"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string neonsys
        {
            get
            {
                // This is the final hidden setting. Anything added after it needs its own
                // attributes, because defaults are not shared across properties.
                return ((string)(this["neonsys"]));
            }
        }
        #endregion
    }
}
