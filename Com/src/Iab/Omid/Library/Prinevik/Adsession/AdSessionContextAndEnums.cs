/*
 * Lets .NET code use a Java ad session context class and three Java enums through JNI. Every
 * member takes the same path: it resolves the Java class once through class_ref, looks up a method
 * or field ID on first use and keeps it in a static field, makes the JNI call, and then turns the
 * returned local reference into a managed wrapper, string, collection or array that takes
 * ownership of it. AdSessionContext's constructor is internal and only wraps an existing Java
 * reference, so callers get a context from one of its three static factories. Its getters then
 * call the matching Java getters, and AdSessionContextType returns one of the constants of the
 * enum class of the same name. Each enum class exposes its constants, a lookup by name and the
 * full list.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Iab.Omid.Library.Prinevik.Adsession
{
    /// <summary>
    /// Managed wrapper for the Java class named in Register. DoNotGenerateAcw tells the build not
    /// to create a Java callable wrapper, so the Java class itself must be present in the app.
    /// Sealed, so nothing can override the calls below.
    /// </summary>
    [Register("com/iab/omid/library/prinevik/adsession/AdSessionContext", DoNotGenerateAcw = true)]
    public sealed class AdSessionContext : Java.Lang.Object
    {
        /// <summary>
        /// Holds the JNI class reference once class_ref has found it, and stays zero until then.
        /// The new modifier hides the field of the same name in Java.Lang.Object, so this class
        /// keeps its own handle.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Passes java_class_handle by ref so that FindClass can store the lookup there, and every
        /// getter and factory below resolves its IDs against this one class reference.
        /// </summary>
        internal static new IntPtr class_ref => JNIEnv.FindClass("com/iab/omid/library/prinevik/adsession/AdSessionContext", ref java_class_handle);
        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// which managed type this wrapper stands for.
        /// </summary>
        protected override IntPtr ThresholdClass => class_ref;
        protected override global::System.Type ThresholdType => typeof(AdSessionContext);
        /// <summary>
        /// Wraps an existing Java reference, as GetObject does for the factory results below. The
        /// transfer argument decides whether the wrapper takes over that reference or keeps its
        /// own.
        /// </summary>
        internal AdSessionContext(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Method ID for getAdSessionContextType, which stays zero until the getter first runs.
        /// Each property below keeps its own ID field in the same way.
        /// </summary>
        static IntPtr id_getAdSessionContextType;
        public AdSessionContextType AdSessionContextType
        {
            [Register("getAdSessionContextType", "()Lcom/iab/omid/library/prinevik/adsession/AdSessionContextType;", "")]
            get
            {
                // The lookup by name and JNI signature runs only while the field is zero, so later
                // reads go straight to the call. The signature string must match the Java method
                // exactly, or the lookup fails.
                if (id_getAdSessionContextType == IntPtr.Zero)
                    id_getAdSessionContextType = JNIEnv.GetMethodID(class_ref, "getAdSessionContextType", "()Lcom/iab/omid/library/prinevik/adsession/AdSessionContextType;");
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // owns it. That is why no DeleteLocalRef appears here, unlike in the factories,
                // which create references of their own.
                return Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType>(JNIEnv.CallObjectMethod(Handle, id_getAdSessionContextType), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getContentUrl;
        public string? ContentUrl
        {
            [Register("getContentUrl", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getContentUrl == IntPtr.Zero)
                    id_getContentUrl = JNIEnv.GetMethodID(class_ref, "getContentUrl", "()Ljava/lang/String;");
                // GetString turns the Java string into a .NET string. With TransferLocalRef it
                // also releases the local reference, and the property is declared nullable.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getContentUrl), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getCustomReferenceData;
        public string? CustomReferenceData
        {
            [Register("getCustomReferenceData", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getCustomReferenceData == IntPtr.Zero)
                    id_getCustomReferenceData = JNIEnv.GetMethodID(class_ref, "getCustomReferenceData", "()Ljava/lang/String;");
                // Same call shape as ContentUrl; only the Java getter name differs.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCustomReferenceData), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getInjectedResourcesMap;
        /// <summary>
        /// The Java signature only says Map. The string key type and the VerificationScriptResource
        /// value type come from the generic arguments on this property.
        /// </summary>
        public global::System.Collections.Generic.IDictionary<string, VerificationScriptResource> InjectedResourcesMap
        {
            [Register("getInjectedResourcesMap", "()Ljava/util/Map;", "")]
            get
            {
                if (id_getInjectedResourcesMap == IntPtr.Zero)
                    id_getInjectedResourcesMap = JNIEnv.GetMethodID(class_ref, "getInjectedResourcesMap", "()Ljava/util/Map;");
                // JavaDictionary.FromJniHandle presents the returned Map through IDictionary and
                // takes over the local reference, so no explicit delete follows.
                return Android.Runtime.JavaDictionary<string, Com.Iab.Omid.Library.Prinevik.Adsession.VerificationScriptResource>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getInjectedResourcesMap), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getOmidJsScriptContent;
        public string? OmidJsScriptContent
        {
            [Register("getOmidJsScriptContent", "()Ljava/lang/String;", "")]
            get
            {
                if (id_getOmidJsScriptContent == IntPtr.Zero)
                    id_getOmidJsScriptContent = JNIEnv.GetMethodID(class_ref, "getOmidJsScriptContent", "()Ljava/lang/String;");
                // Returns the script text held by the Java object through the same GetString path
                // as the other string getters.
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getOmidJsScriptContent), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getPartner;
        public Com.Iab.Omid.Library.Prinevik.Adsession.Partner Partner
        {
            [Register("getPartner", "()Lcom/iab/omid/library/prinevik/adsession/Partner;", "")]
            get
            {
                if (id_getPartner == IntPtr.Zero)
                    id_getPartner = JNIEnv.GetMethodID(class_ref, "getPartner", "()Lcom/iab/omid/library/prinevik/adsession/Partner;");
                // GetObject wraps the returned reference as a Partner and owns it from here on.
                return Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.Partner>(JNIEnv.CallObjectMethod(Handle, id_getPartner), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getVerificationScriptResources;
        /// <summary>
        /// The Java side returns a raw List. The VerificationScriptResource element type is
        /// supplied here, just as the resource map does with its values.
        /// </summary>
        public global::System.Collections.Generic.IList<VerificationScriptResource> VerificationScriptResources
        {
            [Register("getVerificationScriptResources", "()Ljava/util/List;", "")]
            get
            {
                if (id_getVerificationScriptResources == IntPtr.Zero)
                    id_getVerificationScriptResources = JNIEnv.GetMethodID(class_ref, "getVerificationScriptResources", "()Ljava/util/List;");
                // JavaList.FromJniHandle takes over the local reference and presents the Java list
                // as an IList.
                return JavaList<VerificationScriptResource>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getVerificationScriptResources), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getWebView;
        public Android.Webkit.WebView? WebView
        {
            [Register("getWebView", "()Landroid/webkit/WebView;", "")]
            get
            {
                if (id_getWebView == IntPtr.Zero)
                    id_getWebView = JNIEnv.GetMethodID(class_ref, "getWebView", "()Landroid/webkit/WebView;");
                // Wraps the returned reference as an Android WebView. The property is declared
                // nullable.
                return Java.Lang.Object.GetObject<Android.Webkit.WebView>(JNIEnv.CallObjectMethod(Handle, id_getWebView), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The field name spells out the parameter types, so each factory overload keeps its own
        /// cached method ID.
        /// </summary>
        static IntPtr id_createHtmlAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Landroid_webkit_WebView_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Static factory that builds a context from a partner, a WebView and two strings by
        /// calling the Java static method of the same name. The JValue slots must follow the order
        /// of the JNI signature.
        /// </summary>
        [Register("createHtmlAdSessionContext", "(Lcom/iab/omid/library/prinevik/adsession/Partner;Landroid/webkit/WebView;Ljava/lang/String;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/AdSessionContext;", "")]
        public static unsafe Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContext CreateHtmlAdSessionContext(Com.Iab.Omid.Library.Prinevik.Adsession.Partner p0, Android.Webkit.WebView p1, string? p2, string? p3)
        {
            if (id_createHtmlAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Landroid_webkit_WebView_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_createHtmlAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Landroid_webkit_WebView_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "createHtmlAdSessionContext", "(Lcom/iab/omid/library/prinevik/adsession/Partner;Landroid/webkit/WebView;Ljava/lang/String;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/AdSessionContext;");
            // NewString creates local Java strings that this method owns, so they must be deleted
            // afterward. The partner and the WebView are already Java objects, so their handles go
            // into the argument slots directly.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            try {
                // stackalloc puts the four JValue slots on the stack for the length of the call,
                // which is why the method is unsafe. Slot order is partner, WebView, then the two
                // strings, matching the signature.
                JValue* __args = stackalloc JValue [4];
                __args [0] = new JValue(p0);
                __args [1] = new JValue(p1);
                __args [2] = new JValue(native_p2);
                __args [3] = new JValue(native_p3);
                // The new context takes over the returned local reference through
                // TransferLocalRef.
                var __rm = Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContext>(JNIEnv.CallStaticObjectMethod(class_ref, id_createHtmlAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Landroid_webkit_WebView_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __rm;
            } finally {
                // The two string references are freed only after the call has returned and its result
                // has been wrapped, because Java reads them during the call, and in this finally block
                // also when the call throws. Deleting them earlier would pass Java references that are
                // no longer valid.
                JNIEnv.DeleteLocalRef(native_p2);
                JNIEnv.DeleteLocalRef(native_p3);
                // The JValue slots carry only handles. KeepAlive holds the partner and WebView
                // wrappers until the call is over; without it, the collector could finalize them
                // and release their Java references while Java is still reading them.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        static IntPtr id_createJavascriptAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Landroid_webkit_WebView_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Same arguments and the same steps as CreateHtmlAdSessionContext; only the Java factory
        /// being called differs.
        /// </summary>
        [Register("createJavascriptAdSessionContext", "(Lcom/iab/omid/library/prinevik/adsession/Partner;Landroid/webkit/WebView;Ljava/lang/String;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/AdSessionContext;", "")]
        public static unsafe Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContext CreateJavascriptAdSessionContext(Com.Iab.Omid.Library.Prinevik.Adsession.Partner p0, Android.Webkit.WebView p1, string? p2, string? p3)
        {
            if (id_createJavascriptAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Landroid_webkit_WebView_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_createJavascriptAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Landroid_webkit_WebView_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "createJavascriptAdSessionContext", "(Lcom/iab/omid/library/prinevik/adsession/Partner;Landroid/webkit/WebView;Ljava/lang/String;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/AdSessionContext;");
            // Both strings become local references owned here. The finally block deletes them even
            // when the call throws.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            try {
                JValue* __args = stackalloc JValue [4];
                __args [0] = new JValue(p0);
                __args [1] = new JValue(p1);
                __args [2] = new JValue(native_p2);
                __args [3] = new JValue(native_p3);
                var __rm = Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContext>(JNIEnv.CallStaticObjectMethod(class_ref, id_createJavascriptAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Landroid_webkit_WebView_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef(native_p2);
                JNIEnv.DeleteLocalRef(native_p3);
                // The partner and WebView wrappers stay reachable until the Java call has
                // returned, for the same reason as in the HTML factory.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        static IntPtr id_createNativeAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Takes no WebView. In signature order it takes a partner, a string, a list of
        /// verification resources and two more strings.
        /// </summary>
        [Register("createNativeAdSessionContext", "(Lcom/iab/omid/library/prinevik/adsession/Partner;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/AdSessionContext;", "")]
        public static unsafe Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContext CreateNativeAdSessionContext(Com.Iab.Omid.Library.Prinevik.Adsession.Partner p0, string? p1, global::System.Collections.Generic.IList<VerificationScriptResource>? p2, string? p3, string? p4)
        {
            if (id_createNativeAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_createNativeAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "createNativeAdSessionContext", "(Lcom/iab/omid/library/prinevik/adsession/Partner;Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/AdSessionContext;");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            // ToLocalJniHandle yields a local Java reference for the resource list, so it is
            // deleted in finally along with the strings.
            IntPtr native_p2 = JavaList<Com.Iab.Omid.Library.Prinevik.Adsession.VerificationScriptResource>.ToLocalJniHandle(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            IntPtr native_p4 = JNIEnv.NewString(p4);
            try {
                // Five slots, one for each parameter of the JNI signature, in the same order.
                JValue* __args = stackalloc JValue [5];
                __args [0] = new JValue(p0);
                __args [1] = new JValue(native_p1);
                __args [2] = new JValue(native_p2);
                __args [3] = new JValue(native_p3);
                __args [4] = new JValue(native_p4);
                // The result is wrapped with TransferLocalRef, so the returned context owns its
                // reference.
                var __rm = Java.Lang.Object.GetObject<Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContext>(JNIEnv.CallStaticObjectMethod(class_ref, id_createNativeAdSessionContext_Lcom_iab_omid_library_prinevik_adsession_Partner_Ljava_lang_String_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __rm;
            } finally {
                // All four local references are released here, on success and on exception alike,
                // after the result has been wrapped.
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                JNIEnv.DeleteLocalRef(native_p3);
                JNIEnv.DeleteLocalRef(native_p4);
                // KeepAlive covers p0 and p2, the managed objects whose Java handles were passed.
                // The strings need none, because their local references were held directly until
                // the deletes above.
                GC.KeepAlive(p0);
                GC.KeepAlive(p2);
            }
        }

    }

    /// <summary>
    /// Binds a Java enum with three constants: Html, Javascript and Native. The constants are class
    /// instances read from Java, not C# enum values, so they cannot serve as constant case labels.
    /// </summary>
    [global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/AdSessionContextType", DoNotGenerateAcw=true)]
    public sealed class AdSessionContextType : global::Java.Lang.Enum {

        /// <summary>
        /// Static field IDs for the three constants, each found on the first read of its property.
        /// </summary>
        static IntPtr HTML_jfieldId;
        static IntPtr JAVASCRIPT_jfieldId;
        static IntPtr NATIVE_jfieldId;

        /// <summary>
        /// This class has its own handle, separate from AdSessionContext's, because IDs are looked
        /// up per Java class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                // Same cached FindClass pattern as in AdSessionContext, here for the enum class.
                return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/AdSessionContextType", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (AdSessionContextType); }
        }

        /// <summary>
        /// Used by GetObject when a constant, or a result of valueOf or values, is wrapped.
        /// </summary>
        internal AdSessionContextType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSessionContextType']/field[@name='HTML']"
        [Register ("HTML")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType Html {
            get {
                // The field ID is found once by name and type signature. After that,
                // GetStaticObjectField reads the constant on every call, and GetObject wraps it.
                if (HTML_jfieldId == IntPtr.Zero)
                    HTML_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HTML", "Lcom/iab/omid/library/prinevik/adsession/AdSessionContextType;");
                // The ! tells the compiler the result is not null, since a Java enum constant
                // field holds its constant once the class is initialized.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType> (JNIEnv.GetStaticObjectField (class_ref, HTML_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSessionContextType']/field[@name='JAVASCRIPT']"
        [Register ("JAVASCRIPT")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType Javascript {
            get {
                if (JAVASCRIPT_jfieldId == IntPtr.Zero)
                    JAVASCRIPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JAVASCRIPT", "Lcom/iab/omid/library/prinevik/adsession/AdSessionContextType;");
                // Reads the JAVASCRIPT constant in the same way Html reads HTML.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType> (JNIEnv.GetStaticObjectField (class_ref, JAVASCRIPT_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSessionContextType']/field[@name='NATIVE']"
        [Register ("NATIVE")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType Native {
            get {
                if (NATIVE_jfieldId == IntPtr.Zero)
                    NATIVE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NATIVE", "Lcom/iab/omid/library/prinevik/adsession/AdSessionContextType;");
                // Reads the NATIVE constant in the same way.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType> (JNIEnv.GetStaticObjectField (class_ref, NATIVE_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        static IntPtr id_valueOf_Ljava_lang_String_;
        /// <summary>
        /// Looks up a constant by its exact Java name, for example "HTML" for Html. Java's enum
        /// valueOf throws for a name that matches no constant, and that error surfaces from this
        /// call as an exception, not as null.
        /// </summary>
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/AdSessionContextType;", "")]
        public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType ValueOf (string? p0)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/AdSessionContextType;");
            // The name becomes a local Java string that finally deletes, also when the lookup
            // throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // The returned constant is wrapped with TransferLocalRef, like the static constant
                // getters.
                var __rm = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static IntPtr id_values;
        [Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/AdSessionContextType;", "")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType[] Values ()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/AdSessionContextType;");
            // GetArray turns the Java array into a managed array of the type given as its last
            // argument and takes over the local reference. The cast is needed because GetArray
            // returns a general Array.
            return (global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSessionContextType));
        }
    }

    /// <summary>
    /// Binds a Java enum with five constants: Audio, DefinedByJavascript, HtmlDisplay,
    /// NativeDisplay and Video. It follows the same pattern as AdSessionContextType.
    /// </summary>
    [global::Android.Runtime.Register("com/iab/omid/library/prinevik/adsession/CreativeType", DoNotGenerateAcw = true)]
    public sealed class CreativeType : global::Java.Lang.Enum
    {
        /// <summary>
        /// One static field ID per constant, each zero until its property is first read.
        /// </summary>
        static IntPtr AUDIO_jfieldId;
        static IntPtr DEFINED_BY_JAVASCRIPT_jfieldId;
        static IntPtr HTML_DISPLAY_jfieldId;
        static IntPtr NATIVE_DISPLAY_jfieldId;
        static IntPtr VIDEO_jfieldId;

        /// <summary>
        /// A separate class handle for this enum, filled by FindClass on first use.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/iab/omid/library/prinevik/adsession/CreativeType", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return typeof(CreativeType);
            }
        }

        /// <summary>
        /// The wrapping constructor, which GetObject uses for constants and lookup results.
        /// </summary>
        internal CreativeType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        { }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='CreativeType']/field[@name='AUDIO']"
        [Register("AUDIO")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType Audio
        {
            get
            {
                if (AUDIO_jfieldId == IntPtr.Zero)
                    AUDIO_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "AUDIO", "Lcom/iab/omid/library/prinevik/adsession/CreativeType;");
                // Reads the AUDIO static field and wraps the constant it holds.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType>(JNIEnv.GetStaticObjectField(class_ref, AUDIO_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='CreativeType']/field[@name='DEFINED_BY_JAVASCRIPT']"
        [Register("DEFINED_BY_JAVASCRIPT")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType DefinedByJavascript
        {
            get
            {
                if (DEFINED_BY_JAVASCRIPT_jfieldId == IntPtr.Zero)
                    DEFINED_BY_JAVASCRIPT_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "DEFINED_BY_JAVASCRIPT", "Lcom/iab/omid/library/prinevik/adsession/CreativeType;");
                // The Java field name DEFINED_BY_JAVASCRIPT maps to the C# name
                // DefinedByJavascript; the lookup must use the Java spelling.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType>(JNIEnv.GetStaticObjectField(class_ref, DEFINED_BY_JAVASCRIPT_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='CreativeType']/field[@name='HTML_DISPLAY']"
        [Register("HTML_DISPLAY")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType HtmlDisplay
        {
            get
            {
                if (HTML_DISPLAY_jfieldId == IntPtr.Zero)
                    HTML_DISPLAY_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "HTML_DISPLAY", "Lcom/iab/omid/library/prinevik/adsession/CreativeType;");
                // Same read for HTML_DISPLAY.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType>(JNIEnv.GetStaticObjectField(class_ref, HTML_DISPLAY_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='CreativeType']/field[@name='NATIVE_DISPLAY']"
        [Register("NATIVE_DISPLAY")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType NativeDisplay
        {
            get
            {
                if (NATIVE_DISPLAY_jfieldId == IntPtr.Zero)
                    NATIVE_DISPLAY_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "NATIVE_DISPLAY", "Lcom/iab/omid/library/prinevik/adsession/CreativeType;");
                // Same read for NATIVE_DISPLAY.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType>(JNIEnv.GetStaticObjectField(class_ref, NATIVE_DISPLAY_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='CreativeType']/field[@name='VIDEO']"
        [Register("VIDEO")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType Video
        {
            get
            {
                if (VIDEO_jfieldId == IntPtr.Zero)
                    VIDEO_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "VIDEO", "Lcom/iab/omid/library/prinevik/adsession/CreativeType;");
                // Same read for VIDEO.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType>(JNIEnv.GetStaticObjectField(class_ref, VIDEO_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Unlike the AdSessionContextType ID of the same name, this one belongs to the
        /// CreativeType class, because each class keeps its own IDs.
        /// </summary>
        static IntPtr id_valueOf_Ljava_lang_String_;
        [Register("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/CreativeType;", "")]
        public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType ValueOf(string? p0)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/CreativeType;");
            // The name is turned into a local Java string and deleted in finally.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // Java's valueOf throws for a name that matches none of the five constants, for
                // example "Video" rather than "VIDEO".
                var __rm = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __rm;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Cached ID for values(), looked up against this class on first use.
        /// </summary>
        static IntPtr id_values;
        [Register("values", "()[Lcom/iab/omid/library/prinevik/adsession/CreativeType;", "")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType[] Values()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/CreativeType;");
            // Converts the returned Java array of the five constants into a managed CreativeType
            // array and takes over the local reference.
            return (global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(global::Com.Iab.Omid.Library.Prinevik.Adsession.CreativeType));
        }
    }

    /// <summary>
    /// Binds a Java enum with three constants: Ctv, Mobile and Other. It follows the same pattern
    /// as the other two enum classes.
    /// </summary>
    [global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/DeviceCategory", DoNotGenerateAcw=true)]
    public sealed class DeviceCategory : global::Java.Lang.Enum {

        /// <summary>
        /// Field IDs for the three constants, each cached on first read.
        /// </summary>
        static IntPtr CTV_jfieldId;
        static IntPtr MOBILE_jfieldId;
        static IntPtr OTHER_jfieldId;

        /// <summary>
        /// The class handle for DeviceCategory, separate from the other classes.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/iab/omid/library/prinevik/adsession/DeviceCategory", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (DeviceCategory); }
        }

        /// <summary>
        /// The wrapping constructor that GetObject uses for the constants and for the lookup
        /// results.
        /// </summary>
        internal DeviceCategory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='DeviceCategory']/field[@name='CTV']"
        [Register ("CTV")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory Ctv {
            get {
                if (CTV_jfieldId == IntPtr.Zero)
                    CTV_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CTV", "Lcom/iab/omid/library/prinevik/adsession/DeviceCategory;");
                // Reads the CTV static field; the C# name Ctv differs only in case from the Java
                // name.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory> (JNIEnv.GetStaticObjectField (class_ref, CTV_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='DeviceCategory']/field[@name='MOBILE']"
        [Register ("MOBILE")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory Mobile {
            get {
                if (MOBILE_jfieldId == IntPtr.Zero)
                    MOBILE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MOBILE", "Lcom/iab/omid/library/prinevik/adsession/DeviceCategory;");
                // Same read for MOBILE.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory> (JNIEnv.GetStaticObjectField (class_ref, MOBILE_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='DeviceCategory']/field[@name='OTHER']"
        [Register ("OTHER")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory Other {
            get {
                if (OTHER_jfieldId == IntPtr.Zero)
                    OTHER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OTHER", "Lcom/iab/omid/library/prinevik/adsession/DeviceCategory;");
                // Same read for OTHER.
                return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory> (JNIEnv.GetStaticObjectField (class_ref, OTHER_jfieldId), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        static IntPtr id_valueOf_Ljava_lang_String_;
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/DeviceCategory;", "")]
        public static unsafe global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory ValueOf (string? p0)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/iab/omid/library/prinevik/adsession/DeviceCategory;");
            // The name string is a local reference that finally deletes whether or not valueOf
            // finds a match.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // An unknown name makes the Java valueOf throw, and the exception comes back
                // through this call.
                var __rm = global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static IntPtr id_values;
        [Register ("values", "()[Lcom/iab/omid/library/prinevik/adsession/DeviceCategory;", "")]
        public static global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory[] Values ()
        {
            // Looked up once; later calls reuse the ID.
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/iab/omid/library/prinevik/adsession/DeviceCategory;");
            // Returns the three constants as a managed DeviceCategory array converted from the
            // Java array.
            return (global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Iab.Omid.Library.Prinevik.Adsession.DeviceCategory));
        }
    }
}
