/*
 * Rewrites an argument expression by matching it against term shapes in order and building a
 * result from the bindings. apply binds the incoming arguments into an environment, and Translate
 * reads the expression from it. Translate then tries the first pattern, the second pattern and a
 * fallback in that order. The first match adjoins its frame to the environment, so closures looked
 * up there can build the result. The first pattern runs through a stream: the receiver match's
 * frames are passed on by flatmap, and call with label 0 resumes matching the remaining arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_IDirectDrawSurface_updateOverlayDisplay : ClosureAtom
	{
		/// <summary>
		/// Passes env to ClosureAtom; apply reads it back as the env field when matching arguments.
		/// </summary>
		public com_ms_directX_IDirectDrawSurface_updateOverlayDisplay(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// MUtils.mmpat matches the raw argument list against the pattern named by xxxx.m60892,
			// giving the environment that Translate looks that variable up in.
			newEnv = MUtils.mmpat(xxxx.m60892, args, env);
			return Translate(newEnv, globals);
		}

		public Flowable Translate(Environment env, Globals globals)
		{
			// The head of the bound value is the single expression that all three patterns test.
			Sexp exp = env.lookupVariable(xxxx.m60892).getHead();
			Flowable cframe = null;
			Frame emptyFrame = (Frame)PairFrame.nil;
			// Each matcher returns a frame on success or KStream.theEmptyStream on failure, so the
			// checks fall through in order.
			if ((cframe = MatchFirstPattern(exp, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the stream is used; adjoining it makes the pattern
				// variables visible to lookupVariable.
				env = env.adjoin((Frame)cframe.getHead());
				// Argument lists are built with cross and Compound.consFunc ending in
				// Compound.nil, so x.cross(Compound.consFunc, Compound.nil) is the one-element
				// list (x) passed to each looked-up closure.
				return env.lookupVariable(xxxx.m60914).apply(env.lookupVariable(xxxx.z160915).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.z137319).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z160917).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((cframe = MatchSecondPattern(exp, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframe.getHead());
				// This result list starts with Globals.FALSE, and it runs the term built from
				// xxxx.m60946 against the bound z160957 value through MUtils.theexecuting.
				return env.lookupVariable(xxxx.z160921).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(xxxx.m60922).apply(env.lookupVariable(xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.z137319).cross(Compound.consFunc, env.lookupVariable(xxxx.m60924).apply(env.lookupVariable(xxxx.z160943).apply(env.lookupVariable(xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp)xxxx.m60946, Compound.nil), env.lookupVariable(xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z160913).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(((Sexp)xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((cframe = MatchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframe.getHead());
				// Any expression that matches neither pattern translates to Compound.nil.
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Adds no bindings and accepts every expression by returning the frame it was given.
			return cframe;
		}

		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp carries the given functor; the cdr
			// of what it returns is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m60920)) != null)
				return MatchSecondPatternArguments((Compound)((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: (f a) binds a under z160957, while (f) and (f a b)
			// fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z160957, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z160911)) != null)
				return MatchFirstPatternArguments((Compound)((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument must be a receiver term. flatmap feeds each frame it yields to
			// call with label 0, and the state array carries the remaining arguments, env and
			// globals.
			if (exp != Compound.nil)
				return MatchReceiverPattern((Sexp)exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { (Compound)exp.cdr, (Environment)env, (Globals)globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFirstPatternRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Applies the same single-argument rule as the second pattern and binds the same
			// variable.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z160957, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchReceiverPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m60908)) != null)
				return MatchReceiverArguments((Compound)((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchReceiverArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The receiver must have exactly two arguments, which are bound in order to m60904 and
			// z160905.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m60904, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160905, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry used by GenericInternalFunction; for label 0, arg is a frame from the
		/// receiver match, and other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					result = MatchFirstPatternRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
	}
}
