namespace CryptLibrary.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LibResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LibResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CryptLibrary.Properties.LibResource", typeof(LibResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします (
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   .cryptM に類似した 型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CRYPT_EXT {
            get {
                return ResourceManager.GetString("CRYPT_EXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワードを表す 型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PASSWORD {
            get {
                return ResourceManager.GetString("PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ip= に類似した 型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROP_KEY_IP {
            get {
                return ResourceManager.GetString("PROP_KEY_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   pcName= に類似した 型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROP_KEY_PCNAME {
            get {
                return ResourceManager.GetString("PROP_KEY_PCNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   C:\app\resource.prop に類似した 型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROPERTY_PATH {
            get {
                return ResourceManager.GetString("PROPERTY_PATH", resourceCulture);
            }
        }
    }
}
