/*
 * Answers one call shape by matching it against patterns in a fixed order. apply binds the
 * incoming arguments to m8, and MatchCases takes the head of that value as the subject.
 * MatchCallPattern needs a z131 form with one argument, which must be an m24 form with two
 * arguments. It binds those two to m20 and z121, and the result is the value of z11815. A bare m34
 * form with no arguments calls z135 with no arguments. MatchAny comes last and yields
 * Compound.nil.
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
	public class com_ms_fx_Region_getGeometry : ClosureAtom
	{
		/// <summary>
		/// The environment passes to ClosureAtom, and apply later hands it to MUtils.mmpat.
		/// </summary>
		public com_ms_fx_Region_getGeometry(Environment env) : base(env)
		{
			
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment combinedEnv = null;
			// The value bound to m8 is read back in MatchCases, so the two symbols must stay the
			// same.
			combinedEnv = MUtils.mmpat(Symbols.xxxx.m8, args, env);
			return MatchCases(combinedEnv, globals);
		}
		public Flowable MatchCases(Environment env, Globals globals)
		{
			// Only the head of the m8 value is matched, so any arguments after the first are not
			// looked at here.
			Sexp subject = env.lookupVariable(Symbols.xxxx.m8).getHead();
			Flowable matchResult = null;
			Frame combinedFrame = PairFrame.nil;
			// The order matters: the nested z131 shape is tried before the bare m34 shape, and
			// MatchAny comes last. Each matcher starts from the empty PairFrame.nil.
			if ((matchResult = MatchCallPattern(subject, combinedFrame, env, globals)) != KStream.theEmptyStream) {
				// The head of the match result is cast to Frame, and its bindings are layered over
				// env so that the lookup below can see them.
				env = env.adjoin((Frame)matchResult.getHead());
				return env.lookupVariable(Symbols.xxxx.z11815);
			} else if ((matchResult = MatchNoArgsPattern(subject, combinedFrame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matchResult.getHead());
				return env.lookupVariable(Symbols.xxxx.z135).apply(Compound.nil, null, globals);
			} else if ((matchResult = MatchAny(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matchResult.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Adds no bindings and hands back the frame it receives.
			return cframe;
		}
		public Flowable MatchNoArgsPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless the functor is m34, and the cdr of the
			// result is its argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.m34)) != null) {
				return MatchEmptyArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only when that argument list is exactly empty.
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
			// Accepts exactly one argument: the list must be non-empty and its cdr must be nil.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchInnerPattern(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.xxxx.m24)) != null) {
				return BindInnerArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Both bindings are made in argument order only when there are exactly two arguments.
			// For m24(a, b), m20 is bound to a and z121 to b.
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
