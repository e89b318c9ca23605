/*
 * Wraps a Java device service stub object so managed code can ask it for a binder to each piece of
 * POS hardware. Each property getter and each GetX method makes one virtual call, through the
 * shared _members table, to the Java method of the same name. It then turns the returned local JNI
 * reference into a managed IBinder. GetPSAMReader, GetPinPad and GetSerialPort each pass one int,
 * and the getters pass none. Only the static member table is kept, so members can be called in any
 * order once an instance wraps a live Java handle.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Albetix.Cloudpos.Aidl
{
    /// <summary>
    /// Binds this type to the Java class name, so the runtime can use it when an instance of that
    /// class reaches managed code without a more specific managed type. DoNotGenerateAcw means no
    /// Java wrapper class is produced for this type.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/albetix/cloudpos/aidl/AidlDeviceService$Stub", DoNotGenerateAcw = true)]
    internal unsafe class AidlDeviceServiceStubInvoker : AidlDeviceServiceStub
    {
        /// <summary>
        /// Static lookup table for the Java class, shared by every instance and every member below.
        /// Method IDs are resolved from the "name.signature" keys on first use and then reused.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/albetix/cloudpos/aidl/AidlDeviceService$Stub", typeof(AidlDeviceServiceStubInvoker));

        /// <summary>
        /// Adopts an existing Java reference instead of creating a Java object; transfer tells the
        /// base class how to treat ownership of that handle.
        /// </summary>
        public AidlDeviceServiceStubInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
        /// <summary>
        /// Gives base-class code this table, so members resolve against the Java stub class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The base class compares the runtime type against this value when choosing how to
        /// dispatch; here it is the type registered in _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        public override global::Android.OS.IBinder Buzzer
        {
            // Names the Java method, its JNI signature (no parameters, returns android.os.IBinder)
            // and the handler that calls from Java into this member are routed through.
            [global::Android.Runtime.Register("getBuzzer", "()Landroid/os/IBinder;", "GetGetBuzzerHandler")]
            get
            {
                // InvokeAbstractObjectMethod makes a virtual call, so the Java object's own
                // implementation runs. It returns a local reference, and TransferLocalRef lets
                // GetObject take it over and release it after finding or creating the managed
                // peer. A Java null arrives as a zero handle and yields null.
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getBuzzer.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder CPUCard
        {
            [global::Android.Runtime.Register("getCPUCard", "()Landroid/os/IBinder;", "GetGetCPUCardHandler")]
            get
            {
                // Same pattern as Buzzer, with only the key string changed. The key must match the
                // Java method's name and signature exactly, or the lookup fails the first time
                // this getter is read.
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getCPUCard.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder CameraManager
        {
            [global::Android.Runtime.Register("getCameraManager", "()Landroid/os/IBinder;", "GetGetCameraManagerHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getCameraManager.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder Decoder
        {
            [global::Android.Runtime.Register("getDecoder", "()Landroid/os/IBinder;", "GetGetDecoderHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getDecoder.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Nothing is cached per getter, so every read crosses into Java again and may return a
        /// different binder object.
        /// </summary>
        public override global::Android.OS.IBinder EMVL2
        {
            [global::Android.Runtime.Register("getEMVL2", "()Landroid/os/IBinder;", "GetGetEMVL2Handler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getEMVL2.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder InsertCardReader
        {
            [global::Android.Runtime.Register("getInsertCardReader", "()Landroid/os/IBinder;", "GetGetInsertCardReaderHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getInsertCardReader.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder Led
        {
            [global::Android.Runtime.Register("getLed", "()Landroid/os/IBinder;", "GetGetLedHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getLed.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder MagCardReader
        {
            [global::Android.Runtime.Register("getMagCardReader", "()Landroid/os/IBinder;", "GetGetMagCardReaderHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getMagCardReader.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder Pedestal
        {
            [global::Android.Runtime.Register("getPedestal", "()Landroid/os/IBinder;", "GetGetPedestalHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getPedestal.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder PosTriggerStatus
        {
            [global::Android.Runtime.Register("getPosTriggerStatus", "()Landroid/os/IBinder;", "GetGetPosTriggerStatusHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getPosTriggerStatus.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder Printer
        {
            [global::Android.Runtime.Register("getPrinter", "()Landroid/os/IBinder;", "GetGetPrinterHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getPrinter.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder RFIDReader
        {
            [global::Android.Runtime.Register("getRFIDReader", "()Landroid/os/IBinder;", "GetGetRFIDReaderHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getRFIDReader.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder ShellMonitor
        {
            [global::Android.Runtime.Register("getShellMonitor", "()Landroid/os/IBinder;", "GetGetShellMonitorHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getShellMonitor.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public override global::Android.OS.IBinder SystemService
        {
            [global::Android.Runtime.Register("getSystemService", "()Landroid/os/IBinder;", "GetGetSystemServiceHandler")]
            get
            {
                return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getSystemService.()Landroid/os/IBinder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Unlike the getters, these three methods take an int, which "(I)" marks as a single jint.
        /// It is not range-checked here, so which values are valid is left to the Java
        /// implementation.
        /// </summary>
        [global::Android.Runtime.Register("getPSAMReader", "(I)Landroid/os/IBinder;", "GetGetPSAMReader_IHandler")]
        public override unsafe global::Android.OS.IBinder GetPSAMReader(int p0)
        {
            // One-slot argument buffer on the stack; it only has to live for this call, which
            // finishes before the method returns.
            Java.Interop.JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Passing __args instead of null is what supplies p0 to Java; the result reference is
            // adopted the same way as in the getters.
            return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getPSAMReader.(I)Landroid/os/IBinder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("getPinPad", "(I)Landroid/os/IBinder;", "GetGetPinPad_IHandler")]
        public override unsafe global::Android.OS.IBinder GetPinPad(int p0)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getPinPad.(I)Landroid/os/IBinder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("getSerialPort", "(I)Landroid/os/IBinder;", "GetGetSerialPort_IHandler")]
        public override unsafe global::Android.OS.IBinder GetSerialPort(int p0)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // If this parameter's type changes, the "(I)" in the key must change with it, or the
            // lookup will not find the Java method.
            return Java.Lang.Object.GetObject<global::Android.OS.IBinder>(_members.InstanceMethods.InvokeAbstractObjectMethod("getSerialPort.(I)Landroid/os/IBinder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

}
