/*
 * Concrete subclass of AdSessionStatePublisher that only wraps an existing Java handle, so Java
 * instances of that class can be held in .NET. It adds nothing beyond the handle constructor and
 * its own threshold type.
 */
using System;
using Android.Runtime;

namespace Com.Iab.Omid.Library.Prinevik.Publisher {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.iab.omid.library.prinevik.publisher']/class[@name='AdSessionStatePublisher']"
	[Register ("com/iab/omid/library/prinevik/publisher/AdSessionStatePublisher", DoNotGenerateAcw=true)]
	internal class AdSessionStatePublisherInvoker : AdSessionStatePublisher {

		public AdSessionStatePublisherInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdSessionStatePublisherInvoker); }
		}

	}
}
