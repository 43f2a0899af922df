/*
 * Holds shared StringAtom constants, each created once when the class's static fields are
 * initialized. They are exposed as public static fields so evaluator code can reuse one instance
 * per text. The fields are not readonly, so any assignment replaces the atom for every later
 * reader.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia
{
namespace Evaluator
{
namespace MapFunctionMethod
{
public class StringAtoms
{
#region Class_Globals

public static StringAtom ThisKeyword =new StringAtom("this");
public static StringAtom HeightName =new StringAtom("Height");
public static StringAtom WidthName =new StringAtom("Width");
public static StringAtom IntKeyword =new StringAtom("int");
public static StringAtom JavaUrlType =new StringAtom("java.net.URL");
public static StringAtom BitmapName =new StringAtom("Bitmap");
public static StringAtom TemporaryBitmapName =new StringAtom("TemporalyBitmap");
public static StringAtom AbsolutePathName =new StringAtom("AbsolutePath");
public static StringAtom ImageName =new StringAtom("Image");
public static StringAtom JavaStringType =new StringAtom("java.lang.String");
public static StringAtom NullKeyword =new StringAtom("null");
public static StringAtom BackColorName =new StringAtom("BackColor");
public static StringAtom ColorName =new StringAtom("Color");
public static StringAtom LightGrayName =new StringAtom("LightGray");
public static StringAtom TempDocumentBaseVarName =new StringAtom("TempDocumentBaseVar");
public static StringAtom SystemUriType =new StringAtom("System.Uri");
/// <summary>
/// The text is two double-quote characters, the source form of an empty string literal, not an
/// empty string.
/// </summary>
public static StringAtom EmptyQuotedString =new StringAtom("\"\"");
/// <summary>
/// The text ends in a space, so it differs from an atom whose text is System.String without one.
/// </summary>
public static StringAtom SystemStringTypePadded =new StringAtom("System.String ");
public static StringAtom DocumentBaseName =new StringAtom("DocumentBase");
public static StringAtom LoopbackUrl =new StringAtom("http://127.0.0.1");
/// <summary>
/// The text ends in a colon, unlike the name behind SymbolAtoms.ModifMethodSymbol, which has none.
/// </summary>
public static StringAtom ModifMethodPrefix =new StringAtom("smap+modif-method:");
public static StringAtom JavaDimensionType =new StringAtom("java.awt.Dimension");
#endregion

}
}
}
}
