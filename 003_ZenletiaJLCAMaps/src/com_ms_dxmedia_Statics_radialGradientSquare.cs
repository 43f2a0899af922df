/*
 * Implements a callable closure that reads one bound value, checks it against four term shapes in
 * a fixed order, and runs the body of the first shape that fits. apply binds the call's arguments
 * with MUtils.mmpat, and m75076 takes the head of the bound value and tries the matchers z175095,
 * z175113, m75132 and m75150, then the catch-all z175151. Each matcher checks a functor, binds the
 * following list elements one at a time into a Frame, and after each binding runs a guard through
 * the m66744 closure; a FALSE guard drops the frame. Later steps run lazily: each is wrapped in a
 * GenericInternalFunction carrying an integer label and a state array, and the runtime re-enters
 * the class through call, which switches on that label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose matchers share one signature (expression, frame, environment, globals).
	/// Each returns either a Flowable carrying the grown frame or KStream.theEmptyStream as the
	/// failure value. The labels 0 to 21 passed to GenericInternalFunction must stay in step with
	/// the cases in call, or a continuation will resume at the wrong step.
	/// </summary>
	public class com_ms_dxmedia_Statics_radialGradientSquare:ClosureAtom
	{
		/// <summary>
		/// Passes the defining environment to ClosureAtom; apply matches incoming arguments against
		/// that inherited env.
		/// </summary>
		public com_ms_dxmedia_Statics_radialGradientSquare(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		/// <summary>
		/// Entry point when the closure is invoked. args is matched against the parameter pattern
		/// keyed by z166705, and the resulting environment drives m75076. The exp parameter is not
		/// consulted.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchenv=null;
				// The cast assumes mmpat returns an Environment, and m75076 relies on that
				// environment holding a binding for z166705.
				matchenv=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705,args,env);
			// Only the matched environment and globals are passed on; whatever the dispatch
			// returns becomes the closure's result.
			return m75076(matchenv,globals);
		}

		/// <summary>
		/// Tries five matchers in order, each starting from the empty frame, and runs the body of
		/// the first whose result is not the empty stream. Order decides priority when a value fits
		/// more than one shape. Example: for f(g(p, q), a, b, c), where f is the m66754 functor and
		/// g the m66778 functor, z175095 binds z166775=p, z166751=q, m67124=a, z167125=b and
		/// m67126=c. If every guard passes, that value goes to m75096 without m75132 ever being
		/// tried.
		/// </summary>
		public Flowable m75076(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			// getHead takes the first element of the bound value, so only that element is matched
			// against the shapes.
			Sexp fexp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();

			Flowable matchresult=null;
			// Every matcher grows this empty frame through addBinding; env itself is not changed
			// until a branch is chosen.
			Frame matchframe =PairFrame.nil;
			// First shape: functor m66754 with exactly four arguments. The first argument is a
			// two-element m66778 term. The last argument must pass the guard built from z167177.
			if ((matchresult=z175095(fexp,matchframe,env,globals))!=KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined. Other frames produced by
				// multi-answer guards are discarded, so the body runs once.
				env=env.adjoin((Frame)matchresult.getHead());
				// m75096 reads the z166775, m67124, z167125 and m67126 bindings, so the adjoin
				// must come before this call.
				return m75096(env,globals);
			}
			else if ((matchresult=z175113(fexp,matchframe,env,globals))!=KStream.theEmptyStream)
			{
				// Reached when the value has functor z166783 and exactly three arguments, the last
				// passing the z167177 guard. The frame is adjoined, although the call below reads
				// none of its bindings.
				env=env.adjoin((Frame)matchresult.getHead());
				// Calls the closure bound to m66784 with an empty argument list and a null
				// expression, and returns whatever it produces.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Compound)Compound.nil,(Flowable)null,globals);
			}
			else if ((matchresult=m75132(fexp,matchframe,env,globals))!=KStream.theEmptyStream)
			{
				// Third shape: the same layout as the first (m66754, a two-element m66778 term,
				// then three more arguments). The difference is that the last argument must pass
				// the guard built from the m67160 constant instead of z167177.
				env=env.adjoin((Frame)matchresult.getHead());
				// z175133 differs from m75096 only in passing the m75134 constant where m75096
				// passes z175097.
				return z175133(env,globals);
			}
			else if ((matchresult=m75150(fexp,matchframe,env,globals))!=KStream.theEmptyStream)
			{
				// Fourth shape mirrors the second (functor z166783 with three arguments), but its
				// last guard uses the m67160 constant. It shares the m66784 body with the second
				// branch.
				env=env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Compound)Compound.nil,(Flowable)null,globals);
			}
			else if ((matchresult=z175151(fexp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				// z175151 ignores the expression and returns the frame it was given. When this
				// branch is taken, the result is the empty list Compound.nil.
				env=env.adjoin((Frame)matchresult.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all matcher: returns the incoming frame for any expression and adds no bindings.
		/// </summary>
		public Flowable z175151(Sexp expr,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Head matcher for the fourth shape. A non-null result from
		/// WfeHelper.wfeFunctorCheckExpression means the functor is z166783; the argument list
		/// after the functor then goes to z175149.
		/// </summary>
		public Flowable m75150(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)return z175149(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first argument to m67124 and filters it through z175139. For each surviving
		/// frame, label 21 resumes at z175135 on the remaining arguments. An empty argument list
		/// fails the shape.
		/// </summary>
		public Flowable z175149(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				// flatmap applies the continuation to every frame z175139 yields, so a guard with
				// several true answers splits the match into several paths.
				return z175139(z175137(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,21,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second argument step of the fourth shape. It binds z167125, checks it with the m72818
		/// guard through m75144, and then label 20 resumes in m75140 on what is left.
		/// </summary>
		public Flowable z175135(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return m75144(m75142(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,20,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Last argument step: succeeds only when exactly one element remains, binds it to m67126
		/// and guards it with m75148. With two elements left, exp.cdr is not nil and the step
		/// fails, which is what holds this shape to exactly three arguments.
		/// </summary>
		public Flowable m75140(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)if (exp.cdr==Compound.nil)return m75148(m75146(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard filter, repeated in the same form for every binding step below. Given a frame, it
		/// evaluates the guard in env extended by that frame and passes the frame through only for
		/// answers other than FALSE.
		/// </summary>
		public Flowable m75148(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			// A failed binding step propagates as failure without running the guard.
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			// The guard can see the new m67126 binding only because the frame is adjoined to env
			// here, before evaluation.
			subresult=z175145(env.adjoin((Frame)matchresult),globals);
			// A guard that produces no answers counts as failure.
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				// A single answer decides directly: anything other than Globals.FALSE keeps the
				// frame, and FALSE drops it.
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,19,(Object)matchresult));
			// When the guard yields several answers, the flatmap above uses label 19 in call. That
			// case keeps the frame once per non-FALSE answer, so two true answers yield the frame
			// twice.
			return subresult;
		}

		/// <summary>
		/// Guard for m67126 in the fourth shape. It applies m66744 to a two-element list: the bound
		/// value and the result of z166745 applied to a list holding the m67160 constant.
		/// </summary>
		public Flowable z175145(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Binds the current argument to m67126 in a new frame; the paired filter m75148 does the
		/// checking.
		/// </summary>
		public Flowable m75146(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126,exp));
			return cframe;
		}

		/// <summary>
		/// Same filter pattern as m75148, here for the z167125 binding, with z175141 as the guard
		/// and label 18 for multi-answer results.
		/// </summary>
		public Flowable m75144(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=z175141(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,18,(Object)matchresult));
			return subresult;
		}

		/// <summary>
		/// Guard for z167125: m66744 applied to the bound value and to z166745 of the m72818
		/// constant.
		/// </summary>
		public Flowable z175141(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Binds the second argument of the fourth shape to z167125.
		/// </summary>
		public Flowable m75142(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}

		/// <summary>
		/// Filter for the first argument of the fourth shape, using guard m75136 and label 17.
		/// </summary>
		public Flowable z175139(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=m75136(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,17,(Object)matchresult));
			return subresult;
		}

		/// <summary>
		/// The m72818 guard again, this time applied to the value bound to m67124.
		/// </summary>
		public Flowable m75136(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Binds the first argument of the fourth shape to m67124.
		/// </summary>
		public Flowable z175137(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}

		/// <summary>
		/// Body for the third shape. The two leading calls are evaluated in order and each has
		/// forceAllSolutions invoked on it. Their values are discarded, and both run before the
		/// returned expression is built.
		/// </summary>
		public Flowable z175133(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			// Applies m66816 to a one-element list holding the value of z166817.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Applies m66818 to the result of z166795 on z166775, which holds the first element of
			// the inner m66778 term.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Returns z166819 applied to two arguments. The first is z166731 of m66732(z166733)
			// paired with z168873. The second is m66766 applied to a nested z166731 chain over
			// z166821(), m66822, z166823 and m75134, together with m66768 over the z166795 results
			// for m67124, z167125 and m67126.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168873).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m75134).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Head matcher for the third shape: functor m66754, with the argument list handed to
		/// z175131.
		/// </summary>
		public Flowable m75132(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)return z175131(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument of the third shape must match m75116, the m66778 sub-pattern, with no
		/// guard. Label 16 then continues in m75114 with the rest.
		/// </summary>
		public Flowable z175131(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return m75116(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,16,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the next argument to m67124, guards it through z175121, and continues with label
		/// 15 into z175117.
		/// </summary>
		public Flowable m75114(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return z175121(z175119(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,15,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the following argument to z167125, guards it through m75126, then continues with
		/// label 14 into m75122.
		/// </summary>
		public Flowable z175117(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return m75126(m75124(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,14,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument left, binds it to m67126 and guards it with z175127. This
		/// check fixes the shape's total at four arguments.
		/// </summary>
		public Flowable m75122(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)if (exp.cdr==Compound.nil)return m75130(m75128(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filter on the m67126 binding of the third shape, using label 13 for multi-answer guards.
		/// </summary>
		public Flowable m75130(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=z175127(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,13,(Object)matchresult));
			return subresult;
		}

		/// <summary>
		/// This guard uses z166745 of m67160, which is what separates this shape from the first
		/// one, whose last guard uses z167177.
		/// </summary>
		public Flowable z175127(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Binds the last argument of the third shape to m67126.
		/// </summary>
		public Flowable m75128(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126,exp));
			return cframe;
		}

		/// <summary>
		/// Filter on the z167125 binding of the third shape, using label 12.
		/// </summary>
		public Flowable m75126(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=z175123(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,12,(Object)matchresult));
			return subresult;
		}

		/// <summary>
		/// Guard on z167125 with the m72818 constant.
		/// </summary>
		public Flowable z175123(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m75124(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}

		/// <summary>
		/// Filter on the m67124 binding of the third shape, using label 11.
		/// </summary>
		public Flowable z175121(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=m75118(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,11,(Object)matchresult));
			return subresult;
		}

		/// <summary>
		/// Guard on m67124 with the m72818 constant.
		/// </summary>
		public Flowable m75118(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z175119(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}

		/// <summary>
		/// Sub-pattern for the leading term: functor m66778, with its arguments destructured by
		/// z175115.
		/// </summary>
		public Flowable m75116(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)return z175115(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly two elements, binding the first to z166775 and the second to z166751. A
		/// term with three elements fails with the empty stream instead of producing a partial
		/// frame.
		/// </summary>
		public Flowable z175115(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Head matcher for the second shape: functor z166783, with the arguments going to m75112.
		/// </summary>
		public Flowable z175113(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)return m75112(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// First argument of the second shape: binds it to m67124, guards it with z175099, then
		/// continues with label 10 into m75098.
		/// </summary>
		public Flowable m75112(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return m75102(m75100(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,10,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the next argument to z167125, guards it with z175107, and continues with label 9
		/// in z175103.
		/// </summary>
		public Flowable m75098(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return z175107(z175105(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,9,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one element must remain; it becomes m67126 and must pass the z167177 guard in
		/// z175111. Both the second and fourth shapes take three arguments. When the value fits
		/// both, the second branch wins because m75076 tries it first.
		/// </summary>
		public Flowable z175103(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)if (exp.cdr==Compound.nil)return z175111(z175109(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filter on m67126 for the second shape; label 8 handles multi-answer guards.
		/// </summary>
		public Flowable z175111(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=m75108(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,8,(Object)matchresult));
			return subresult;
		}

		/// <summary>
		/// Guard: m66744 applied to the m67126 value and to the result of calling z167177 with no
		/// arguments.
		/// </summary>
		public Flowable m75108(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z175109(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126,exp));
			return cframe;
		}

		/// <summary>
		/// Filter on z167125 for the second shape, using label 7.
		/// </summary>
		public Flowable z175107(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=m75104(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,7,(Object)matchresult));
			return subresult;
		}

		public Flowable m75104(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z175105(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}

		/// <summary>
		/// Filter on m67124 for the second shape, using label 6.
		/// </summary>
		public Flowable m75102(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=z175099(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,6,(Object)matchresult));
			return subresult;
		}

		public Flowable z175099(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m75100(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}

		/// <summary>
		/// Body for the first shape. It is built like z175133 but uses the z175097 constant in the
		/// nested chain. Both effect calls run, in the order shown, before the return expression is
		/// evaluated.
		/// </summary>
		public Flowable m75096(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The z166795 results for m67124, z167125 and m67126 reach m66768 here, so the three
			// trailing arguments of the matched term feed into the returned value.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168873).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z175097).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Head matcher for the first shape: functor m66754, with the argument list passed to
		/// m75094.
		/// </summary>
		public Flowable z175095(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)return m75094(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must be the m66778 term, matched by z175079 with no guard; label 5
		/// then moves on to z175077.
		/// </summary>
		public Flowable m75094(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return z175079(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,5,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the second argument to m67124, guards it via m75084, and continues with label 4
		/// into m75080.
		/// </summary>
		public Flowable z175077(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return m75084(m75082(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,4,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the third argument to z167125, guards it via z175089, and continues with label 3
		/// into z175085.
		/// </summary>
		public Flowable m75080(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return z175089(z175087(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,3,(Object)exp.cdr,(Object)env,(Object)globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one element may remain. It is bound to m67126 and guarded by z175093, which
		/// limits this shape to four arguments.
		/// </summary>
		public Flowable z175085(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp!=Compound.nil)if (exp.cdr==Compound.nil)return z175093(z175091(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filter on m67126 for the first shape; label 2 handles multi-answer guards.
		/// </summary>
		public Flowable z175093(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=m75090(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,2,(Object)matchresult));
			return subresult;
		}

		/// <summary>
		/// Guard: m66744 applied to the m67126 value and to z167177 called with no arguments.
		/// </summary>
		public Flowable m75090(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z175091(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126,exp));
			return cframe;
		}

		/// <summary>
		/// Filter on z167125 for the first shape, using label 1.
		/// </summary>
		public Flowable z175089(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=m75086(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,1,(Object)matchresult));
			return subresult;
		}

		public Flowable m75086(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable z175087(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}

		/// <summary>
		/// Filter on m67124 for the first shape, using label 0.
		/// </summary>
		public Flowable m75084(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
			Flowable subresult=null;
			subresult=z175081(env.adjoin((Frame)matchresult),globals);
			if (subresult==KStream.theEmptyStream)subresult=KStream.theEmptyStream;
			else
			if (subresult.isSingletonStream())
			{
				if (subresult!=Globals.FALSE)subresult=matchresult;
				else subresult=KStream.theEmptyStream;
			}
			else subresult=subresult.flatmap(new GenericInternalFunction((DelayedCallInterface)this,0,(Object)matchresult));
			return subresult;
		}

		public Flowable z175081(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m75082(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}

		/// <summary>
		/// Same m66778 sub-pattern check as m75116, used by the first shape.
		/// </summary>
		public Flowable z175079(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)return m75078(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-element destructuring as z175115, binding z166775 and z166751.
		/// </summary>
		public Flowable m75078(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
		{
			if (exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry point, invoked by the runtime for each GenericInternalFunction built
		/// above. label selects the step, state holds the values captured when that function was
		/// created, and arg is the element currently passing through the flatmap. If a label
		/// matches no case, matchresult stays null and null is returned.
		/// </summary>
		public override Flowable call(int label,Object[] state,Sexp arg)
		{
			Flowable matchresult=null;
			switch(label)
			{
				// Filter labels (0 to 2, 6 to 8, 11 to 13, 17 to 19). state[0] is the frame that
				// was guarded; it is returned when this answer is not FALSE, otherwise the empty
				// stream is returned.
				case 0:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 1:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 2:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				// Continuation labels (3 to 5, 9, 10, 14 to 16, 20, 21). arg is the frame from the
				// previous binding step, and state holds the remaining arguments, the environment
				// and globals, in that order. Label 3 handles the last argument of the first
				// shape.
				case 3:
					matchresult=z175085((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
				case 4:
					// Label 4 handles the third argument of the first shape.
					matchresult=m75080((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
				case 5:
					// Label 5 handles the second argument of the first shape, after the m66778
					// term has matched.
					matchresult=z175077((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
				case 6:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 7:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 8:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 9:
					// Label 9 handles the last argument of the second shape.
					matchresult=z175103((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
				case 10:
					// Label 10 handles the second argument of the second shape.
					matchresult=m75098((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
				case 11:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 12:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 13:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 14:
					// Label 14 handles the last argument of the third shape.
					matchresult=m75122((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
				case 15:
					// Label 15 handles the third argument of the third shape.
					matchresult=z175117((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
				case 16:
					// Label 16 handles the second argument of the third shape, after its m66778
					// term.
					matchresult=m75114((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
				case 17:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 18:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 19:
					if (arg!=Globals.FALSE)matchresult=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				case 20:
					// Label 20 handles the last argument of the fourth shape.
					matchresult=m75140((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
				case 21:
					// Label 21 handles the second argument of the fourth shape.
					matchresult=z175135((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
					break;
			}
			// Returns the kept frame for a filter label or the continued match stream for a step
			// label.
			return matchresult;
		}
	}
}
