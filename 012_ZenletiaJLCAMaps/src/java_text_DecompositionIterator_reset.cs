/*
 * Dispatches on the shape of the first value bound to z146341 and runs a different closure for
 * each shape. apply binds the arguments, and Evaluate tries three pattern matchers in a fixed
 * order. MatchFirstCase accepts a z146367 term whose only argument is an m46364 pair. It binds the
 * pair's two parts, then calls the closure bound to z146353. MatchSecondCase accepts a bare m46370
 * term and calls the closure bound to z146371. MatchDefault accepts anything else and yields
 * Compound.nil.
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

	public class java_text_DecompositionIterator_reset : ClosureAtom, DelayedCallInterface
	{
		public java_text_DecompositionIterator_reset(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// env1 is built from the call's args and the symbol z146341, and Evaluate reads that
			// symbol back from env1 to pick a case.
			Environment env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);

			return this.Evaluate(env1, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the value bound to z146341 is inspected; any further elements of
			// that value are ignored.
			Sexp exp_1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();

			Flowable result = null;

			// Each matcher starts from this empty frame and returns either a frame of new bindings
			// or KStream.theEmptyStream to signal no match.
			Frame cframe_1 = PairFrame.nil;

			// The order matters: the first case is tested before the second, and the default is
			// tested last so that it only handles terms neither specific case accepts.
			if ((result = this.MatchFirstCase(exp_1, cframe_1, env, globals)) != KStream.theEmptyStream)
			{
			  	// Adjoining the matched frame makes m46360 and z146361 visible in the environment
			  	// where z146353 is looked up.
			  	env = env.adjoin((Frame)result.getHead());
				// The closure is applied to an empty argument list, so it gets its inputs only
				// through the environment.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Compound.nil,default(Flowable),globals);
			}
			else if ((result = this.MatchSecondCase(exp_1, cframe_1, env, globals)) != KStream.theEmptyStream)
			{
			  	// The second case binds nothing, so this adjoins a frame that adds no names.
			  	env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Compound.nil,default(Flowable),globals);
			}
			else if ((result = this.MatchDefault(exp_1, cframe_1, env, globals)) != KStream.theEmptyStream)
			{
			  	env = env.adjoin((Frame)result.getHead());
				// The default branch runs no closure and returns the empty compound.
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

		public Flowable MatchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check returns non-null only when exp has the m46370 functor, and its cdr is then
			// the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
			{
				return this.MatchSecondArgs((Compound)exp .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an m46370 term with no arguments matches; a single argument already makes it
			// fail.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null)
			{
				return this.MatchFirstArgs((Compound)exp .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument list must hold exactly one element: one that is not nil and whose tail
			// is nil.
			if (exp != Compound.nil && exp .cdr == Compound.nil)
				return this.MatchInnerPair((Sexp)exp .car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchInnerPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// That single argument must itself be an m46364 term for the first case to succeed.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
			{
				return this.MatchPairArgs((Compound)exp .cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For an m46364 term with arguments (a b), m46360 is bound to a and z146361 to b; one
			// or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, (Flowable)exp .car));
				exp = (Compound)exp .cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, (Flowable)exp .car));
				exp = (Compound)exp .cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
