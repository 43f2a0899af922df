/*
 * Answers one call shape by matching it against patterns in a fixed order, much like a sibling
 * class. apply binds the arguments to m8, and MatchCases tries the patterns on the head of that
 * value. A z131 form whose one argument is a two-argument m24 form binds m20 and z121. It then
 * computes nested calls on m20. A bare m34 form calls z135 with no arguments, and anything else
 * yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
	using Symbols = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq;
	public class com_ms_fx_Region_hashCode : ClosureAtom
	{
		public com_ms_fx_Region_hashCode(Environment env) : base(env)
		{
			
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment combinedEnv = null;
			// MUtils.mmpat binds the argument list to m8 in a new environment. MatchCases reads it
			// back under the same symbol.
			combinedEnv = MUtils.mmpat(Symbols.xxxx.m8, args, env);
			return MatchCases(combinedEnv, globals);
		}
		public Flowable MatchCases(Environment env, Globals globals)
		{
			// Only the head of the m8 value is matched.
			Sexp subject = env.lookupVariable(Symbols.xxxx.m8).getHead();
			Flowable matchResult = null;
			Frame combinedFrame = PairFrame.nil;
			// The nested z131 pattern is tried first, so a subject matching it never reaches the
			// no-argument case.
			if ((matchResult = MatchCallPattern(subject, combinedFrame, env, globals)) != KStream.theEmptyStream) {
				// The head of the match result is cast to Frame, so m20 and z121 can be looked up
				// from env.
				env = env.adjoin((Frame)matchResult.getHead());
				// The argument lists are built with cross and Compound.consFunc, ending in
				// Compound.nil. Traced: z11873 is called with (m20). z11869 is called with that
				// result and the constant m4546, which is taken from Symbols.xxxxx rather than
				// looked up. m1872 is called with no arguments. m1868 is called with the z11869
				// result and the m1872 result. Only m20 is read from the bindings.
				return env.lookupVariable(Symbols.xxxx.m1868).apply(env.lookupVariable(Symbols.xxxx.z11869).apply(env.lookupVariable(Symbols.xxxx.z11873).apply(env.lookupVariable(Symbols.xxxx.m20).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Symbols.xxxxx.m4546).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.m1872).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			} else if ((matchResult = MatchNoArgsPattern(subject, combinedFrame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matchResult.getHead());
				// This is the bare m34 form with no arguments, and its result is whatever z135
				// returns.
				return env.lookupVariable(Symbols.xxxx.z135).apply(Compound.nil, null, globals);
			} else if ((matchResult = MatchAny(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matchResult.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Makes no check on expr and returns the frame unchanged, so it acts as the final
			// catch-all.
			return cframe;
		}
		public Flowable MatchNoArgsPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means the functor is not m34.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.m34)) != null) {
				return MatchEmptyArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any argument after m34 makes this fail.
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.z131)) != null) {
				return MatchSingleArg(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required, and that argument is matched against m24.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchInnerPattern(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.m24)) != null) {
				// The cdr after the m24 functor is the argument list that BindInnerArgs checks.
				return BindInnerArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any count other than two fails. For m24(a, b), m20 is bound to a and z121 to b, in
			// that order.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
