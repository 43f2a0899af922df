/*
 * Implements a callable closure that pattern-matches an incoming expression and, for a
 * two-argument $dot form, runs registration side effects before returning a %dot call result.
 * apply binds its arguments under the expression symbol, and ExecuteWithFrames chooses a branch.
 * MatchDotForm and BindTwoArguments build a frame holding a and b, and RegisterWin32Api reads that
 * frame through the adjoined environment. The symbols used throughout are kept as static fields of
 * WindowSymbols.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;

using Zenletia.JLCA.Maps.SexpressionAtoms;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_wine_EXTTEXTOUT : ClosureAtom {
        #region Constructors
        public com_ms_win32_wine_EXTTEXTOUT(Environment env) : base (env)
		{
		}
        #endregion

        #region Methods
        /// <summary>
        /// Matches args against the expression pattern, using the closure's captured env as the
        /// parent, so the resulting environment holds the incoming expression under that name.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {

Environment bound = null;
bound = MUtils.mmpat(Zenletia.JLCA.Maps.SexpressionAtoms.WindowSymbols.ExpressionSymbol, args, env );

 return ExecuteWithFrames(bound, globals) ; }
/// <summary>
/// The env parameter shadows the captured field, so frames are adjoined to this bound environment
/// and not to the closure's own. Branches are tried in order: a matching $dot form first, then the
/// catch-all, with Globals.FALSE only if neither yields a frame.
/// </summary>
public Flowable ExecuteWithFrames(Environment env, Globals globals) {Sexp expression = env.lookupVariable(WindowSymbols.ExpressionSymbol).getHead();
Flowable match = null;

Frame frame = PairFrame.nil;

if ((match=MatchDotForm(expression, frame, env, globals)) != KStream.theEmptyStream
) {
// The match result's head is the frame built by BindTwoArguments, so adjoining it makes a and b
// visible to RegisterWin32Api.
env = env.adjoin((Frame)match.getHead());
 return RegisterWin32Api(env, globals) ; }
else if ((match=MatchEmptyFrame(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream
) {
env = env.adjoin((Frame)match.getHead());
 return Compound.nil;
 }
else  return Globals.FALSE; }


/// <summary>
/// Returns its input frame unchanged, acting as a catch-all; since PairFrame.nil is passed in, that
/// branch adds no bindings and ends in Compound.nil.
/// </summary>
public Flowable MatchEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals){  return cframe;  }

/// <summary>
/// Each call is forced with forceAllSolutions so that its side effects finish before the next step
/// and before the result is built. The order is add-win32api on supp-wine, add-win32api on
/// supp-winw, then remove-source-expression on the bound a.
/// </summary>
public Flowable RegisterWin32Api(Environment env, Globals globals) {env.lookupVariable(WindowSymbols.AddWin32ApiSymbol).apply(env.lookupVariable(WindowSymbols.WinESymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();env.lookupVariable(WindowSymbols.AddWin32ApiSymbol).apply(env.lookupVariable(WindowSymbols.WinWidthSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();env.lookupVariable(WindowSymbols.RemoveSourceExpressionSymbol).apply(env.lookupVariable(WindowSymbols.FirstArgSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

 // The result is %dot applied to two arguments: %id of the get-win32api-classname result, followed
 // by NativeNameAtoms.z113319.
 return env.lookupVariable(WindowSymbols.PercentDotSymbol).apply(env.lookupVariable(WindowSymbols.IdSymbol).apply(env.lookupVariable(WindowSymbols.GetClassNameSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)NativeNameAtoms.z113319).cross(Compound.consFunc, Compound.nil)), null, globals) ; }
/// <summary>
/// Returns the empty stream unless the expression's functor is $dot; otherwise its argument list is
/// handed to BindTwoArguments.
/// </summary>
public Flowable MatchDotForm(Sexp exp, Frame cframe, Environment env, Globals globals ) {
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, WindowSymbols.DollarDotSymbol)) != null ) 
return BindTwoArguments((((Compound)exp).cdr), cframe, env, globals ); else 
 return KStream.theEmptyStream;
 }




/// <summary>
/// Accepts exactly two arguments, so for ($dot x y) the frame gains a bound to x and b bound to y.
/// One or three arguments give the empty stream.
/// </summary>
public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals ) {
if (exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(WindowSymbols.FirstArgSymbol, exp.car));


exp = exp.cdr;
cframe = cframe.addBinding(new Binding(WindowSymbols.SecondArgSymbol, exp.car));


exp = exp.cdr;
 return cframe ; }
else 
 return KStream.theEmptyStream ;
 }
#endregion
}
}

namespace Zenletia.JLCA.Maps.SexpressionAtoms
{

    /// <summary>
    /// Each name is looked up through SymbolTable.getSymbol once, when the type is initialized, and
    /// the resulting atom is shared by the matching and calling code.
    /// </summary>
    public class WindowSymbols{
public static SymbolAtom 
Win32LibSymbol = SymbolTable.getSymbol("supp-win32lib"),
WindowPlacementSymbol = SymbolTable.getSymbol("supp-windowplacement"),
CallSymbol = SymbolTable.getSymbol("%call"),
DollarCallSymbol = SymbolTable.getSymbol("$call"),
ParamSymbol = SymbolTable.getSymbol("%param"),
ArrowSymbol = SymbolTable.getSymbol("->"),

WinLeftSymbol = SymbolTable.getSymbol("supp-winl"),
WinRightSymbol = SymbolTable.getSymbol("supp-winr"),
WinASymbol = SymbolTable.getSymbol("supp-wina"),
WinDSymbol = SymbolTable.getSymbol("supp-wind"),
WinESymbol = SymbolTable.getSymbol("supp-wine"),
WinWidthSymbol = SymbolTable.getSymbol("supp-winw"),
WinHeightSymbol = SymbolTable.getSymbol("supp-winh"),
WinPositionSymbol = SymbolTable.getSymbol("supp-winp"),
RemoveSourceExpressionSymbol = SymbolTable.getSymbol("remove-source-expression"),
WinSizeSymbol = SymbolTable.getSymbol("supp-wins"),
SecondArgSymbol = SymbolTable.getSymbol("b"),
FirstArgSymbol = SymbolTable.getSymbol("a"),
DollarDotSymbol = SymbolTable.getSymbol("$dot"),
GetClassNameSymbol = SymbolTable.getSymbol("get-win32api-classname"),
IdSymbol = SymbolTable.getSymbol("%id"),
PercentDotSymbol = SymbolTable.getSymbol("%dot"),
AddWin32ApiSymbol = SymbolTable.getSymbol("add-win32api"),
ExpressionSymbol = SymbolTable.getSymbol("expression"),
WinDynamicSymbol = SymbolTable.getSymbol("supp-windynamic"),
WindowPosSymbol = SymbolTable.getSymbol("supp-windowpos"),
WinTSymbol = SymbolTable.getSymbol("supp-wint"),
WinCSymbol = SymbolTable.getSymbol("supp-winc"),
NewSymbol = SymbolTable.getSymbol("%new");}
}
