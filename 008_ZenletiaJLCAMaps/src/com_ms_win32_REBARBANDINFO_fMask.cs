/*
 * Evaluates one call of a closure that handles an m30 expression. apply matches args against m8
 * through MUtils.mmpat, and z13803 takes the head of m8's value. An m30 form with exactly two
 * arguments binds them to m26 and z127, and m3806 builds the result from them. Otherwise the m3808
 * branch yields Compound.nil, and Globals.FALSE is the last resort.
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

public class com_ms_win32_REBARBANDINFO_fMask: ClosureAtom
{
	public com_ms_win32_REBARBANDINFO_fMask(Environment env) : base(env)
	{
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment tenv = null;
		tenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		return z13803(tenv, globals);
	}
	
	public Flowable z13803(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		// Matchers signal failure by returning the shared KStream.theEmptyStream instance, and
		// this test compares references, so any other returned object counts as success and its
		// head is adjoined as the binding frame.
		if ((System.Object) (result = z13805(expr, cframe, env, globals)) != (System.Object) KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (System.Object) result.getHead());
			return m3806(env, globals);
		}
		else if ((System.Object) (result = m3808(expr, PairFrame.nil, env, globals)) != (System.Object) KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (System.Object) result.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}
	
	public Flowable m3808(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		
		return cframe;
	}
	
	public Flowable m3806(Environment env, Globals globals)
	{
		// The z113 function runs on the value of z13727 first, and forceAllSolutions drains every
		// solution. Its value is thrown away, so the call is made for its effects alone.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13807).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
	}
	
	public Flowable z13805(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression gives null unless exp is headed by m30. For (m30 a b), the cdr
		// (a b) goes to m3804.
		if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
			return m3804(((Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	
	public Flowable m3804(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly two arguments bind m26 to a and z127 to b. Input such as (a) or (a b c) returns
		// the empty stream, which sends z13803 to its fallback.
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
