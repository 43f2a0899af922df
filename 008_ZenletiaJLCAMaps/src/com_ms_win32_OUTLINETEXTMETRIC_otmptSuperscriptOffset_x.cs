/*
 * Matches its arguments against pattern m8, then inspects the head of what m8 was bound to. If
 * that head has functor m30 and exactly two arguments, they are bound to m26 and z127 and z1863
 * computes the result. Otherwise the catch-all rule z1865 gives Compound.nil, and Globals.FALSE is
 * returned only if that rule also yields the empty stream. Helpers signal failure with
 * KStream.theEmptyStream rather than null.
 */
namespace Zenletia.JLCA.Maps
{
	
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class com_ms_win32_OUTLINETEXTMETRIC_otmptSuperscriptOffset_x : ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmptSuperscriptOffset_x(Environment env) : base(env)
		{
		}
		
		override public Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env0 = null;
			env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return  m860(env0, globals);
		}
		
		public Flowable  m860(Environment env, Globals globals)
		{
			Sexp vars = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable predRes;
			Frame pframe = PairFrame.nil;
			// Rules are tried in order, and the first result that is not the empty stream wins.
			// Its head frame is adjoined to env so that m26 and z127 can be looked up in z1863.
			if ((predRes = m862(vars, pframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) predRes.getHead());
				return z1863(env, globals);
			}
			else if ((predRes = z1865(vars, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) predRes.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable  z1865(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable  z1863(Environment env, Globals globals)
		{
			// Calls the function bound to z113 with a one-element list holding z1523's value and
			// forces all its solutions for their effects only; the result is discarded, and this
			// happens before the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// For a head (m30 a b), m26 holds a, so this returns m16 applied to the two-element
			// list of m32's result on a and the constant m864.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m864.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable  m862(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z1861(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z1861(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only two arguments are accepted: (m30 a) or (m30 a b c) give the empty stream, so
			// m860 falls through to the catch-all rule.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
