/*
 * Rewrites a single expression by testing it against an ordered list of structural patterns and
 * building a replacement term from the first pattern that matches. apply binds the incoming
 * arguments against pattern m77392 and passes the resulting environment to helperFunction1, which
 * reads the matched expression back out. Each matcher checks the expression's functor (z177419 or
 * z177423), walks its argument list and adds Bindings to a Frame, sometimes filtering that frame
 * through a z177587 predicate. Multi-step matchers chain through flatmap with
 * GenericInternalFunction continuations, and call() dispatches these by label. The winning frame
 * is adjoined to the environment, and the branch's builder functions, looked up by symbol, produce
 * the result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA;
namespace Zenletia.JLCA.Maps{
/// <summary>
/// Closure whose matchers all share one contract. A matcher takes (expression, frame, environment,
/// globals) and returns either the extended frame as a Flowable or KStream.theEmptyStream when it
/// fails. Besides apply, it overrides call so that continuations created with `this` can resume a
/// partially finished match.
/// </summary>
public class java_sql_ResultSet_getBigDecimal:ClosureAtom
{
	public java_sql_ResultSet_getBigDecimal(Environment env):base(env){}
	/// <summary>
	/// exp is not used. args are matched against pattern m77392 in the inherited env, and
	/// helperFunction1 later reads m77392 from the resulting environment, so the lookup there
	/// depends on mmpat having bound it.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Environment matchEnv=null;
		matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392,args,env);
		return helperFunction1(matchEnv,globals);
	}
	/// <summary>
	/// Tries the matchers in a fixed order and returns from the first whose stream is not
	/// KStream.theEmptyStream. Only the head frame is adjoined, so if a pattern could match in
	/// several ways, only the first frame counts. Order decides overlaps: when an unguarded matcher
	/// comes before a guarded one of the same shape, it takes every input of that shape. The final
	/// m77762 attempt returns the frame it is given; otherwise the method returns Globals.FALSE.
	/// Every branch whose matcher tests for z177423 ends in the same zero-argument m77424 call.
	/// </summary>
	public Flowable helperFunction1(Environment env,Globals globals)
	{
		// re is the head of the value bound to m77392, and it is the one expression that every
		// matcher inspects.
		Sexp re=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
		Flowable fss=null;
		// Each matcher receives this same fr. Matchers return their extended frame instead of
		// assigning to fr, so this local stays PairFrame.nil for every attempt.
		Frame fr=PairFrame.nil;
		     // First pattern: z177419 with exactly two arguments, where the first is an m77416
		     // term with exactly two arguments. The inner pair binds m77412 and z177413, and the
		     // second outer argument binds z177555. No predicate is applied.
		     if((fss=z177663(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Adjoining the first frame of the stream makes the captured bindings visible to the
			// env.lookupVariable calls below.
			env=env.adjoin((Frame)fss.getHead());
			// Result is z177483 applied to two terms: m77402(m77402(z177403(m132), m29468), m1690)
			// and z177485(m77664(m77484(m77412), z177403(z177665))). Only m77412 comes from the
			// match; the other pieces are functions looked up in env or values taken from xxxxx.
			// Each .cross(Compound.consFunc, …) conses one argument onto a list ending in
			// Compound.nil, so every apply receives its arguments left to right.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m132).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m29468).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m1690).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177485).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77664).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z177665).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
		}
		else if((fss=z177667(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when z177667 matched z177423 with exactly one argument, which is bound to
			// z177555 without any test.
			env=env.adjoin((Frame)fss.getHead());
			// m77424 gets an empty argument list and no (Flowable) continuation, so the result
			// ignores every binding made by the match.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,(Flowable)null,globals);
		}
		else if((fss=m77676(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when m77676 matched z177419 with an m77416 pair followed by exactly one
			// argument x. x is bound to z177555 and the frame survives only if z177587 applied to
			// (x, m77604()) is not FALSE.
			env=env.adjoin((Frame)fss.getHead());
			// Builds z177483(m77402(m77484(m77412), z177677), z177485(m77678(m77484(z177679),
			// m984))). z177701 and the z177755 branch return the same term shape.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z177677).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177485).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77678).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m984).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
		}
		else if((fss=z177685(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when z177685 matched z177423 with one argument bound to z177555 that passed
			// the m77680 predicate.
			env=env.adjoin((Frame)fss.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,(Flowable)null,globals);
		}
		else if((fss=m77700(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when m77700 matched z177419 with an m77416 pair plus exactly two more
			// arguments x and y. x is bound to z177679 and y to m77694, and each was tested by
			// z177587 against m77604().
			env=env.adjoin((Frame)fss.getHead());
			// z177701 makes two forced calls before it builds its term, so both m77694 and z177679
			// from this frame must be in env when it runs.
			return z177701(env,globals);
		}
		else if((fss=z177713(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when z177713 matched z177423 with exactly two arguments. The first is bound
			// to z177679 and tested by m77704, and the second is bound to m77694 and tested by
			// m77708.
			env=env.adjoin((Frame)fss.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,(Flowable)null,globals);
		}
		else if((fss=z177727(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when z177727 matched the same three-argument z177419 shape as m77700, except
			// that the first extra argument was tested as z177587(x, m77588(m880)) rather than
			// against m77604().
			env=env.adjoin((Frame)fss.getHead());
			// m77728 repeats z177701's forced calls and returns the first branch's term with
			// m77484(z177679) in place of z177403(z177665).
			return m77728(env,globals);
		}
		else if((fss=z177739(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when z177739 matched z177423 with two arguments. The first was tested
			// against m77588(m880) and the second against m77604(), the same way as in z177727.
			env=env.adjoin((Frame)fss.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,(Flowable)null,globals);
		}
		else if((fss=m77744(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when m77744 matched the first branch's shape, again with no predicate.
			env=env.adjoin((Frame)fss.getHead());
			// Same term as the first branch, built from this frame's m77412.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m132).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m29468).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m1690).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177485).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77664).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z177665).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
		}
		else if((fss=m77746(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when m77746 matched z177423 with a single argument bound to z177555 and no
			// test.
			env=env.adjoin((Frame)fss.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,(Flowable)null,globals);
		}
		else if((fss=z177755(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when z177755 matched the first branch's shape, with z177555 required to pass
			// m77750.
			env=env.adjoin((Frame)fss.getHead());
			// Same term as the m77676 branch.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z177677).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177485).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77678).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m984).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
		}
		else if((fss=z177761(re,fr,env,globals))!=KStream.theEmptyStream)
		{
			// Reached when z177761 matched z177423 with one argument bound to z177555 that passed
			// m77756.
			env=env.adjoin((Frame)fss.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil,(Flowable)null,globals);
		}
		else if((fss=m77762(re,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
		{
			// m77762 never inspects re and hands back the frame it was given. This branch
			// therefore yields Compound.nil whenever PairFrame.nil differs from
			// KStream.theEmptyStream, and Globals.FALSE is the fallback otherwise.
			env=env.adjoin((Frame)fss.getHead());
			return Compound.nil;
		} return Globals.FALSE;
	}
	/// <summary>
	/// Catch-all matcher: it accepts any expression and returns cframe unchanged, adding no
	/// bindings.
	/// </summary>
	public Flowable m77762(Sexp expr,Frame cframe,Environment env,Globals globals)=>cframe;
	public Flowable z177761(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			// wfeFunctorCheckExpression returns null unless exp carries functor z177423, and a
			// null gives the empty stream. Otherwise the returned expression is cast to Compound
			// and its cdr is the argument list.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null)
				return m77760(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires exactly one argument. A nil list, or one with a second element, yields the empty
	/// stream before anything is bound.
	/// </summary>
	public Flowable m77760(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z177759(z177757(exp.car,cframe,env,globals),env,globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Guard step shared by the filtered matchers. If matchresult is already empty, it stays empty.
	/// Otherwise predicate m77756 runs in env extended with the frame. An empty predicate stream
	/// rejects the frame, and a singleton keeps it unless it is Globals.FALSE. A longer stream is
	/// flatmapped through label 21, which turns each non-FALSE value into the frame and each FALSE
	/// into nothing. For example, a predicate stream (FALSE, X) with X not FALSE yields the frame
	/// once.
	/// </summary>
	public Flowable z177759(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77756(env.adjoin((Frame)matchresult),globals);
			     // For a singleton, str itself is compared with Globals.FALSE instead of its head
			     // being taken.
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,21,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 applied to the list (value bound to z177555, result of m77604 called with
	/// no arguments).
	/// </summary>
	public Flowable m77756(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds z177555 to the argument without testing it; the test happens afterwards in z177759.
	/// </summary>
	public Flowable z177757(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
		return cframe;
	}		
	public Flowable z177755(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			// Functor gate for z177419; on success the argument list goes to m77754.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null)
				return m77754(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Needs at least one argument. The first must be an m77416 pair (z177749), and each frame
	/// produced there continues through label 20 into z177747 with the remaining arguments.
	/// </summary>
	public Flowable m77754(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return z177749(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,20,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The remaining list must hold exactly one element, which z177751 binds and z177753 then
	/// filters.
	/// </summary>
	public Flowable z177747(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z177753(z177751(exp.car,cframe,env,globals),env,globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same filtering rule as z177759, using predicate m77750 and continuation label 19.
	/// </summary>
	public Flowable z177753(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77750(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,19,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate for the z177755 branch: z177587 over (z177555 value, m77604()).
	/// </summary>
	public Flowable m77750(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds z177555 with no check; the filtering follows in z177753.
	/// </summary>
	public Flowable z177751(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Accepts only a term with functor m77416 and passes its argument list to m77748.
	/// </summary>
	public Flowable z177749(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null)
				return m77748(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Length()==2 admits exactly two arguments: the first becomes m77412 and the second z177413.
	/// For m77416(p, q) the frame gains m77412=p and z177413=q, while m77416(p) or m77416(p, q, r)
	/// gives the empty stream.
	/// </summary>
	public Flowable m77748(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Functor gate for z177423 in the unguarded one-argument form.
	/// </summary>
	public Flowable m77746(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null)
				return z177745(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly one argument is bound to z177555. An empty list or a second argument yields the
	/// empty stream.
	/// </summary>
	public Flowable z177745(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp.car));
			return cframe;
		}	
		return KStream.theEmptyStream;
	}	
	/// <summary>
	/// Functor gate for z177419; the argument list continues in z177743.
	/// </summary>
	public Flowable m77744(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null)
				return z177743(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The first argument must be an m77416 pair (m77742), and label 18 sends each frame with the
	/// remaining arguments to m77740.
	/// </summary>
	public Flowable z177743(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return m77742(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,18,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The single remaining argument is bound to z177555 without a test, so this matcher accepts
	/// the same inputs as the first branch.
	/// </summary>
	public Flowable m77740(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts only a term with functor m77416 and passes its arguments to z177741.
	/// </summary>
	public Flowable m77742(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null)
				return z177741(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly two arguments become m77412 and z177413, in that order. Any other count fails.
	/// </summary>
	public Flowable z177741(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Functor gate for z177423; the arguments continue in m77738.
	/// </summary>
	public Flowable z177739(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null)
				return m77738(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the first argument to z177679 and filters it with z177733. Label 17 then passes each
	/// surviving frame and the remaining arguments to z177729.
	/// </summary>
	public Flowable m77738(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return z177733(z177731(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,17,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The remaining list must be a single element. It is bound to m77694 and checked by z177737,
	/// so the whole z177423 term has exactly two arguments.
	/// </summary>
	public Flowable z177729(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z177737(z177735(exp.car,cframe,env,globals),env,globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Filters the m77694 frame through m77734, sending longer predicate streams through label 16.
	/// </summary>
	public Flowable z177737(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77734(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,16,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 applied to (m77694 value, m77604()).
	/// </summary>
	public Flowable m77734(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds m77694 to the second z177423 argument.
	/// </summary>
	public Flowable z177735(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Filters the z177679 frame through m77730, sending longer predicate streams through label 15.
	/// An empty result here stops the match before the second argument is looked at.
	/// </summary>
	public Flowable z177733(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77730(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,15,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 applied to (z177679 value, m77588 applied to the list (m880)). The second
	/// operand is the part that distinguishes this test from the m77604() tests.
	/// </summary>
	public Flowable m77730(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds z177679 to the first z177423 argument.
	/// </summary>
	public Flowable z177731(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Builds the result for the z177727 branch. Two calls are forced to completion first and their
	/// values are discarded, so they always run, in this order, before the returned term is built.
	/// </summary>
	public Flowable m77728(Environment env,Globals globals)
	{
		// m77702 applied to the list (m77694 value); forceAllSolutions drives every solution of
		// the stream.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77702).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).forceAllSolutions();
		// z177397 is called with no arguments and forced the same way.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177397).apply(Compound.nil,(Flowable)null,globals).forceAllSolutions();
		// Term: z177483(m77402(m77402(z177403(m132), m29468), m1690),
		// z177485(m77664(m77484(m77412), m77484(z177679)))). It uses both the inner m77412 capture
		// and the first extra argument.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m132).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m29468).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m1690).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177485).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77664).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	}
	public Flowable z177727(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			// Functor gate for z177419; the arguments go to m77726.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null)
				return m77726(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The first argument must be an m77416 pair (m77716). Label 14 passes each frame and the rest
	/// of the arguments to m77714.
	/// </summary>
	public Flowable m77726(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return m77716(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,14,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Needs at least one more argument. It is bound to z177679 and filtered with m77718 (the
	/// m77588(m880) test), and label 13 continues with whatever follows.
	/// </summary>
	public Flowable m77714(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return z177721(z177719(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly one argument must remain. It becomes m77694 and is checked by z177725, giving
	/// z177419 three arguments in total.
	/// </summary>
	public Flowable z177717(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z177725(z177723(exp.car,cframe,env,globals),env,globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Filters the m77694 frame with m77722, using label 12 for predicate streams longer than one.
	/// </summary>
	public Flowable z177725(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77722(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,12,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 over (m77694 value, m77604()).
	/// </summary>
	public Flowable m77722(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds m77694 to the last z177419 argument.
	/// </summary>
	public Flowable z177723(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Filters the z177679 frame with m77718, using label 11 for longer predicate streams.
	/// </summary>
	public Flowable z177721(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77718(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,11,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 over (z177679 value, m77588 applied to (m880)).
	/// </summary>
	public Flowable m77718(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds z177679 to the second z177419 argument.
	/// </summary>
	public Flowable z177719(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Accepts only a term with functor m77416; its arguments go to z177715.
	/// </summary>
	public Flowable m77716(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null)
				return z177715(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds m77412 and z177413 from exactly two arguments; any other count fails the whole z177727
	/// match.
	/// </summary>
	public Flowable z177715(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable z177713(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			// Functor gate for z177423; the arguments go to m77712.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null)
				return m77712(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the first argument to z177679 and checks it with z177707 (the m77604() test), then
	/// continues through label 10 with the remaining arguments.
	/// </summary>
	public Flowable m77712(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return z177707(z177705(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,10,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The remaining list must be a single element, which z177709 binds and z177711 tests.
	/// </summary>
	public Flowable z177703(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z177711(z177709(exp.car,cframe,env,globals),env,globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Filters the m77694 frame with m77708, using label 9 for longer predicate streams.
	/// </summary>
	public Flowable z177711(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77708(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,9,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 over (m77694 value, m77604()).
	/// </summary>
	public Flowable m77708(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds m77694 to the second z177423 argument.
	/// </summary>
	public Flowable z177709(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Filters the z177679 frame with m77704, using label 8 for longer predicate streams.
	/// </summary>
	public Flowable z177707(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77704(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,8,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 over (z177679 value, m77604()). Both arguments of this z177423 form are
	/// tested against m77604().
	/// </summary>
	public Flowable m77704(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds z177679 to the first z177423 argument.
	/// </summary>
	public Flowable z177705(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Builds the result for the m77700 branch. The same two forced calls as in m77728 run first,
	/// and their values are discarded.
	/// </summary>
	public Flowable z177701(Environment env,Globals globals)
	{
		// m77702 applied to (m77694 value), forced to completion.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77702).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).forceAllSolutions();
		// z177397 called with no arguments, forced to completion.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177397).apply(Compound.nil,(Flowable)null,globals).forceAllSolutions();
		// Term: z177483(m77402(m77484(m77412), z177677), z177485(m77678(m77484(z177679), m984))).
		// It combines the inner m77412 capture with the first extra argument.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z177677).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177485).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77678).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m984).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	}
	public Flowable m77700(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			// Functor gate for z177419; the arguments go to z177699.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null)
				return z177699(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The first argument must be an m77416 pair (m77688). Label 7 carries each frame and the rest
	/// of the arguments to m77686.
	/// </summary>
	public Flowable z177699(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return m77688(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the next argument to z177679 and tests it with z177693, then continues through label 6
	/// with what remains.
	/// </summary>
	public Flowable m77686(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return z177693(z177691(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly one argument must remain. It becomes m77694 and is tested by m77698, so this pattern
	/// needs three z177419 arguments.
	/// </summary>
	public Flowable z177689(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return m77698(m77696(exp.car,cframe,env,globals),env,globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Filters the m77694 frame with z177695, using label 5 for longer predicate streams.
	/// </summary>
	public Flowable m77698(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=z177695(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,5,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 over (m77694 value, m77604()).
	/// </summary>
	public Flowable z177695(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds m77694 to the last z177419 argument.
	/// </summary>
	public Flowable m77696(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Filters the z177679 frame with m77690, using label 4 for longer predicate streams.
	/// </summary>
	public Flowable z177693(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77690(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,4,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 over (z177679 value, m77604()). This is where m77700 differs from
	/// z177727, which tests against m77588(m880) instead.
	/// </summary>
	public Flowable m77690(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds z177679 to the second z177419 argument.
	/// </summary>
	public Flowable z177691(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Accepts only a term with functor m77416; its arguments go to z177687.
	/// </summary>
	public Flowable m77688(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null)
				return z177687(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds m77412 and z177413 from exactly two arguments, otherwise fails.
	/// </summary>
	public Flowable z177687(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable z177685(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			// Functor gate for z177423; the arguments go to m77684.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null)
				return m77684(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly one argument is accepted. It is bound by z177681 and tested by z177683.
	/// </summary>
	public Flowable m77684(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z177683(z177681(exp.car,cframe,env,globals),env,globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Filters the z177555 frame with m77680, using label 3 for longer predicate streams.
	/// </summary>
	public Flowable z177683(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=m77680(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,3,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 over (z177555 value, m77604()).
	/// </summary>
	public Flowable m77680(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds z177555 to the sole z177423 argument.
	/// </summary>
	public Flowable z177681(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
		return cframe;
	}		
	public Flowable m77676(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			// Functor gate for z177419; the arguments go to z177675.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null)
				return z177675(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The first argument must be an m77416 pair (m77670). Label 2 passes each frame and the
	/// remaining arguments to m77668.
	/// </summary>
	public Flowable z177675(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return m77670(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly one argument must remain. It is bound to z177555 and tested by m77674.
	/// </summary>
	public Flowable m77668(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return m77674(m77672(exp.car,cframe,env,globals),env,globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Filters the z177555 frame with z177671, using label 1 for longer predicate streams.
	/// </summary>
	public Flowable m77674(Flowable matchresult,Environment env,Globals globals)
	{
		if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else
		{
			Flowable str=null;
			str=z177671(env.adjoin((Frame)matchresult),globals);
			     if(str==KStream.theEmptyStream)str=KStream.theEmptyStream;
			else if(str.isSingletonStream())	if(str!=Globals.FALSE)str=matchresult;else str=KStream.theEmptyStream;
			else str=str.flatmap(new GenericInternalFunction(this,1,new object[]{matchresult}));
			return str;	
		}
	}
	/// <summary>
	/// Predicate: z177587 over (z177555 value, m77604()).
	/// </summary>
	public Flowable z177671(Environment env,Globals globals)=>env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
	/// <summary>
	/// Binds z177555 to the argument that follows the m77416 pair.
	/// </summary>
	public Flowable m77672(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp));
		return cframe;
	}		
	/// <summary>
	/// Accepts only a term with functor m77416; its arguments go to z177669.
	/// </summary>
	public Flowable m77670(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null)
				return z177669(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds m77412 and z177413 from exactly two arguments, otherwise fails.
	/// </summary>
	public Flowable z177669(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Functor gate for z177423; the arguments go to m77666.
	/// </summary>
	public Flowable z177667(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null)
				return m77666(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds z177555 when there is exactly one argument. Zero or several arguments yield the empty
	/// stream.
	/// </summary>
	public Flowable m77666(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable z177663(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		{
			// Functor gate for z177419; the arguments go to m77662.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null)
				return m77662(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Trace for z177419(m77416(p, q), r): z177661 yields a frame with m77412=p and z177413=q.
	/// flatmap then calls label 0 with that frame and state {(r), env, globals}, and z177659 adds
	/// z177555=r. An empty argument list fails here at once.
	/// </summary>
	public Flowable m77662(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil)
			return z177661(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly one argument must remain after the m77416 pair. It is bound to z177555 with no test.
	/// </summary>
	public Flowable z177659(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp!=Compound.nil&&exp.cdr==Compound.nil)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555,(Flowable)exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts only a term with functor m77416; its arguments go to m77660.
	/// </summary>
	public Flowable z177661(Sexp exp,Frame cframe,Environment env,Globals globals)
	{	
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null)
				return m77660(((Compound)exp).cdr,cframe,env,globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds m77412 and z177413 from exactly two arguments, otherwise fails.
	/// </summary>
	public Flowable m77660(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp.Length()==2)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}	
	/// <summary>
	/// Continuation dispatcher for every GenericInternalFunction created in this class. Labels 0,
	/// 2, 6, 7, 10, 13, 14, 17, 18 and 20 treat arg as the frame built so far and resume matching
	/// state[0] (the remaining arguments) with the saved env and globals. The other labels, from 1
	/// to 21, are guard filters: state[0] is the candidate frame, and arg is one predicate value. A
	/// label outside 0–21 returns null, because c starts as null.
	/// </summary>
	public override Flowable call(int label,object[] state,Sexp arg)
	{
		Flowable c=null;
		switch(label)
		{	
			// A failed continuation breaks out of the switch and returns c, which then holds
			// KStream.theEmptyStream, so flatmap drops that path.
			case 0:if((c=z177659((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			// Filter label: the frame passes when this predicate value is anything other than
			// Globals.FALSE.
			case 1:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 2:if((c=m77668((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			case 3:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 4:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 5:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 6:if((c=z177689((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			case 7:if((c=m77686((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			case 8:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 9:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 10:if((c=z177703((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			case 11:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 12:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 13:if((c=z177717((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			case 14:if((c=m77714((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			case 15:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 16:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 17:if((c=z177729((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			case 18:if((c=m77740((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			case 19:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
			case 20:if((c=z177747((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]))!=KStream.theEmptyStream)return c;else break;
			case 21:if(arg!=Globals.FALSE)return (Flowable)state[0];else return KStream.theEmptyStream;
		}
		return c;
	}	
}
}
