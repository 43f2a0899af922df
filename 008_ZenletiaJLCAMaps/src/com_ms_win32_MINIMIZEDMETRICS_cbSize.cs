/*
 * Rewrites a subject whose functor is z112777 and which has exactly two arguments. apply turns
 * args into an environment with MUtils.mmpat, and evalBody takes the head of m12756 from it as the
 * subject. matchFirstPattern checks the functor through WfeHelper, and bindArguments builds a
 * frame binding z112773 and m12774. evalBody adjoins that frame before applyFirstRule reads
 * z112773. Any other subject falls to matchDefault, which returns the frame it is given; a default
 * match yields Compound.nil, and beyond that the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MINIMIZEDMETRICS_cbSize : ClosureAtom
	{
		public com_ms_win32_MINIMIZEDMETRICS_cbSize(Environment env)
			: base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment frame = null;
			frame = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return evalBody(frame, globals);
		}

		public Flowable evalBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if ((flowable = matchFirstPattern(subject, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head frame of a successful match is adjoined, so at most one solution
				// of the match stream is used.
				env = env.adjoin((Frame) flowable.getHead());
				return applyFirstRule(env, globals);
			}
			if ((flowable = matchDefault(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		public Flowable applyFirstRule(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117699).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The output is z112763 applied to two elements: the result of z112779 on the value
			// bound to z112773, followed by the literal xxxxx.m1960, taken from the constants
			// class.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m1960).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor does not match. On success,
			// the returned expression is cast to Compound, and its cdr (the arguments after the
			// functor) is passed on for binding.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			{
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For example, with arguments (a b), z112773 is bound to a and m12774 to b. With one
			// or three arguments, the empty stream is returned and evalBody goes on to try the
			// default.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
