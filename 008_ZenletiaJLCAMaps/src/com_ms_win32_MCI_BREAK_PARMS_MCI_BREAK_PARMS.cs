/*
 * Implements a closure that accepts a subject only when it is a compound headed by functor z112789
 * with exactly one argument, and then evaluates a fixed call chain. apply stores the incoming
 * arguments under m12756. MatchAndEvaluate reads the subject back and builds a frame through
 * MatchFunctor and BindArguments. EvaluateBody then runs in the environment extended with that
 * frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_BREAK_PARMS_MCI_BREAK_PARMS : ClosureAtom
	{
		public com_ms_win32_MCI_BREAK_PARMS_MCI_BREAK_PARMS(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(Symbols.xxxx.m12756, args, env);
			return MatchAndEvaluate(matched, globals);
		}
		public Flowable MatchAndEvaluate(Environment env, Globals globals)
		{
			Sexp subject = env.lookupVariable(Symbols.xxxx.m12756).getHead();
			Flowable pattern;
			Frame head = PairFrame.nil;
			// Matching starts from an empty frame. On success, the frame at the stream's head is
			// adjoined so the body can see m12774.
			if ((pattern = MatchFunctor(subject, head, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)pattern.getHead());
				return EvaluateBody(env, globals);
			}
			else if ((pattern = MatchDefault(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)pattern.getHead());
				return Compound.nil;
			}
			// MatchDefault returns the frame it is given, so FALSE is reached only when that frame
			// equals the empty stream. In every other case a non-matching subject yields nil.
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Calls z112761 with a one-element list holding z115097's value and forces all of its
			// solutions before the result is built.
			env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.z115097).cross(Compound.consFunc, Compound.
				nil), null, globals).forceAllSolutions();
			// The result is built from the inside out: z112765() goes to m12764; that result and
			// constant m15098 go to z112763; that result and z112793() go to m12792; the outcome
			// goes to z112791.
			return env.lookupVariable(Symbols.xxxx.z112791).apply(env.lookupVariable(Symbols.xxxx.m12792).apply(env.lookupVariable(Symbols.xxxx.z112763).apply(
				env.lookupVariable(Symbols.xxxx.m12764).apply(env.lookupVariable(Symbols.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Symbols.xxxxx.m15098.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable(Symbols.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z112789)) != null)
			{
				return BindArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted. For (f x) the cdr is (x), so m12774 is bound to x.
			// Both (f) and (f x y) yield the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.m12774, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
