/*
 * Matches the head of the value bound to z146341 against two term shapes and runs the closure tied
 * to the shape that fits. The first shape is a z146367 term with an m46364 pair followed by
 * exactly one more argument. The pair is matched directly, and the rest is matched later through
 * flatmap and the call dispatcher using label 0. Its bindings m46360, z146361 and z146555 are
 * adjoined before z146353 runs. The second shape is an m46370 term with one argument bound to
 * z146555, which leads to z146371. Any other shape falls to a default that returns Compound.nil.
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
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

	public class java_text_DigitList_append : ClosureAtom, DelayedCallInterface
	{
		public java_text_DigitList_append(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);

			return this.Evaluate(env1, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the value bound to z146341 is matched; later elements are not
			// examined.
			Sexp exp_1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();

			Flowable result = null;

			Frame cframe_1 = PairFrame.nil;

			// The cases are tried in a fixed order, and the default comes last so that it only
			// catches terms neither specific case accepts.
			if ((result = this.MatchFirstCase(exp_1, cframe_1, env, globals)) != KStream.theEmptyStream)
			{
			  	// The adjoined frame carries the pair's two parts and the trailing argument, so
			  	// z146353 is looked up where all three names are bound.
			  	env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146353).apply(Compound.nil,default(Flowable),globals);
			}
			else if ((result = this.MatchSecondCase(exp_1, cframe_1, env, globals)) != KStream.theEmptyStream)
			{
			  	// Here the frame binds only z146555, taken from the m46370 term's single argument.
			  	env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply(Compound.nil,default(Flowable),globals);
			}
			else if ((result = this.MatchDefault(exp_1, cframe_1, env, globals)) != KStream.theEmptyStream)
			{
			  	env = env.adjoin((Frame)result.getHead());
				// The default runs no closure and returns the empty compound.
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
			// The m46370 term must have exactly one argument; zero or two arguments give the empty
			// stream.
			if (exp != Compound.nil && exp .cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555, (Flowable)exp .car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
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
			// The first argument is matched as a pair, and flatmap then feeds each resulting frame
			// to call with label 0. The saved state array carries the remaining arguments, env and
			// globals, so MatchRestArgs can continue from that frame. For example, (z146367
			// (m46364 a b) c) binds m46360=a, z146361=b and z146555=c.
			if (exp != Compound.nil)
				return ((Flowable)this.MatchInnerPair((Sexp)exp .car, cframe, env, globals)).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, (int)0, new object[] { exp .cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchRestArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must follow the pair; a bare (z146367 (m46364 a b)) leaves a
			// nil rest and fails here.
			if (exp != Compound.nil && exp .cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555, (Flowable)exp .car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchInnerPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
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
			// An m46364 term with arguments (a b) binds m46360 to a and z146361 to b; any other
			// count yields the empty stream.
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

		/// <summary>
		/// Resumes matching that flatmap deferred, with the label chosen in MatchFirstArgs. Only
		/// label 0 is handled; any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;


			switch(label)
			{
				case 0:
				// arg is the frame produced by MatchInnerPair, and state holds the rest list, env
				// and globals in the order MatchFirstArgs stored them.
				ret = (Flowable)this.MatchRestArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return  ret;
		}
	}
}
