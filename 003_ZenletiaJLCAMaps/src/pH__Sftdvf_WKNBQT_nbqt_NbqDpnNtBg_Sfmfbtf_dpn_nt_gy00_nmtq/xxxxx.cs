using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq
{
	/// <summary>
	/// Constants that the rules of this namespace name but that no other file declares. A value
	/// comes from the field of the same name in another holder of this assembly, where the
	/// field names one constant throughout.
	/// </summary>
	public class xxxxx
	{
		public static StringAtom z1105 = new StringAtom("com.ms.fx.BaseColor");
		public static StringAtom z1121 = new StringAtom("java.awt.Color");
		public static StringAtom m1978 = new StringAtom("com.ms.fx.FxColor");
		public static StringAtom m1988 = new StringAtom("System.Drawing.Color");
		public static StringAtom z12121 = new StringAtom("System");
		public static StringAtom z12203 = new StringAtom("Drawing");
		public static StringAtom m2204 = new StringAtom("Drawing2D");
		public static StringAtom z12455 = new StringAtom("java.lang.String");
		public static StringAtom z12707 = new StringAtom("Replace");
		public static StringAtom z14339 = new StringAtom("method");
		public static StringAtom z14471 = new StringAtom("com.ms.fx.Region");
		public static StringAtom z14617 = new StringAtom("Y");
		public static StringAtom m5128 = new StringAtom("Color");
		public static StringAtom z15157 = new StringAtom("FromArgb");
		public static IntegerAtom z15181 = new IntegerAtom(255L);
		public static StringAtom z17349 = new StringAtom("System.Drawing.Rectangle");
		public static StringAtom z17479 = new StringAtom("Method");
		public static StringAtom m7482 = new StringAtom("'");
		public static StringAtom z18185 = new StringAtom("java.awt.Graphics");
		public static StringAtom m8290 = new StringAtom("SetClip");
		public static StringAtom m8296 = new StringAtom("java.awt.Shape");
		public static StringAtom m8318 = new StringAtom("CombineMode");
		public static StringAtom z18343 = new StringAtom("GraphicsManager.manager.SetColor");
		public static StringAtom z18447 = new StringAtom("GraphicsManager.manager.SetTextBackgroundColor");
		public static StringAtom z18985 = new StringAtom("Constructor");
		/// <summary>
		/// No holder gives these values. Each text is the field's own name, so a type test against
		/// it fails and the rule answers not-map, and text built from it shows what is missing.
		/// </summary>
		public static StringAtom z179979 = new StringAtom("z179979");
		public static StringAtom m79980 = new StringAtom("m79980");
		public static StringAtom z180025 = new StringAtom("z180025");
		public static StringAtom m80344 = new StringAtom("m80344");
		public static StringAtom z181889 = new StringAtom("z181889");
		public static StringAtom z182295 = new StringAtom("z182295");
		public static StringAtom m82366 = new StringAtom("m82366");
		public static StringAtom m83112 = new StringAtom("m83112");
		public static StringAtom z183171 = new StringAtom("z183171");
		public static StringAtom m83622 = new StringAtom("m83622");
		public static StringAtom m84436 = new StringAtom("m84436");
		public static StringAtom z184437 = new StringAtom("z184437");
		public static StringAtom z184685 = new StringAtom("z184685");
		public static StringAtom m84686 = new StringAtom("m84686");
		public static StringAtom m84736 = new StringAtom("m84736");
		public static StringAtom z184737 = new StringAtom("z184737");
		public static StringAtom z185575 = new StringAtom("z185575");
		public static StringAtom z185625 = new StringAtom("z185625");
	}
}
