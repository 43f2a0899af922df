/*
 * Rewrites one bound argument expression into a new expression by trying three cases in turn.
 * apply binds the incoming arguments, and rewrite reads the bound expression back and tries the
 * first pattern, then the second, then the default. Each pattern matcher checks the functor and
 * the argument count, then returns either a frame of bindings or the empty stream. The first
 * pattern also matches a nested sub-expression and continues through flatmap, which re-enters this
 * class through call with label 0. A successful frame is adjoined to the environment so the result
 * builder can look up the bound pieces by symbol.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure over the environment given to the constructor; apply and rewrite combine that
	/// environment with the bindings made on each call.
	/// </summary>
	public class com_ms_directX_IDirectSoundBuffer_initialize: ClosureAtom
	{
  #region Constructor
		public com_ms_directX_IDirectSoundBuffer_initialize(Environment env):base(env)
		{
		}
		#endregion
  #region Abstract Methods Definition
/// <summary>
/// The args are matched with MUtils.mmpat against the pattern named by Symbols.m60892 in the
/// closure's environment, and the resulting environment is passed to rewrite; exp is not consulted
/// here.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
{
Environment env = null;
env = MUtils.mmpat(Symbols.m60892, args, this.env);
return rewrite(env, globals);
}
}
public Flowable rewrite(Environment env, Globals globals)
{
{
// The value bound to m60892 is read back, and its head is the expression tested against each case.
Sexp expr = env.lookupVariable(Symbols.m60892).getHead();
Flowable e = null;
Frame cframe = PairFrame.nil;
// The first pattern is tried before the second, and only the head of its match stream, the first
// frame, is used.
if ((e = matchFirstPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
{
// Adjoining the frame makes the bound symbols such as m60904, m60934, z160935 and m60936 visible
// to lookupVariable below.
env = env.adjoin((Frame) e.getHead());
// Builds the result by applying functions looked up in the environment to argument lists. Each
// list is chained with cross(Compound.consFunc, ...) and closed with Compound.nil.
return env.lookupVariable(Symbols.m60914).apply(env.lookupVariable(Symbols.z160915).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Constants.m25988).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z160917).apply(env.lookupVariable(Symbols.m60912).apply(env.lookupVariable(Symbols.m60896).apply((Constants.z138631).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60934).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m60940).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.z160935).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m60912).apply(env.lookupVariable(Symbols.m60896).apply((Constants.z122407).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z161545).apply(env.lookupVariable(Symbols.m60940).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60936).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Constants.m5032).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}
else if ((e = matchSecondPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame) e.getHead());
// For the second pattern, Globals.TRUE heads the outer argument list. Each of the three bound
// values is wrapped with MUtils.theexecuting under a Compound headed by m60946 before it is
// combined with a constant.
return env.lookupVariable(Symbols.z160921).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(Symbols.m60922).apply(env.lookupVariable(Symbols.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Constants.m25988).cross(Compound.consFunc, env.lookupVariable(Symbols.m60924).apply(env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946, Compound.nil), env.lookupVariable(Symbols.m60934)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m60896).apply((Constants.z138631).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.z160947).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946, Compound.nil), env.lookupVariable(Symbols.z160935)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m60896).apply((Constants.z138481).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.z160947).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946, Compound.nil), env.lookupVariable(Symbols.m60936)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m60896).apply((Constants.z122407).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m60896).apply((Constants.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals);
}
else if ((e = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
// In the default case the frame is adjoined but the result is the empty list; Globals.FALSE is
// returned only when the default match itself yields the empty stream.
env = env.adjoin((Frame) e.getHead());
return Compound.nil;
}
else return Globals.FALSE;
}
}
public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
{
// The frame is returned unchanged, and expr is not inspected.
return cframe;
}public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// wfeFunctorCheckExpression gives null when the functor is not m60920; otherwise the compound's
// cdr, its argument list, is bound.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m60920)) != null)
return bindSecondPatternArguments(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}
public Flowable bindSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly three arguments are required, so two or four yield the empty stream and rewrite falls
// through to the default. The first, second and third arguments bind m60934, z160935 and m60936 in
// that order.
if (exp.Length() == 3)
{
cframe = cframe.addBinding(new Binding(Symbols.m60934, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.z160935, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.m60936, (Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else
return KStream.theEmptyStream;
}public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The functor must be z160911; its arguments go on to matchFirstPatternArguments.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z160911)) != null)
return matchFirstPatternArguments(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}
public Flowable matchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// An empty argument list cannot match, because the first argument must be the nested pattern.
if (exp != Compound.nil)
{
// The first argument is matched as a nested pattern, and flatmap passes each resulting frame to a
// GenericInternalFunction with label 0. That function later invokes call, which reads the saved
// rest of the arguments, env and globals from the state array.
com_ms_directX_IDirectSoundBuffer_initialize tempThis = this;return matchNestedPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tempThis, 0, new object[] { exp.cdr, env, globals }));
}
else
return KStream.theEmptyStream;
}
public Flowable bindFirstPatternRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
// This is the same three-argument rule and binding order as bindSecondPatternArguments, applied to
// the arguments after the nested one, so the whole first pattern needs four arguments.
if (exp.Length() == 3)
{
cframe = cframe.addBinding(new Binding(Symbols.m60934, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.z160935, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.m60936, (Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else
return KStream.theEmptyStream;
}public Flowable matchNestedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The nested first argument must have the functor m60908.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m60908)) != null)
return bindNestedPatternArguments(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}
public Flowable bindNestedPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly two arguments are required, bound to m60904 and z160905 in order.
if (exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(Symbols.m60904, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.z160905, (Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else
return KStream.theEmptyStream;
}
/// <summary>
/// This is the continuation entry for the flatmap in matchFirstPatternArguments. arg is the frame
/// produced by the nested match, and state holds the values saved there.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable returnVal = null;
switch (label)
		{
case 0: returnVal = bindFirstPatternRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
		}
// Any label other than 0 leaves returnVal null.
return returnVal;
}
 #endregion
	}
}
