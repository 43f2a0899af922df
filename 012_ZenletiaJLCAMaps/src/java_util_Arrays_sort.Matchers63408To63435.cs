/*
 * Matches expressions against patterns and filters the matches with guard tests. Functor checkers
 * accept an expression only when WfeHelper.wfeFunctorCheckExpression returns it as non-null, and
 * then pass on its argument list. List matchers check the argument count and bind sub-expressions
 * into a Frame. Guards evaluate a call in the environment extended by that frame and keep the
 * frame only when the result is not Globals.FALSE. Every step reports failure as
 * KStream.theEmptyStream and success as a Frame, so steps chain without exceptions. Multi-valued
 * steps continue through GenericInternalFunction with indices 93 to 98, which carry the needed
 * state in an object array.
 */
namespace Zenletia.JLCA.Maps
{
    	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public partial class java_util_Arrays_sort : ClosureAtom
	{
		
		
/// <summary>
/// Guard step. Failure coming in is passed straight through. Otherwise m63432 runs in env adjoined
/// with the match frame. An empty result fails. A single value other than Globals.FALSE returns the
/// original frame unchanged, and a FALSE singleton fails. A stream of several values is flatmapped
/// through internal function 98, with the frame captured.
/// </summary>
public Flowable z163435(Flowable matchresult, Environment env, Globals globals){
if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
Flowable _tmp51 = null;
// The cast requires matchresult to be a Frame whenever it is not the empty stream, which the
// binder methods below return. Adjoining it lets the lookup of m58836 see the bound expression.
_tmp51 = m63432(env.adjoin((Frame)matchresult), globals);
if (_tmp51 == KStream.theEmptyStream)
_tmp51 = KStream.theEmptyStream;
else if ( _tmp51.isSingletonStream()) if (_tmp51 != Globals.FALSE) _tmp51 = matchresult; else _tmp51 =  KStream.theEmptyStream; else _tmp51 = _tmp51.flatmap(new GenericInternalFunction(this, 98, new object[] { matchresult}));
return _tmp51;}
/// <summary>
/// Builds a cons list whose first element is the value of m58836. Its second element is z161989
/// applied to the list made of m62118 applied to nil, followed by m984. The function bound to
/// m58936 is then applied to that list. Every lookup goes through env, so this method needs the
/// frame-extended environment.
/// </summary>
public Flowable m63432(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62118).apply(Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
/// <summary>
/// Binds m58836 to the whole expression and returns the extended frame, so this step cannot fail by
/// itself.
/// </summary>
public Flowable z163433(Sexp exp, Frame cframe, Environment env, Globals globals){
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable)exp));
return cframe;
}
/// <summary>
/// Accepts exp only if the functor check against z158839 yields a non-null value, which is then
/// treated as a Compound. Its cdr, the argument list, goes to m63430. Any other expression fails.
/// </summary>
public Flowable z163431(Sexp exp, Frame cframe, Environment env, Globals globals){
return ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)? m63430(((Compound)exp).cdr, cframe, env, globals): KStream.theEmptyStream;}
public Flowable m63430(Compound exp, Frame cframe, Environment env, Globals globals){
// The first argument is matched by z163425. Each frame it yields continues through internal
// function 97 with the remaining arguments, env and globals. An empty argument list fails instead
// of matching trivially.
return (((exp != Compound.nil)) ? z163425(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 97, new object[] { exp.cdr, env, globals})) : KStream.theEmptyStream);}
public Flowable z163423(Compound exp, Frame cframe, Environment env, Globals globals){
// Exactly one argument is required. For (x), x is bound by z163427 and then checked by the z163429
// guard. Both nil and (x y) fail.
if ( (exp != Compound.nil) && (exp.cdr == Compound.nil) )
return z163429(z163427(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;}
/// <summary>
/// Same guard logic as z163435, but with m63426 as the test and 96 as the continuation index.
/// </summary>
public Flowable z163429(Flowable matchresult, Environment env, Globals globals){
if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
Flowable _tmp52 = null;
_tmp52 = m63426(env.adjoin((Frame)matchresult), globals);
if (_tmp52 == KStream.theEmptyStream)
_tmp52 = KStream.theEmptyStream;
else if ( _tmp52.isSingletonStream()) if (_tmp52 != Globals.FALSE) _tmp52 = matchresult; else _tmp52 =  KStream.theEmptyStream; else _tmp52 = _tmp52.flatmap(new GenericInternalFunction(this, 96, new object[] { matchresult}));
return _tmp52;}
/// <summary>
/// Evaluates the same call shape as m63432 against whichever frame z163429 adjoined.
/// </summary>
public Flowable m63426(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62118).apply(Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
public Flowable z163427(Sexp exp, Frame cframe, Environment env, Globals globals){
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable)exp));
return cframe;
}
public Flowable z163425(Sexp exp, Frame cframe, Environment env, Globals globals){
// The functor must match z158835; the arguments are then destructured by m63424.
return ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)? m63424(((Compound)exp).cdr, cframe, env, globals): KStream.theEmptyStream;}
public Flowable m63424(Compound exp, Frame cframe, Environment env, Globals globals){
// Only a two-element argument list matches. For (a b), the frame gains z158831 bound to a, then
// m58832 bound to b. Any other length fails without adding bindings.
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Flowable)exp.car));
exp = exp.cdr;
return cframe;}
return KStream.theEmptyStream;}
public Flowable m63422(Sexp exp, Frame cframe, Environment env, Globals globals){
// The functor must match z158847; the argument list must then hold exactly one element, checked by
// z163421.
return ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)? z163421(((Compound)exp).cdr, cframe, env, globals): KStream.theEmptyStream;}
public Flowable z163421(Compound exp, Frame cframe, Environment env, Globals globals){
// For (x), x is bound to m58836 by m63418 and then tested by the m63420 guard. Any other length
// fails.
if ( (exp != Compound.nil) && (exp.cdr == Compound.nil) )
return m63420(m63418(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;}
/// <summary>
/// Same guard logic as z163435, with z163417 as the test and 95 as the continuation index.
/// </summary>
public Flowable m63420(Flowable matchresult, Environment env, Globals globals){
if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
Flowable _tmp53 = null;
_tmp53 = z163417(env.adjoin((Frame)matchresult), globals);
if (_tmp53 == KStream.theEmptyStream)
_tmp53 = KStream.theEmptyStream;
else if ( _tmp53.isSingletonStream()) if (_tmp53 != Globals.FALSE) _tmp53 = matchresult; else _tmp53 =  KStream.theEmptyStream; else _tmp53 = _tmp53.flatmap(new GenericInternalFunction(this, 95, new object[] { matchresult}));
return _tmp53;}
/// <summary>
/// Differs from m63432 only in applying m62144 to nil, instead of m62118, for the inner argument.
/// </summary>
public Flowable z163417(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62144).apply(Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
public Flowable m63418(Sexp exp, Frame cframe, Environment env, Globals globals){
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable)exp));
return cframe;
}
public Flowable m63416(Sexp exp, Frame cframe, Environment env, Globals globals){
// Uses the same z158839 functor check as z163431, but hands the arguments to z163415.
return ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null)? z163415(((Compound)exp).cdr, cframe, env, globals): KStream.theEmptyStream;}
public Flowable z163415(Compound exp, Frame cframe, Environment env, Globals globals){
// The first argument is matched by m63410, and each resulting frame continues through internal
// function 94 with the rest of the list. An empty list fails.
return (((exp != Compound.nil)) ? m63410(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 94, new object[] { exp.cdr, env, globals})) : KStream.theEmptyStream);}
public Flowable m63408(Compound exp, Frame cframe, Environment env, Globals globals){
// One-argument form: binds the single element via m63412, then checks it with the m63414 guard.
if ( (exp != Compound.nil) && (exp.cdr == Compound.nil) )
return m63414(m63412(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;}
/// <summary>
/// Same guard logic as z163435, with z163411 as the test and 93 as the continuation index.
/// </summary>
public Flowable m63414(Flowable matchresult, Environment env, Globals globals){
if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
Flowable _tmp54 = null;
_tmp54 = z163411(env.adjoin((Frame)matchresult), globals);
if (_tmp54 == KStream.theEmptyStream)
_tmp54 = KStream.theEmptyStream;
else if ( _tmp54.isSingletonStream()) if (_tmp54 != Globals.FALSE) _tmp54 = matchresult; else _tmp54 =  KStream.theEmptyStream; else _tmp54 = _tmp54.flatmap(new GenericInternalFunction(this, 93, new object[] { matchresult}));
return _tmp54;}
public Flowable z163411(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62144).apply(Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
/// <summary>
/// Binds m58836 to the argument, the binding that the m58836 lookup in z163411 reads.
/// </summary>
public Flowable m63412(Sexp exp, Frame cframe, Environment env, Globals globals){
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, (Flowable)exp));
return cframe;
}
}
}
