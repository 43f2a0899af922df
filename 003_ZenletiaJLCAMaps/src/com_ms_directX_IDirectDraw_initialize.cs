/*
 * Produces a result from one argument by matching the argument's shape and then calling functions
 * looked up in the environment on the matched pieces. apply binds the call's arguments to the
 * symbol m55636 with MUtils.mmpat, and z160459 takes the head of that binding and tries three
 * cases in order. Each matcher returns a Frame of bindings or KStream.theEmptyStream. The first
 * case is nested: m60464 checks the outer functor, m60462 checks the inner two-element form, and
 * call with label 0 finishes the trailing argument through flatmap. A matched frame is adjoined to
 * the environment so the result code can look the bound pieces up by symbol.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Each instance keeps the Environment given to its constructor as this.env, and apply matches
	/// arguments against that environment, not the caller's.
	/// </summary>
	public class com_ms_directX_IDirectDraw_initialize : ClosureAtom
	{
		public com_ms_directX_IDirectDraw_initialize(Environment env):base(env) {}
		
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			
			Environment mainenv;
			// MUtils.mmpat binds the argument list to m55636 and returns the extended environment;
			// z160459 reads that same symbol back, so the two uses must stay in step.
			mainenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636,
			                       args,
			                       this.env);
			return z160459(mainenv, globals);
		}
		
		public Flowable z160459(Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			
			Sexp temp_head1;
			Flowable temp_tail1;
			// Every matcher starts from an empty frame, so bindings from a failed case cannot
			// carry into a later one.
			Frame dummyFrame = PairFrame.nil;
			// Only the first element of the bound value is inspected.
			temp_head1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
			Flowable s1;
			// Cases are tried in order and the first that does not return theEmptyStream wins.
			// Example: (z155657 (z155653 A B) C) binds z155649 to A, m55650 to B and m55654 to C.
			if ((s1 = m60464(temp_head1, dummyFrame,
			                 env, globals)) != KStream.theEmptyStream) {
				// The first matching frame is added to the environment, so the lookups of z155649
				// and m55654 below resolve to A and C.
				env = env.adjoin((Frame)s1.getHead());
				// The result is z155659 applied to two arguments: m55660 of (z155661 of A,
				// m25988), and m55662 of (z156447 of (z155661 of C)). Each cross with
				// Compound.consFunc puts a value in front of the argument list that follows it.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660)
					       .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661)
					              .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649)
					                     .cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m25988.cross(Compound.consFunc, Compound.nil)), null,  globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662)
					                     .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156447)
					                            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661)
					                                   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654)
					                                          .cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals).cross(Compound.consFunc, Compound.nil)), null,  globals);
			} else if ((s1 = m60466(temp_head1, dummyFrame,
			                        env, globals)) != KStream.theEmptyStream) {
				// Matches (z155665 C), binding only m55654 to C.
				env = env.adjoin((Frame)s1.getHead());
				// Builds m55666 with five arguments: FALSE, z155667 of (m55668 with no arguments),
				// m25988, z155669 of one m55670 call, and m55640 of m7352. That m55670 call gets
				// m56272 with no arguments, m55672 of MUtils.theexecuting on a one-element list of
				// z155673 and C, and m55640 of z113101.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666)
					.apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667)
					                           .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668)
					                                  .apply(Compound.nil, null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals)
					                           .cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m25988
					                                  .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669)
					                                         .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670)
					                                                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272)
					                                                       .apply(Compound.nil, null,  globals)
					                                                       .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672)
					                                                              .apply(MUtils
					                                                                     .theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673, Compound.nil),
					                                                                                   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654)).cross(Compound.consFunc, Compound.nil),
					                                                                     null,  globals)
					                                                              .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640)
					                                                                     .apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z113101.cross(Compound.consFunc, Compound.nil),
					                                                                            null,  globals).cross(Compound.consFunc, Compound.nil))),
					                                                       null,  globals).cross(Compound.consFunc, Compound.nil), null,  globals)
					                                         .cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640)
					                                                .apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil),
					                                                       null,  globals).cross(Compound.consFunc, Compound.nil))))), null,  globals);
			} else if ((s1 = z160467(temp_head1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// z160467 returns its frame without examining the expression; the adjoined frame
				// is empty and the result is Compound.nil.
				env = env.adjoin((Frame)s1.getHead());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all matcher: ignores expr and env and hands back cframe unchanged.
		/// </summary>
		public Flowable z160467(Sexp expr, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Flowable m60466(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from WfeHelper.wfeFunctorCheckExpression is treated as no match;
			// otherwise the expression is a Compound whose cdr is its argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665)) != null)
				return z160465(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z160465(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Accepts exactly one argument, a non-empty list whose tail is nil; zero arguments or
			// two or more give theEmptyStream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654, (Flowable) exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matcher for the first case: checks functor z155657 and passes the argument list to
		/// z160463.
		/// </summary>
		public Flowable m60464(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657)) != null)
				return z160463(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z160463(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list fails at once, so m60462 never receives nil.
			if (exp != Compound.nil) {
				Flowable s1;
				// flatmap passes each frame from the inner match to call with label 0; the state
				// array holds the remaining arguments, env and globals in exactly the order call
				// casts them.
				return (s1 = m60462(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			} else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for the first case: requires exactly one argument after the inner form and
		/// binds it to m55654 in the frame built by z160461.
		/// </summary>
		public Flowable m60460(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654, (Flowable) exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks that the first argument has functor z155653 before z160461 binds its two parts.
		/// </summary>
		public Flowable m60462(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653)) != null)
				return z160461(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z160461(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Exactly two arguments: the first is bound to z155649, the second to m55650. Example:
			// (z155653 A B) yields both bindings, while (z155653 A) fails.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes a suspended matching step for flatmap: label selects the step, state carries its
		/// saved inputs and arg is the frame produced so far. Unknown labels return null, so every
		/// label passed to GenericInternalFunction needs a case here.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			
			Flowable tmp;
			
			switch (label)
			{
				case 0:
					// state[0] is the rest of the argument list after the inner form, as saved by
					// z160463.
					tmp = m60460((Compound) state[0], (Frame) arg, (Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				default:
					tmp = null;
					break;
			}
			return tmp;
		}
	}
}
