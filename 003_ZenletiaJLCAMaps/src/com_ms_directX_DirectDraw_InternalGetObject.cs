/*
 * Makes a callable closure that inspects one argument and rewrites it into a new expression chosen
 * by its shape. apply binds the argument to xxxx.m33076 through MUtils.mmpat, and Evaluate tries
 * two patterns in order, with a catch-all last. Each Match method returns either a Frame of
 * bindings or KStream.theEmptyStream when there is no match. A winning frame is adjoined to the
 * environment, so that branch's builder can read the bound variables. Each builder looks up
 * functions by name and calls them on cons lists of their results.
 */
namespace Zenletia.JLCA.Maps;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx;

public class com_ms_directX_DirectDraw_InternalGetObject : ClosureAtom
{
	public com_ms_directX_DirectDraw_InternalGetObject(Environment env)
		:
		base(env){}
	/// <summary>
	/// The pattern bindings from mmpat are evaluated against the closure's own env field, so
	/// Evaluate works in that extended environment and not in the caller's.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment matched = MUtils.mmpat(xxxx.m33076, args, env);
		return Evaluate(matched, globals);
	}
	/// <summary>
	/// Only the head of the value bound to xxxx.m33076 is matched, so any later elements of that
	/// list are ignored.
	/// </summary>
	public Flowable Evaluate(Environment env, Globals globals)
	{
		Sexp o = env.lookupVariable(xxxx.m33076).getHead();
		Flowable theResult = null;
		Frame @out = PairFrame.nil;
		if ((theResult = MatchFirstPattern(o, @out, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)theResult.getHead());
			// Builds xxxx.m33098 applied to the two-element list (xxxx.z133099 of (xxxx.m33100 of
			// m33088's value, xxxxx.z126001), xxxx.z133101 of no arguments).
			return env.lookupVariable(xxxx.m33098).apply(env.lookupVariable(xxxx.z133099).apply(env.lookupVariable(xxxx.m33100).apply(env.lookupVariable(xxxx.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z126001.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z133101).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		else if ((theResult = MatchSecondPattern(o, @out, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)theResult.getHead());
			// Builds xxxx.z133105 applied to five items: FALSE, xxxx.m33106 of (z133107(),
			// m33108()), xxxxx.z126001, z133109(), and xxxx.m33080 of (xxxxx.m4976).
			return env.lookupVariable(xxxx.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(xxxx.m33106).apply(env.lookupVariable(xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.z126001.cross(Compound.consFunc, env.lookupVariable(xxxx.z133109).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m33080).apply(xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
		}
		else if ((theResult = MatchAny(o, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)theResult.getHead());
			// Any other shape yields an empty list.
			return Compound.nil;
		}
		else
		{
			return Globals.FALSE;
		}
	}
	/// <summary>
	/// Accepts every expression and binds nothing, which makes the third branch a catch-all.
	/// </summary>
	public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The second pattern is functor xxxx.m33104 with no arguments at all.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m33104)) != null)
		{
			return MatchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The first pattern is functor xxxx.z133097 with exactly one argument, whose own functor
		// must be xxxx.m33092.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z133097)) != null)
		{
			return MatchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// A non-nil list whose cdr is nil has exactly one element. For example, a term with two
		// arguments fails here.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return MatchInnerPattern(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m33092)) != null)
		{
			return BindInnerArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The inner term needs exactly two arguments. The first is bound to xxxx.m33088 and the
		// second to xxxx.z133089, in that order.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m33088, (Flowable)exp.car));
			exp = (Compound)exp.cdr;
			cframe = cframe.addBinding(new Binding(xxxx.z133089, (Flowable)exp.car));
			exp = (Compound)exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
}
