/*
 * Implements a closure that matches a compound headed by functor z112777 with exactly two
 * arguments and binds the first to z112773 and the second to m12774. It then passes the first
 * argument through z112779 and z112763 together with constant z114781. apply stores the arguments
 * under m12756, and MatchAndEvaluate extracts the subject and builds the frame. EvaluateBody runs
 * in the environment extended with that frame.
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
	public class com_ms_win32_MCI_BREAK_PARMS_dwCallback : ClosureAtom
	{
		public com_ms_win32_MCI_BREAK_PARMS_dwCallback(Environment env) : base(env)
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
			// The frame returned by BindArguments is adjoined only on a match, so z112773 and
			// m12774 are visible only inside EvaluateBody.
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
			// FALSE is returned only if the frame passed to MatchDefault equals the empty stream;
			// otherwise a mismatch yields nil.
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Forces every solution of z112761 applied to (z115097's value); the result is
			// discarded.
			env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.z115097).cross(Compound.consFunc, Compound.
				nil), null, globals).forceAllSolutions();
			// Applies z112779 to (z112773's value), then applies z112763 to the two-element list
			// of that result and constant z114781.
			return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.z112779).apply(env.lookupVariable(Symbols.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Symbols.xxxxx.z114781.cross(Compound.consFunc, Compound
				.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z112777)) != null)
			{
				return BindArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b) the cdr (a b) has length 2, so z112773 is bound to a and m12774 to b.
			// Any other count gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
