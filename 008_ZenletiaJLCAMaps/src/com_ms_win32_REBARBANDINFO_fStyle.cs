/*
 * Runs one call of a closure over an m30 expression. MUtils.mmpat matches the incoming args
 * against m8, then z13813 inspects the head of the value bound to m8. If z13815 finds an m30 form
 * with two arguments, m3816 computes the answer from the bound m26. Failing that, the m3818 branch
 * gives Compound.nil, and Globals.FALSE ends the chain.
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

public class com_ms_win32_REBARBANDINFO_fStyle: ClosureAtom
{
	public com_ms_win32_REBARBANDINFO_fStyle(Environment env) : base(env)
	{
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment tenv = null;
		// The environment mmpat returns, with m8 bound to the matched args, is the only one z13813
		// reads from.
		tenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		return z13813(tenv, globals);
	}
	
	public Flowable z13813(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if ((System.Object) (result = z13815(expr, cframe, env, globals)) != (System.Object) KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (System.Object) result.getHead());
			return m3816(env, globals);
		}
		else if ((System.Object) (result = m3818(expr, PairFrame.nil, env, globals)) != (System.Object) KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (System.Object) result.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}
	
	public Flowable m3818(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		
		return cframe;
	}
	
	public Flowable m3816(Environment env, Globals globals)
	{
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// m26 holds the first argument bound by m3814. m32 is applied to it, and its output is
		// consed ahead of constant z13817 to make the two-item list given to m16.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13817).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
	}
	
	public Flowable z13815(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
			return m3814(((Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	
	public Flowable m3814(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// This is the arity check on the m30 arguments. Two items are bound in order to m26 and
		// z127, and any other length returns the empty stream.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
			
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
			
			exp = exp.cdr;
			return cframe;
		}
		else return KStream.theEmptyStream;
	}
}
}
