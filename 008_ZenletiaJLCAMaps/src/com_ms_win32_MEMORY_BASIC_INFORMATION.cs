/*
 * Implements a callable runtime closure. It binds its call arguments, looks at the head of the
 * value bound to m12756, and then either evaluates a fixed chain of calls or returns a plain
 * result. apply matches the arguments, and m16714 picks the case through two frame-returning
 * helpers. m16716 makes its calls through functions looked up in the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using ThreadInterrupted = System.Threading.ThreadInterruptedException;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MEMORY_BASIC_INFORMATION : ClosureAtom
	{
		public com_ms_win32_MEMORY_BASIC_INFORMATION(Environment env)
			: base(env)
		{
		}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{



			Environment _env = null;
			// mmpat matches the incoming argument list against m12756 and yields the environment
			// that m16714 then reads that binding from.
			_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m16714(_env, globals);
		}


		public Flowable m16714(Environment env, Globals globals)
		{

			Sexp __0;
			Flowable sol = null;
			Frame emptyFrame = PairFrame.nil;
			__0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			// z116715 hands back the frame it is given, so with PairFrame.nil this test passes
			// unless that frame is the empty stream itself; the fallback below runs only
			// otherwise.
			if ((sol = z116715(__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the returned stream is the matched frame; adjoining it makes its
				// bindings visible to m16716.
				env = env.adjoin((Frame) sol.getHead());
				return m16716(env, globals);
			}

			else
			{
				if ((sol = z116719(__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) sol.getHead());
					// A fallback match answers with the empty list; FALSE is kept for the case
					// where neither helper yields a frame.
					return Compound.nil;
				}

				else
				{
					return Globals.FALSE;
				}

			}


		}

		public Flowable z116719(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable m16716(Environment env, Globals globals)
		{


			// The call through z112761, on the one-element list built from z116717's value, is
			// forced to completion and its result dropped. It therefore runs only for its effects,
			// and it finishes before the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116717).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// The result is z112763 applied to a two-element list: first, m12764's result on the
			// list holding z112765's zero-argument result, then the constant m16718. Each cross
			// with consFunc puts an element in front of the tail it is given.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16718).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}


		public Flowable z116715(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	}
}
