/*
 * Binds its arguments under z146341 and then runs the closure bound to z146353. Evaluate follows
 * the same first-case, default, FALSE chain as the other maps. Here, though, MatchFirstCase
 * accepts any expression and binds no names. The value's shape therefore never selects a different
 * closure, and z146353 receives an environment extended only by an empty frame.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

	public class java_text_DigitList : ClosureAtom, DelayedCallInterface
	{
		public java_text_DigitList(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// The arguments are bound under z146341 in env1, and Evaluate reads that symbol back
			// to obtain the expression it matches.
			Environment env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);

			return this.Evaluate(env1, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp exp_1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();

			Flowable result = null;

			// The matchers add nothing to this starting frame, so the frame adjoined below holds
			// no bindings.
			Frame cframe_1 = PairFrame.nil;

			// MatchFirstCase returns the incoming frame unchanged, so this test depends only on
			// that frame and not on exp_1.
			if ((result = this.MatchFirstCase(exp_1, cframe_1, env, globals)) != KStream.theEmptyStream)
			{
			  	env = env.adjoin((Frame)result.getHead());
				// The closure is applied with an empty argument list and must read what it needs
				// from env.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Compound.nil,default(Flowable),globals);
			}
			else if ((result = this.MatchDefault(exp_1, cframe_1, env, globals)) != KStream.theEmptyStream)
			{
			  	env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Accepts every expression without inspecting it; the parameter is named expr but is never
		/// read.
		/// </summary>
		public Flowable MatchFirstCase(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
