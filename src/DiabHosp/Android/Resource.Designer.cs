#pragma warning disable 1591

namespace DiabHosp.Android {
    
    
    /// <summary>
    ///  GeneratedClass
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
        }
        
        public partial class Animation {
            
            // aapt resource value: 0x7f040000
            public const int SlideInLeft = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int SlideInRight = 2130968577;
            
            // aapt resource value: 0x7f040002
            public const int SlideOutLeft = 2130968578;
            
            // aapt resource value: 0x7f040003
            public const int SlideOutRight = 2130968579;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Animation() {
            }
        }
        
        public partial class Attribute {
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Attribute() {
            }
        }
        
        public partial class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int AccettoButton = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int back_icon = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int backentra = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int help_icon = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int ic_launcher = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int KeyButton = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int playstore_icon = 2130837510;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Drawable() {
            }
        }
        
        public partial class Id {

            // aapt resource value: 0x7f070004
            public const int btnAccetto = 2131165188;

            // aapt resource value: 0x7f070000
            public const int btnLeft = 2131165184;

            // aapt resource value: 0x7f070002
            public const int btnRight = 2131165186;

            // aapt resource value: 0x7f070007
            public const int imgBack = 2131165191;

            // aapt resource value: 0x7f070006
            public const int lvMain = 2131165190;

            // aapt resource value: 0x7f070005
            public const int tvRow = 2131165189;
            
            // aapt resource value: 0x7f070001
            public const int txtTitle = 2131165185;
            
            // aapt resource value: 0x7f070003
            public const int webContainer = 2131165187;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Id() {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7f030000
            public const int ActionBar = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int ContrattoView = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int CustomRowView = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int Main = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int SplashScreen = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int WebView = 2130903045;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout() {
            }
        }
        
        public partial class String {

            // aapt resource value: 0x7f050000
            public const int app_name = 2131034112;

            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private String() {
            }
        }
        
        public partial class Style {

            // aapt resource value: 0x7f060001
            public const int Theme_Master = 2131099649;

            // aapt resource value: 0x7f060000
            public const int Theme_Splash = 2131099648;
            
            // aapt resource value: 0x7f060002
            public const int button_text = 2131099650;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style() {
            }
        }
    }
}
#pragma warning restore 1591
