/*
 * Implements a pattern-matching closure whose first clause accepts any argument. apply binds the
 * arguments to a pattern variable, z118657 tries m18658, which returns its frame untouched, and
 * then runs z118659. That body calls m18160 in turn on the values of m18660, z118661 and m18662,
 * forcing all solutions of each for their effects. It finally returns m18162 applied to the
 * transformed result of m18164 and the constant z118663.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MMTIME : ClosureAtom
	{
		/// <summary>
		/// Retains the defining environment, which apply extends with the argument binding.
		/// </summary>
		public com_ms_win32_MMTIME(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Binds args to the pattern variable within the captured environment. exp is ignored.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z118657(env, globals);
		}
		
		public Flowable z118657(Environment env, Globals globals)
		{
			// The head of the bound argument is taken, but neither clause examines it.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable stream = null;
			Frame base_frame = PairFrame.nil;
			// m18658 performs no test, so the second clause is tried only if the base frame is
			// itself the empty stream.
			if ((stream = m18658(expr, (Frame)base_frame, env, globals)) != KStream.theEmptyStream)
			{				
				env = env.adjoin((Frame)(object)stream.getHead());
				return z118659(env, globals);
			}
			else if ((stream = m18664(expr, (Frame)base_frame, env, globals)) != KStream.theEmptyStream)
			{				
				env = env.adjoin((Frame)(object)stream.getHead());
				
				return (Flowable)(Sexp)Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Same shape as m18658: it returns its frame unchanged and leads to an empty-list result.
		/// </summary>
		public Flowable m18664(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// The three m18160 calls run in source order, and each is forced to completion before the
		/// next starts, so their effects happen before the result is built. The final expression
		/// calls m18164 with no arguments and passes its value as a one-element list to z118163.
		/// That result is consed with z118663 to form the argument list for m18162.
		/// </summary>
		public Flowable z118659(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18660).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118661).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18662).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return (Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118663).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals));
		}
		
		/// <summary>
		/// Matches any term. The expression, environment and globals are ignored, and the base
		/// frame is returned as the clause's bindings.
		/// </summary>
		public Flowable m18658(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
