/*
 * Matches the first argument given to this closure and returns a result built from one of its
 * parts. apply binds the arguments to z118155 for m20114. m20116 accepts only a compound with
 * functor m18176 and exactly two arguments, which it binds as m18172 and z118173. On a match,
 * z120117 makes four forced calls to m18160 and returns m18162 applied to m18178 of the m18172
 * value, followed by the constant m20118. Otherwise z120119 matches anything and the result is
 * Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{

	public class com_ms_win32_NMLVCUSTOMDRAW_nmcd:ClosureAtom
	{

		public com_ms_win32_NMLVCUSTOMDRAW_nmcd(Environment env):base(env)
		{
		}

		/// <summary>
		/// The new environment from mmpat extends the closure's env with the binding for z118155.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localenv = null;
			localenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return  m20114(localenv, globals);
		}

		public Flowable  m20114(Environment env, Globals globals)
		{
			// Both clauses test this head of the z118155 value.
			Sexp tmpVar0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tmpVar1 = null;
			Frame tmpVar2 = PairFrame.nil;
			// A failed match is signalled only by the shared KStream.theEmptyStream instance.
			if ((tmpVar1 = m20116(tmpVar0, tmpVar2, env, globals)) != KStream.theEmptyStream)
			{
				// z120117 depends on this adjoined frame for m18172.
				env = env.adjoin((Frame)tmpVar1.getHead());
				return  z120117(env, globals);
			}
			 else 
			{
				// This fallback matches any input with an empty frame.
				if ((tmpVar1 = z120119(tmpVar0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)tmpVar1.getHead());
					return  Compound.nil;
				}
				 else 
				return  Globals.FALSE;
			}
		}

		public Flowable  z120119(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}

		public Flowable  z120117(Environment env, Globals globals)
		{
			// These four m18160 calls run in sequence and are forced fully for their effects.
			// Their returned streams are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120087).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// For the input (m18176 x y), this yields m18162 applied to (m18178(x) m20118). The
			// result differs from the sibling closure only in this constant.
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20118.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable  m20116(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor is not m18176, so no bindings are made.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return  z120115(((Compound)exp).cdr, cframe, env, globals);
			 else 
			return  KStream.theEmptyStream;
		}

		public Flowable  z120115(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length check comes before reading car twice, so both reads are in range.
			if (exp.Length() == 2)
			{
				// The first argument is bound to m18172 and the second to z118173.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return  cframe;
			}
			 else 
			return  KStream.theEmptyStream;
		}
	}
}
