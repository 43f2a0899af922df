/*
 * Matches its arguments against pattern m8 and then looks at the head of m8's binding. When that
 * head has functor m30 and exactly two arguments, m26 and z127 are bound to them and z1883
 * produces the result. Otherwise the catch-all z1885 leads to Compound.nil, and Globals.FALSE is
 * returned only when that rule also yields the empty stream. Failure is always signalled by
 * KStream.theEmptyStream, never by null.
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
	
	public class com_ms_win32_OUTLINETEXTMETRIC_otmptSuperscriptSize_x : ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmptSuperscriptSize_x(Environment env) : base(env)
		{
		}
		
		override public Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env0 = null;
			env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return  m880(env0, globals);
		}
		
		public Flowable  m880(Environment env, Globals globals)
		{
			Sexp vars = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable predRes;
			Frame pframe = PairFrame.nil;
			// The m30 rule comes first and the catch-all second, and the first result that is not
			// the empty stream is used. Its head frame is adjoined to env before z1883 reads m26.
			if ((predRes = m882(vars, pframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) predRes.getHead());
				return z1883(env, globals);
			}
			else if ((predRes = z1885(vars, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) predRes.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable  z1885(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable  z1883(Environment env, Globals globals)
		{
			// Invokes the function bound to z113 with a one-element list holding z1523's value,
			// forcing every solution only for its effects. The result is thrown away, and this
			// call precedes building the return value.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Given head (m30 a b), m26 holds a, so the result is m16 applied to the two-element
			// list of m32's result on a and the constant m884.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m884.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable  m882(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z1881(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable  z1881(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: any other count yields the empty stream, and
			// m880 then uses the catch-all rule.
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
