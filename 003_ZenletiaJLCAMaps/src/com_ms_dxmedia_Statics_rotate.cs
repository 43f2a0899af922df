/*
 * Rewrites one expression by trying nine match clauses in a fixed order. apply binds the argument
 * list to the pattern variable z166705, and z175293 matches the head of that value against each
 * clause. Each clause is a chain of small methods: one checks the functor and passes on the
 * argument list, others bind list elements to pattern variables, and guard methods call a
 * looked-up closure and keep the frame unless it answers Globals.FALSE. Matching of later elements
 * continues through flatmap with GenericInternalFunction objects, whose integer label sends
 * control back into call. The first clause that yields a non-empty stream has its first frame
 * adjoined to the environment, and its body is evaluated to give the result.
 */
using System;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose only state is the environment given to the base constructor; call is the
	/// re-entry point for the labelled flatmap callbacks created by the matcher methods below.
	/// </summary>
	public class com_ms_dxmedia_Statics_rotate : ClosureAtom
	{
		/// <summary>
		/// The captured environment becomes this.env, which apply uses as the outer scope for
		/// pattern bindings and for every closure looked up by name.
		/// </summary>
		public com_ms_dxmedia_Statics_rotate(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the whole argument list with MUtils.mmpat under the pattern variable z166705,
		/// starting from this.env, then leaves the rest of the work to z175293.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Starts as null and is replaced at once by the environment that mmpat returns.
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705,args,this.env);
			// The environment passed on has z166705 bound, which z175293 needs for its first
			// lookup.
			return z175293(env,globals);
		}
		/// <summary>
		/// Tries the nine clauses in order and evaluates the body of the first that matches, so an
		/// input that fits two clauses always takes the earlier one.
		/// </summary>
		public Flowable z175293(Environment env,Globals globals)
		{
			// Only the head of the value bound to z166705 is matched, so a value holding several
			// solutions is reduced to its first.
			Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			// Reused by every clause; each test assigns it and compares it with
			// KStream.theEmptyStream, which means no match.
			Flowable matchresult=null;
			// Every clause starts matching from this empty frame.
			Frame cframe=PairFrame.nil;
			// Clause 1: an m66754 form with exactly three arguments, an m66778 pair, then an
			// element bound to m67124 and an element bound to z167125, each passing its own guard.
			// For example (m66754 (m66778 a b) x y) binds z166775=a, z166751=b, m67124=x and
			// z167125=y.
			if((matchresult=z175307(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; further frames, which arise
				// when a guard gives several non-FALSE answers, are ignored.
				env=env.adjoin((Frame)matchresult.getHead());
				// The body runs in the adjoined environment, so the names it looks up resolve to
				// the elements just bound.
				return m75308(env,globals);
			}
			else
			if((matchresult=m75320(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Clause 2: a z166783 form with exactly two elements, bound to m67124 and z167125
				// and guarded with the m71334 and m67160 tests.
				env=env.adjoin((Frame)matchresult.getHead());
				// The body calls the closure bound to m66784 with an empty argument list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil,null,globals);
			}
			else
			if((matchresult=m75334(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Clause 3: the same shape as clause 1, but the last element is guarded with the
				// result of z167177 rather than z166745 of m67160, so it is reached only when
				// clause 1 fails.
				env=env.adjoin((Frame)matchresult.getHead());
				return z175335(env,globals);
			}
			else
			if((matchresult=z175347(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Clause 4: the z166783 counterpart of clause 3, with the z167177 guard on the
				// second element.
				env=env.adjoin((Frame)matchresult.getHead());
				// Same body as clause 2.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil,null,globals);
			}
			else
			if((matchresult=m75356(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Clause 5: an m66754 form holding an m66778 pair and exactly one more element,
				// bound to z166743 and guarded with z166745 of m67160.
				env=env.adjoin((Frame)matchresult.getHead());
				// The body builds its result from the pair and from z166743.
				return z175357(env,globals);
			}
			else
			if((matchresult=m75364(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Clause 6: a z166783 form with exactly one element, bound to z166743 and guarded
				// with z166745 of m67160.
				env=env.adjoin((Frame)matchresult.getHead());
				// Same body as clause 2.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil,null,globals);
			}
			else
			if((matchresult=z175373(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Clause 7: like clause 5, but the element bound to z166743 is guarded with the
				// result of z167177.
				env=env.adjoin((Frame)matchresult.getHead());
				return m75374(env,globals);
			}
			else
			if((matchresult=z175381(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Clause 8: like clause 6, but with the z167177 guard.
				env=env.adjoin((Frame)matchresult.getHead());
				// Same body as clause 2.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil,null,globals);
			}
			else
			if((matchresult=m75382(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				// Clause 9: m75382 returns the frame it is given, so this clause accepts any
				// expression that clauses 1 to 8 reject, and adjoining it adds no bindings.
				env=env.adjoin((Frame)matchresult.getHead());
				// The answer when only the last clause matches.
				return Compound.nil;
			}
			else
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression and returns the incoming frame unchanged, here PairFrame.nil.
		/// </summary>
		public Flowable m75382(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Clause 8 entry: a non-null result from wfeFunctorCheckExpression means exp is headed by
		/// z166783 and is used as a Compound whose cdr holds the arguments; otherwise the empty
		/// stream signals no match.
		/// </summary>
		public Flowable z175381(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)
			return m75380(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument. An empty list, or a list with two or more items, fails
		/// before anything is bound.
		/// </summary>
		public Flowable m75380(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z175379(z175377(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for clause 8. The empty frame stream stays empty, and the guard runs in env
		/// extended with the candidate frame. An empty guard result or a single FALSE rejects the
		/// frame, and a single other value keeps it. With several guard answers, label 19 is
		/// applied to each, so answers TRUE, FALSE, TRUE give the same frame twice.
		/// </summary>
		public Flowable z175379(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=m75376(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,19,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard for clause 8: calls the closure bound to m66744 with the two-item list of
		/// z166743's value and the result of calling z167177 with no arguments. Each pair is built
		/// with cross and Compound.consFunc, ending in Compound.nil.
		/// </summary>
		public Flowable m75376(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds z166743 to the element and returns the extended frame, which counts as a single
		/// match.
		/// </summary>
		public Flowable z175377(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743,(exp)));
			return cframe;
		}
		/// <summary>
		/// Body of clause 7. It first calls m66816 on z166817 and z171483 on z166775, forcing all
		/// solutions and dropping the results, so these run before the returned value is built. It
		/// then calls m66766 with two arguments. The first is z166731 applied three times, starting
		/// from m66732 of z166821's result and adding m66822, z166823 and z175375 as plain values.
		/// The second is m66768 of z166795 of z166743.
		/// </summary>
		public Flowable m75374(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z175375).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Clause 7 entry: checks for the m66754 functor and passes on the argument list.
		/// </summary>
		public Flowable z175373(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)
			return m75372(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument. The first is matched as an m66778 pair, and each frame from
		/// that match is sent through label 18 so the remaining arguments are matched on top of it.
		/// </summary>
		public Flowable m75372(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			return z175367(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,18,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining element, binds it to z166743 and guards it with m75368.
		/// </summary>
		public Flowable z175365(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z175371(z175369(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same filtering as z175371's peers, using label 17 for multi-answer guards.
		/// </summary>
		public Flowable z175371(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=m75368(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,17,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard for clause 7: m66744 on z166743's value and the result of calling z167177.
		/// </summary>
		public Flowable m75368(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds z166743 on top of the frame that already holds the pair's two parts.
		/// </summary>
		public Flowable z175369(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743,(exp)));
			return cframe;
		}
		/// <summary>
		/// Checks that the first argument is itself an m66778 form before its parts are bound.
		/// </summary>
		public Flowable z175367(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)
			return m75366(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The nested form must have exactly two parts. The first is bound to z166775, which the
		/// body later passes to z171483, and the second to z166751. For example (m66778 p q) gives
		/// z166775=p and z166751=q.
		/// </summary>
		public Flowable m75366(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Clause 6 entry: checks for the z166783 functor and passes on the argument list.
		/// </summary>
		public Flowable m75364(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)
			return z175363(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, which is bound and then guarded.
		/// </summary>
		public Flowable z175363(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return m75362(m75360(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for clause 6, using label 16.
		/// </summary>
		public Flowable m75362(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=z175359(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,16,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard for clause 6: m66744 on z166743's value and the result of z166745 applied to
		/// m67160, which is used as a value and not looked up.
		/// </summary>
		public Flowable z175359(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds the single argument to z166743.
		/// </summary>
		public Flowable m75360(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743,(exp)));
			return cframe;
		}
		/// <summary>
		/// Body of clause 5: the same two forced calls and the same result structure as m75374,
		/// with m75358 as the third value added through z166731.
		/// </summary>
		public Flowable z175357(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m75358).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Clause 5 entry: checks for the m66754 functor.
		/// </summary>
		public Flowable m75356(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)
			return z175355(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the leading m66778 pair, then resumes through label 15 for the rest.
		/// </summary>
		public Flowable z175355(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			return m75350(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,15,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one element after the pair, which is bound to z166743 and guarded.
		/// </summary>
		public Flowable m75348(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return m75354(m75352(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for clause 5, using label 14.
		/// </summary>
		public Flowable m75354(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=z175351(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,14,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard for clause 5: the m67160 test on z166743.
		/// </summary>
		public Flowable z175351(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds z166743 on top of the pair bindings.
		/// </summary>
		public Flowable m75352(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743,(exp)));
			return cframe;
		}
		/// <summary>
		/// Checks the leading element for the m66778 functor.
		/// </summary>
		public Flowable m75350(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)
			return z175349(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two parts, bound to z166775 and z166751 in that order.
		/// </summary>
		public Flowable z175349(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Clause 4 entry: checks for the z166783 functor.
		/// </summary>
		public Flowable z175347(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)
			return m75346(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds and guards the first element as m67124 before the rest is looked at, so a first
		/// element that fails its guard stops the match early; surviving frames go through label
		/// 13.
		/// </summary>
		public Flowable m75346(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			return z175341(z175339(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,13,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining element, bound to z167125 and guarded with m75342.
		/// </summary>
		public Flowable z175337(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z175345(z175343(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for the second element of clause 4, using label 12.
		/// </summary>
		public Flowable z175345(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=m75342(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,12,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard for the second element: m66744 on z167125's value and the result of calling
		/// z167177.
		/// </summary>
		public Flowable m75342(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds z167125 on top of the frame that already holds m67124.
		/// </summary>
		public Flowable z175343(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(exp)));
			return cframe;
		}
		/// <summary>
		/// Guard filter for the first element of clause 4, using label 11.
		/// </summary>
		public Flowable z175341(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=m75338(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,11,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard for the first element: m66744 on m67124's value and z166745 applied to the value
		/// m71334.
		/// </summary>
		public Flowable m75338(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds the first element to m67124.
		/// </summary>
		public Flowable z175339(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(exp)));
			return cframe;
		}
		/// <summary>
		/// Body of clause 3: the same forced calls as the other m66754 bodies, with m75336 as the
		/// third value. m66768 gets two items, z166795 of m67124 and z166795 of z167125, in that
		/// order.
		/// </summary>
		public Flowable z175335(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m75336).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Clause 3 entry: checks for the m66754 functor.
		/// </summary>
		public Flowable m75334(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)
			return z175333(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the leading m66778 pair and continues through label 10.
		/// </summary>
		public Flowable z175333(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			return z175323(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the element after the pair to m67124, guards it, and continues through label 9
		/// with the rest.
		/// </summary>
		public Flowable z175321(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			return m75328(m75326(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,9,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one element left, bound to z167125 and guarded with z175329.
		/// </summary>
		public Flowable m75324(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return m75332(m75330(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for z167125 in clause 3, using label 8.
		/// </summary>
		public Flowable m75332(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=z175329(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,8,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard: m66744 on z167125's value and the result of calling z167177.
		/// </summary>
		public Flowable z175329(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds z167125.
		/// </summary>
		public Flowable m75330(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(exp)));
			return cframe;
		}
		/// <summary>
		/// Guard filter for m67124 in clause 3, using label 7.
		/// </summary>
		public Flowable m75328(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=z175325(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,7,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard: the m71334 test on m67124's value.
		/// </summary>
		public Flowable z175325(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds m67124.
		/// </summary>
		public Flowable m75326(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(exp)));
			return cframe;
		}
		/// <summary>
		/// Checks the leading element for the m66778 functor.
		/// </summary>
		public Flowable z175323(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)
			return m75322(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two parts, bound to z166775 and z166751.
		/// </summary>
		public Flowable m75322(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Clause 2 entry: checks for the z166783 functor.
		/// </summary>
		public Flowable m75320(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)
			return z175319(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds and guards the first element as m67124, then resumes through label 6.
		/// </summary>
		public Flowable z175319(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			return m75314(m75312(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,6,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining element, bound to z167125 and guarded with z175315.
		/// </summary>
		public Flowable m75310(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return m75318(m75316(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for z167125 in clause 2, using label 5.
		/// </summary>
		public Flowable m75318(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=z175315(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,5,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard: the m67160 test on z167125's value.
		/// </summary>
		public Flowable z175315(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds z167125.
		/// </summary>
		public Flowable m75316(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(exp)));
			return cframe;
		}
		/// <summary>
		/// Guard filter for m67124 in clause 2, using label 4.
		/// </summary>
		public Flowable m75314(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=z175311(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,4,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard: the m71334 test on m67124's value.
		/// </summary>
		public Flowable z175311(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds m67124.
		/// </summary>
		public Flowable m75312(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(exp)));
			return cframe;
		}
		/// <summary>
		/// Body of clause 1: identical in structure to z175335, with z175309 as the third value.
		/// </summary>
		public Flowable m75308(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z175309).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Clause 1 entry: checks for the m66754 functor.
		/// </summary>
		public Flowable z175307(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)
			return m75306(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the leading m66778 pair and continues through label 3.
		/// </summary>
		public Flowable m75306(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			return m75296(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds and guards the element after the pair as m67124, then continues through label 2.
		/// </summary>
		public Flowable m75294(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			return z175301(z175299(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,2,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one element left, bound to z167125 and guarded with m75302.
		/// </summary>
		public Flowable z175297(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			return z175305(z175303(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for z167125 in clause 1, using label 1.
		/// </summary>
		public Flowable z175305(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=m75302(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,1,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard: the m67160 test on z167125's value.
		/// </summary>
		public Flowable m75302(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds z167125.
		/// </summary>
		public Flowable z175303(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(exp)));
			return cframe;
		}
		/// <summary>
		/// Guard filter for m67124 in clause 1, using label 0.
		/// </summary>
		public Flowable z175301(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable result=null;
			result=m75298(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			result=KStream.theEmptyStream;
			else
			if(result.isSingletonStream())
			if(result!=Globals.FALSE)
			result=matchresult;
			else
			result=KStream.theEmptyStream;
			else
			result=result.flatmap(new GenericInternalFunction(this,0,new Object[]{matchresult}));
			return result;
		}
		/// <summary>
		/// Guard: the m71334 test on m67124's value.
		/// </summary>
		public Flowable m75298(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Binds m67124.
		/// </summary>
		public Flowable z175299(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(exp)));
			return cframe;
		}
		/// <summary>
		/// Checks the leading element for the m66778 functor.
		/// </summary>
		public Flowable m75296(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)
			return z175295(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two parts, bound to z166775 and z166751.
		/// </summary>
		public Flowable z175295(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(exp.car)));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(exp.car)));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes a flatmap callback by its label. Labels 0, 1, 4, 5, 7, 8, 11, 12, 14, 16, 17 and
		/// 19 handle guard answers: arg is one answer and state[0] is the candidate frame. Labels
		/// 2, 3, 6, 9, 10, 13, 15 and 18 continue matching: state holds the remaining list, env and
		/// globals, and arg is the frame built so far.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result=null;
			switch(label)
			{
				// Keeps the stored frame once for each non-FALSE answer; a FALSE answer
				// contributes the empty stream.
				case 0:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 1:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				// The frame from the first element becomes the starting frame for matching the
				// last element.
				case 2:
					result=z175297((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 3:
					result=m75294((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 4:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 5:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 6:
					result=m75310((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 7:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 8:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 9:
					result=m75324((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 10:
					result=z175321((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 11:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 12:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 13:
					result=z175337((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 14:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 15:
					result=m75348((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 16:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 17:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 18:
					result=z175365((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 19:
					if(arg!=Globals.FALSE)
					result=(Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
			}
			// A label with no case leaves result null, so each label passed to a
			// GenericInternalFunction needs a case here.
			return result;
		}
	}
}
