/*
 * Implements a runtime closure that binds its call arguments and tests the head of the value bound
 * to m12756. The test passes when that head passes the functor check against z112777 and has
 * exactly two arguments; on a match, a chain of calls is evaluated over the first argument. apply
 * matches the arguments, and m16724 tries the pattern helpers in order. m16726 and z116725 do the
 * functor and arity checks and build the frame, and z116727 makes its calls using the bindings
 * that frame adds. A head that does not match falls through to a pass-through helper whose success
 * yields the empty list. FALSE comes back only when that helper fails too.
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
	public class com_ms_win32_MEMORY_BASIC_INFORMATION_AllocationBase : ClosureAtom
	{
		public com_ms_win32_MEMORY_BASIC_INFORMATION_AllocationBase(Environment env)
			: base(env)
		{
		}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{



			Environment _env = null;
			_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m16724(_env, globals);
		}


		public Flowable m16724(Environment env, Globals globals)
		{

			Sexp __0;
			Flowable sol = null;
			Frame emptyFrame = PairFrame.nil;
			__0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			// Matching starts from the empty frame, so the only bindings in sol are the ones
			// z116725 adds.
			if ((sol = m16726(__0, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame is what lets z116727 look up z112773.
				env = env.adjoin((Frame) sol.getHead());
				return z116727(env, globals);
			}

			else
			{
				if ((sol = z116729(__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) sol.getHead());
					return Compound.nil;
				}

				else
				{
					return Globals.FALSE;
				}

			}


		}

		public Flowable z116729(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable z116727(Environment env, Globals globals)
		{


			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116717).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// z116725 bound z112773 to the first argument of the matched expression. The result is
			// z112763 applied to two items: z112779's result on that argument, then the constant
			// m16728. The z112761 call before it is forced to completion only for its effects.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16728).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}

		public Flowable m16726(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the check against z112777 fails, and
			// that becomes the empty stream, meaning no match. On success, the compound's cdr, its
			// argument list, is what gets matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return z116725(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}


		public Flowable z116725(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The arity must be exactly two. For arguments (a b), the frame gains z112773 bound to
			// a and m12774 bound to b. For (a) or (a b c), the result is the empty stream, and
			// m16724 moves on to its fallback.
			if (exp.Length() == 2)
			{
				// addBinding's result is reassigned at each step, and that extended frame is what
				// the match returns.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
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
