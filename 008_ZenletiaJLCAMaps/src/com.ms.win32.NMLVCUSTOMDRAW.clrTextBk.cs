/*
 * Matches the first argument given to this closure against one pattern and, on success, runs a
 * fixed chain of runtime functions. apply binds the arguments to z118155 and calls m20104. m20104
 * tries m20106 first, which succeeds only for a compound with functor m18176 and exactly two
 * arguments, binding them to m18172 and z118173. On a match, z120107 makes four side-effect calls
 * to m18160 and then builds the result from the bound m18172 value and the constant m20108. Any
 * other input reaches the catch-all z120109 and yields Compound.nil.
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

	public class com_ms_win32_NMLVCUSTOMDRAW_clrTextBk:ClosureAtom
	{

		public com_ms_win32_NMLVCUSTOMDRAW_clrTextBk(Environment env):base(env)
		{
		}

		/// <summary>
		/// MUtils.mmpat matches args to z118155 in a new environment built on the closure's
		/// captured env, and that environment is the one m20104 reads from.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localenv = null;
			localenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return  m20104(localenv, globals);
		}

		public Flowable  m20104(Environment env, Globals globals)
		{
			// The head of the value bound to z118155 is the expression tested by both clauses
			// below.
			Sexp tmpVar0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tmpVar1 = null;
			Frame tmpVar2 = PairFrame.nil;
			// m20106 returns either a Frame of bindings or KStream.theEmptyStream, and the check
			// compares against that exact instance.
			if ((tmpVar1 = m20106(tmpVar0, tmpVar2, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the match frame is what lets z120107 look up m18172.
				env = env.adjoin((Frame)tmpVar1.getHead());
				return  z120107(env, globals);
			}
			 else 
			{
				// This catch-all clause accepts any expression and adds no bindings.
				if ((tmpVar1 = z120109(tmpVar0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)tmpVar1.getHead());
					return  Compound.nil;
				}
				 else 
				return  Globals.FALSE;
			}
		}

		public Flowable  z120109(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}

		public Flowable  z120107(Environment env, Globals globals)
		{
			// Each call wraps one looked-up value in a one-element list for m18160 and forces all
			// its solutions. The results are discarded, so only their effects and their order
			// matter.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120087).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// For the input (m18176 a b), this returns m18162 applied to the list (m18178(a)
			// m20108). The b bound to z118173 is not used here.
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20108.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable  m20106(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless the functor is m18176. When it is not
			// null, the cdr of its result holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return  z120105(((Compound)exp).cdr, cframe, env, globals);
			 else 
			return  KStream.theEmptyStream;
		}

		public Flowable  z120105(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only exactly two arguments match. With one or three arguments, the caller falls
			// through to the catch-all clause.
			if (exp.Length() == 2)
			{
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
