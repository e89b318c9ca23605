using System;

#pragma warning disable 1591

internal delegate bool _JniMarshal_PPIBBB_Z (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, sbyte p3);
internal delegate void _JniMarshal_PPIBBLBL_V (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, IntPtr p3, sbyte p4, IntPtr p5);
internal delegate int _JniMarshal_PPIBLLL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate int _JniMarshal_PPIBLL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPILZZZIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, bool p2, bool p3, bool p4, int p5, IntPtr p6);
internal delegate bool _JniMarshal_PPIZLLLL_Z (IntPtr jnienv, IntPtr klass, int p0, bool p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5);

#pragma warning restore 1591
