using System;

#pragma warning disable 1591

internal delegate bool _JniMarshal_PPIBBB_Z (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, sbyte p3);
internal delegate void _JniMarshal_PPIBBLBL_V (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, IntPtr p3, sbyte p4, IntPtr p5);
internal delegate int _JniMarshal_PPIBLLL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate int _JniMarshal_PPIBLL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPILZZZIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, bool p2, bool p3, bool p4, int p5, IntPtr p6);
internal delegate bool _JniMarshal_PPIZLLLL_Z (IntPtr jnienv, IntPtr klass, int p0, bool p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5);
internal delegate void _JniMarshal_PPB_V (IntPtr jnienv, IntPtr klass, sbyte p0);
internal delegate void _JniMarshal_PPIIIILL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, IntPtr p4, IntPtr p5);
internal delegate void _JniMarshal_PPIIILL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, IntPtr p3, IntPtr p4);
internal delegate void _JniMarshal_PPIIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, IntPtr p3);
internal delegate void _JniMarshal_PPIILII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, int p3, int p4);
internal delegate void _JniMarshal_PPIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2);
internal delegate bool _JniMarshal_PPII_Z (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate bool _JniMarshal_PPILLI_Z (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, int p3);
internal delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
internal delegate bool _JniMarshal_PPLIII_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3);
internal delegate bool _JniMarshal_PPLII_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate bool _JniMarshal_PPLI_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate sbyte _JniMarshal_PP_B (IntPtr jnienv, IntPtr klass);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PPIZL_V (IntPtr jnienv, IntPtr klass, int p0, bool p1, IntPtr p2);
internal delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);

#pragma warning restore 1591
