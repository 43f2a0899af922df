/*
 * Implements a runtime closure that matches its call arguments into the environment and checks the
 * head of the value bound to m12756. The check requires the functor z112777 and exactly two
 * arguments. When it holds, the result comes from a chain of calls over the first argument that
 * ends with the constant m16738. apply does the argument match, and m16734 tries m16736 first and
 * then a pass-through helper. m16736 and z116735 perform the structural check and produce the
 * bindings, and z116737 reads them from the adjoined frame. If neither helper yields a frame, the
 * answer is FALSE.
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
	public class com_ms_win32_MEMORY_BASIC_INFORMATION_AllocationProtect : ClosureAtom
	{
		public com_ms_win32_MEMORY_BASIC_INFORMATION_AllocationProtect(Environment env)
			: base(env)
		{
		}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{



			Environment _env = null;
			_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m16734(_env, globals);
		}


		public Flowable m16734(Environment env, Globals globals)
		{

			Sexp __0;
			Flowable sol = null;
			Frame emptyFrame = PairFrame.nil;
			__0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			// emptyFrame is the starting frame, so sol holds only what z116735 binds.
			if ((sol = m16736(__0, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) sol.getHead());
				return z116737(env, globals);
			}

			else
			{
				// z116739 returns the frame it receives unchanged, so this branch stands for any
				// head the structural pattern rejected.
				if ((sol = z116739(__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) sol.getHead());
					// This case returns the empty list without making any of z116737's calls.
					return Compound.nil;
				}

				else
				{
					return Globals.FALSE;
				}

			}


		}

		public Flowable z116739(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable z116737(Environment env, Globals globals)
		{


			// The z112761 call is forced to completion and its result thrown away, so its effects
			// take place before the returned expression is evaluated.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116717).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// The result is z112763 applied to a two-element list: first, z112779's result on the
			// one-element list holding the value bound to z112773, then the constant m16738.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16738).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}

		public Flowable m16736(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check against z112777 means no match and maps to the
			// empty stream. Otherwise only the argument list, the cdr, moves on to the arity
			// check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return z116735(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}


		public Flowable z116735(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The arity must be exactly two. Arguments (x y) bind z112773 to x and m12774 to y.
			// Any other length returns the empty stream and sends m16734 to its fallback.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				// The frame returned here carries both new bindings on top of cframe.
				return cframe;
			}

			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
