/*
 * Gives the abstract MagCardListenerStub a concrete form that wraps an existing Java Stub handle,
 * so a Java listener can be used through the managed type. Each abstract callback is overridden to
 * call the Java method of the same name and JNI signature through InvokeAbstractVoidMethod, using
 * a member table bound to the same Java class but to this managed type.
 */
using System;
using Android.Runtime;
using Com.Albetix.Cloudpos.Aidl.Magcard;

namespace Com.Albetix.Cloudpos.Aidl.Magcard
{
    /// <summary>
    /// Registered to the same Java Stub class as its base, with no generated Java wrapper.
    /// </summary>
    [Register("com/albetix/cloudpos/aidl/magcard/MagCardListener$Stub", DoNotGenerateAcw = true)]
    internal unsafe class MagCardListenerStubInvoker : MagCardListenerStub
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// These overrides point the base machinery at this type's own member table, so
        /// ThresholdType reports the invoker type, while ThresholdClass is inherited unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The only constructor: the wrapper is always built over a Java reference handed in, with
        /// transfer deciding ownership.
        /// </summary>
        public MagCardListenerStubInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer) { }

        [Register("onCanceled", "()V", "GetOnCanceledHandler")]
        public override void OnCanceled()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("onCanceled.()V", this, null);
        }

        [Register("onError", "(I)V", "GetOnError_IHandler")]
        public override unsafe void OnError(int p0)
        {
            // One stack slot holds the int argument for the JNI call.
            Java.Interop.JniArgumentValue* parameters = stackalloc Java.Interop.JniArgumentValue[1];
            parameters[0] = new Java.Interop.JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod("onError.(I)V", this, parameters);
        }

        [Register("onGetTrackFail", "()V", "GetOnGetTrackFailHandler")]
        public override void OnGetTrackFail()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("onGetTrackFail.()V", this, null);
        }

        [Register("onSuccess", "(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", "GetOnSuccess_Lcom_albetix_cloudpos_aidl_magcard_TrackData_Handler")]
        public override unsafe void OnSuccess(TrackData p0)
        {
            try
            {
                Java.Interop.JniArgumentValue* parameters = stackalloc Java.Interop.JniArgumentValue[1];
                // A null TrackData goes to Java as a zero handle; the KeepAlive below keeps a
                // non-null wrapper reachable until the call ends.
                parameters[0] = new Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod("onSuccess.(Lcom/albetix/cloudpos/aidl/magcard/TrackData;)V", this, parameters);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        [Register("onTimeout", "()V", "GetOnTimeoutHandler")]
        public override void OnTimeout()
        {
            _members.InstanceMethods.InvokeAbstractVoidMethod("onTimeout.()V", this, null);
        }

        /// <summary>
        /// Bound to the Java Stub class name together with this invoker's type, so each call
        /// dispatches to the Java object's own implementation of the method.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/albetix/cloudpos/aidl/magcard/MagCardListener$Stub", typeof(MagCardListenerStubInvoker));
    }
}
