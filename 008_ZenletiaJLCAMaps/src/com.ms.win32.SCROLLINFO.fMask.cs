/*
 * Rewrites the argument bound to xxxx.m8 when it is a two-operand form under the xxxx.m30 functor.
 * apply binds args to m8, and Evaluate then tries MatchFieldAccess, which passes the operands to
 * BindFieldAccess. A resulting frame is adjoined to the environment, and Translate builds the
 * output from it. Otherwise the MatchAny branch yields Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_SCROLLINFO_fMask : ClosureAtom
	{
		public com_ms_win32_SCROLLINFO_fMask(Environment env)
			: base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return Evaluate(matchEnv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp @object = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable stream = null;
			Frame cframe = PairFrame.nil;
			// Any result other than theEmptyStream counts as a match; its head is cast to Frame
			// and adjoined so Translate can look up m26.
			if ((stream = MatchFieldAccess(@object, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)stream.getHead());
				return Translate(env, globals);
			}
			else if ((stream = MatchAny(@object, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached only after the field-access match fails; MatchAny hands back the frame
				// it received, here PairFrame.nil.
				env = env.adjoin((Frame)stream.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Translate(Environment env, Globals globals)
		{
			// Applies z113 to the one-element list of z14319 and forces every solution before the
			// result is built; the value it returns is not kept.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14319).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// With m26 bound to E, this returns m16 applied to the list (m32(E) z13807), where
			// z13807 is the xxxxx constant.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13807.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A non-null check result is cast to Compound; its cdr holds the operands that follow
			// the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return BindFieldAccess(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are accepted: for (A B), m26 binds A and z127 binds B; any
			// other count returns theEmptyStream and sends Evaluate to MatchAny.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
