namespace RecordVoiceFromDevice.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型付けされたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RecordVoiceFromDevice.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string ErrNodevice {
            get {
                return ResourceManager.GetString("ErrNodevice", resourceCulture);
            }
        }
        
        internal static string ErrNoFile {
            get {
                return ResourceManager.GetString("ErrNoFile", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ErrorOnRecord {
            get {
                return ResourceManager.GetString("ErrorOnRecord", resourceCulture);
            }
        }
        
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        internal static string FileSaveBoxTitle {
            get {
                return ResourceManager.GetString("FileSaveBoxTitle", resourceCulture);
            }
        }
        
        internal static string FileSaveTitle {
            get {
                return ResourceManager.GetString("FileSaveTitle", resourceCulture);
            }
        }
        
        internal static string Maker {
            get {
                return ResourceManager.GetString("Maker", resourceCulture);
            }
        }
        
        internal static string NoTimersetting {
            get {
                return ResourceManager.GetString("NoTimersetting", resourceCulture);
            }
        }
        
        internal static string ToolTipAutoStopCheck {
            get {
                return ResourceManager.GetString("ToolTipAutoStopCheck", resourceCulture);
            }
        }
        
        internal static string ToolTipAutoStopMin {
            get {
                return ResourceManager.GetString("ToolTipAutoStopMin", resourceCulture);
            }
        }
        
        internal static string ToolTipAutoStopSec {
            get {
                return ResourceManager.GetString("ToolTipAutoStopSec", resourceCulture);
            }
        }
        
        internal static string ToolTipChart {
            get {
                return ResourceManager.GetString("ToolTipChart", resourceCulture);
            }
        }
        
        internal static string ToolTipDevice {
            get {
                return ResourceManager.GetString("ToolTipDevice", resourceCulture);
            }
        }
        
        internal static string ToolTipFile {
            get {
                return ResourceManager.GetString("ToolTipFile", resourceCulture);
            }
        }
        
        internal static string ToolTipPlay {
            get {
                return ResourceManager.GetString("ToolTipPlay", resourceCulture);
            }
        }
        
        internal static string ToolTipSaveTo {
            get {
                return ResourceManager.GetString("ToolTipSaveTo", resourceCulture);
            }
        }
        
        internal static string ToolTipStart {
            get {
                return ResourceManager.GetString("ToolTipStart", resourceCulture);
            }
        }
        
        internal static string ToolTipStop {
            get {
                return ResourceManager.GetString("ToolTipStop", resourceCulture);
            }
        }
        
        internal static string ToolTipUpdate {
            get {
                return ResourceManager.GetString("ToolTipUpdate", resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
