namespace Welbetor.IA.Field.ISA100.FWMC.Common.Properties {
    /// <summary>
    ///   指定された型付きのリソース クラスです。既定の LocalResources とローカリズム機能を持つ
    ///   リソースを検索します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder
    // クラスが ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welbetor.IA.Field.ISA100.FWMC.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        ///   System.Drawing.Icon に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon _1_Configurator_01 {
            get {
                object obj = ResourceManager.GetObject("_1_Configurator_01", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon _4_Monitor_01 {
            get {
                object obj = ResourceManager.GetObject("_4_Monitor_01", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Comment {
            get {
                object obj = ResourceManager.GetObject("Comment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-8&quot;?&gt;
        ///&lt;LoginConf log=&quot;(User)
        ///ID=engi
        ///PASS=&lt;password-hash&gt;
        ///Auth=1
        ///
        ///(Filter)
        ///FigUnDsp=0
        ///NaviToString=↑ ➪ 
        ///NaviFronString=0006 ↔  ↔ SmartMan ↔ 0100 ↑ ➪ 
        ///NaviBackString=0006 ↔  ↔ SmartMan ↔  ➪ 0100
        ///DspBeaconCnt=240
        ///DspSaveDay=10
        ///DspChart=True
        ///
        ///(Config)
        ///DevChkSche=10
        ///DevChkComm=3
        ///DevChkRetry=1
        ///DevChkTimout=40
        ///DlingFiSe=600000
        ///DlingBlSe=1024
        ///InstCount=2
        ///ChkInstMonitor=False
        ///AreaTreeSyncEnable=True
        ///
        ///(Color)
        ///ColorBBR [残りの文字列は切り詰められました]&quot;; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultLoginConf {
            get {
                return ResourceManager.GetString("DefaultLoginConf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EditInformationHS {
            get {
                object obj = ResourceManager.GetObject("EditInformationHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap GW {
            get {
                object obj = ResourceManager.GetObject("GW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_Error {
            get {
                object obj = ResourceManager.GetObject("Icon_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_Info {
            get {
                object obj = ResourceManager.GetObject("Icon_Info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_Warning {
            get {
                object obj = ResourceManager.GetObject("Icon_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Other_Device {
            get {
                object obj = ResourceManager.GetObject("Other_Device", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap WarningFlickerIcon {
            get {
                object obj = ResourceManager.GetObject("WarningFlickerIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に型指定されたローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap welbetorlogo {
            get {
                object obj = ResourceManager.GetObject("welbetorlogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
