/*
 * Concrete managed wrapper for Java ad session objects. Each override forwards straight to the
 * Java method of the same name through JNI. Method IDs are looked up against class_ref on first
 * use and cached in static fields. Unlike the configuration wrapper, every call here dispatches
 * virtually on Handle with no threshold check, so the Java object's own implementation runs.
 * Managed strings are copied into temporary Java strings that are deleted after the call, and most
 * object arguments are kept reachable until the call returns.
 */
using System;
using Android.Runtime;
using Com.Iab.Omid.Library.Prinevik.Publisher;
using Android.Views;

namespace Com.Iab.Omid.Library.Prinevik.Adsession {
	/// <summary>
	/// Bound to the Java ad session class. DoNotGenerateAcw means no Java peer class is produced
	/// for this type, so it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/iab/omid/library/prinevik/adsession/AdSession", DoNotGenerateAcw=true)]
	internal class AdSessionInvoker : global::Com.Iab.Omid.Library.Prinevik.Adsession.AdSession {

		static IntPtr id_getAdSessionId;
		public override unsafe global::System.String AdSessionId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSession']/method[@name='getAdSessionId' and count(parameter)=0]"
			[Register ("getAdSessionId", "()Ljava/lang/String;", "GetGetAdSessionIdHandler")]
			get {
				if (id_getAdSessionId == IntPtr.Zero)
					id_getAdSessionId = JNIEnv.GetMethodID (class_ref, "getAdSessionId", "()Ljava/lang/String;");
				// GetString with TransferLocalRef builds the managed string and takes over the
				// local reference that the Java call returned.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdSessionId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAdSessionStatePublisher;
		public override unsafe global::Com.Iab.Omid.Library.Prinevik.Publisher.AdSessionStatePublisher AdSessionStatePublisher {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.iab.omid.library.prinevik.adsession']/class[@name='AdSession']/method[@name='getAdSessionStatePublisher' and count(parameter)=0]"
			[Register ("getAdSessionStatePublisher", "()Lcom/iab/omid/library/prinevik/publisher/AdSessionStatePublisher;", "GetGetAdSessionStatePublisherHandler")]
			get {
				if (id_getAdSessionStatePublisher == IntPtr.Zero)
					id_getAdSessionStatePublisher = JNIEnv.GetMethodID (class_ref, "getAdSessionStatePublisher", "()Lcom/iab/omid/library/prinevik/publisher/AdSessionStatePublisher;");
				// Wraps the returned publisher object and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Iab.Omid.Library.Prinevik.Publisher.AdSessionStatePublisher> (JNIEnv.CallObjectMethod  (Handle, id_getAdSessionStatePublisher), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_addFriendlyObstruction_Landroid_view_View_Lcom_iab_omid_library_prinevik_adsession_FriendlyObstructionPurpose_Ljava_lang_String_;
		[Register ("addFriendlyObstruction", "(Landroid/view/View;Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;Ljava/lang/String;)V", "GetAddFriendlyObstruction_Landroid_view_View_Lcom_iab_omid_library_prinevik_adsession_FriendlyObstructionPurpose_Ljava_lang_String_Handler")]
		public override unsafe void AddFriendlyObstruction (global::Android.Views.View p0, global::Com.Iab.Omid.Library.Prinevik.Adsession.FriendlyObstructionPurpose p1, global::System.String p2)
		{
			if (id_addFriendlyObstruction_Landroid_view_View_Lcom_iab_omid_library_prinevik_adsession_FriendlyObstructionPurpose_Ljava_lang_String_ == IntPtr.Zero)
				id_addFriendlyObstruction_Landroid_view_View_Lcom_iab_omid_library_prinevik_adsession_FriendlyObstructionPurpose_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addFriendlyObstruction", "(Landroid/view/View;Lcom/iab/omid/library/prinevik/adsession/FriendlyObstructionPurpose;Ljava/lang/String;)V");
			// NewString makes a local Java copy of the reason string. The finally block deletes it
			// even if the Java call throws, so repeated calls do not pile up local references.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod (Handle, id_addFriendlyObstruction_Landroid_view_View_Lcom_iab_omid_library_prinevik_adsession_FriendlyObstructionPurpose_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				// Keeps the view and purpose wrappers alive until the call has finished. p2 needs
				// no guard because only its Java copy was passed.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static IntPtr id_error_Lcom_iab_omid_library_prinevik_adsession_ErrorType_Ljava_lang_String_;
		[Register ("error", "(Lcom/iab/omid/library/prinevik/adsession/ErrorType;Ljava/lang/String;)V", "GetError_Lcom_iab_omid_library_prinevik_adsession_ErrorType_Ljava_lang_String_Handler")]
		public override unsafe void Error (global::Com.Iab.Omid.Library.Prinevik.Adsession.ErrorType p0, global::System.String p1)
		{
			if (id_error_Lcom_iab_omid_library_prinevik_adsession_ErrorType_Ljava_lang_String_ == IntPtr.Zero)
				id_error_Lcom_iab_omid_library_prinevik_adsession_ErrorType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "error", "(Lcom/iab/omid/library/prinevik/adsession/ErrorType;Ljava/lang/String;)V");
			// Uses the same temporary-string pattern as AddFriendlyObstruction: the Java copy of
			// the message exists only for this call and is deleted in finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (Handle, id_error_Lcom_iab_omid_library_prinevik_adsession_ErrorType_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		static IntPtr id_finish;
		[Register ("finish", "()V", "GetFinishHandler")]
		public override unsafe void Finish ()
		{
			if (id_finish == IntPtr.Zero)
				id_finish = JNIEnv.GetMethodID (class_ref, "finish", "()V");
			// No arguments are marshalled, so there is nothing to pin or free. The call goes
			// straight to the Java object through the cached ID.
			JNIEnv.CallVoidMethod (Handle, id_finish);
		}

		static IntPtr id_registerAdView_Landroid_view_View_;
		[Register ("registerAdView", "(Landroid/view/View;)V", "GetRegisterAdView_Landroid_view_View_Handler")]
		public override unsafe void RegisterAdView (global::Android.Views.View p0)
		{
			if (id_registerAdView_Landroid_view_View_ == IntPtr.Zero)
				id_registerAdView_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "registerAdView", "(Landroid/view/View;)V");
			// A one-element argument array carries the view's Java handle, which is why p0 must
			// stay reachable until after the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_registerAdView_Landroid_view_View_, __args);
			GC.KeepAlive (p0);
		}

		static IntPtr id_removeAllFriendlyObstructions;
		[Register ("removeAllFriendlyObstructions", "()V", "GetRemoveAllFriendlyObstructionsHandler")]
		public override unsafe void RemoveAllFriendlyObstructions ()
		{
			if (id_removeAllFriendlyObstructions == IntPtr.Zero)
				id_removeAllFriendlyObstructions = JNIEnv.GetMethodID (class_ref, "removeAllFriendlyObstructions", "()V");
			// A plain virtual call with no arguments. The ID is cached after the first lookup.
			JNIEnv.CallVoidMethod (Handle, id_removeAllFriendlyObstructions);
		}

		static IntPtr id_removeFriendlyObstruction_Landroid_view_View_;
		[Register ("removeFriendlyObstruction", "(Landroid/view/View;)V", "GetRemoveFriendlyObstruction_Landroid_view_View_Handler")]
		public override unsafe void RemoveFriendlyObstruction (global::Android.Views.View p0)
		{
			if (id_removeFriendlyObstruction_Landroid_view_View_ == IntPtr.Zero)
				id_removeFriendlyObstruction_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "removeFriendlyObstruction", "(Landroid/view/View;)V");
			// Passes the view the same way as RegisterAdView, as a single JValue holding its Java
			// handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_removeFriendlyObstruction_Landroid_view_View_, __args);
			GC.KeepAlive (p0);
		}

		static IntPtr id_setPossibleObstructionListener_Lcom_iab_omid_library_prinevik_adsession_PossibleObstructionListener_;
		[Register ("setPossibleObstructionListener", "(Lcom/iab/omid/library/prinevik/adsession/PossibleObstructionListener;)V", "GetSetPossibleObstructionListener_Lcom_iab_omid_library_prinevik_adsession_PossibleObstructionListener_Handler")]
		public override unsafe void SetPossibleObstructionListener (global::Com.Iab.Omid.Library.Prinevik.Adsession.IPossibleObstructionListener p0)
		{
			if (id_setPossibleObstructionListener_Lcom_iab_omid_library_prinevik_adsession_PossibleObstructionListener_ == IntPtr.Zero)
				id_setPossibleObstructionListener_Lcom_iab_omid_library_prinevik_adsession_PossibleObstructionListener_ = JNIEnv.GetMethodID (class_ref, "setPossibleObstructionListener", "(Lcom/iab/omid/library/prinevik/adsession/PossibleObstructionListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener goes to Java as a reference. KeepAlive only covers the duration of this
			// call.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setPossibleObstructionListener_Lcom_iab_omid_library_prinevik_adsession_PossibleObstructionListener_, __args);
			GC.KeepAlive (p0);
		}

		static IntPtr id_start;
		[Register ("start", "()V", "GetStartHandler")]
		public override unsafe void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			// Like Finish, this has no arguments and dispatches virtually on Handle.
			JNIEnv.CallVoidMethod (Handle, id_start);
		}

		/// <summary>
		/// Takes an existing Java handle. transfer decides whether the invoker owns that handle, in
		/// the same way as the configuration wrapper's protected constructor.
		/// </summary>
		public AdSessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports AdSessionInvoker as the threshold type, so an instance of exactly this class
		/// counts as a plain wrapper.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AdSessionInvoker); }
		}

	}
}
