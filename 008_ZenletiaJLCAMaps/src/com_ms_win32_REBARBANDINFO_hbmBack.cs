/*
 * Evaluates a closure call whose argument is expected to be an m30 expression. apply binds args to
 * m8 via MUtils.mmpat, and z13823 dispatches on the head of that value. A two-argument m30 form
 * yields a frame binding m26 and z127, after which m3826 produces the result. Any other input goes
 * to the m3828 branch and returns Compound.nil, with Globals.FALSE reached only if that also
 * fails.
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

public class com_ms_win32_REBARBANDINFO_hbmBack: ClosureAtom
{
	public com_ms_win32_REBARBANDINFO_hbmBack(Environment env) : base(env)
	{
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment tenv = null;
		tenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		return z13823(tenv, globals);
	}
	
	public Flowable z13823(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		// z13825 fails only by returning the very KStream.theEmptyStream object, as this reference
		// comparison shows. For (m30 x y), it succeeds with a frame binding m26 to x and z127 to
		// y.
		if ((System.Object) (result = z13825(expr, cframe, env, globals)) != (System.Object) KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (System.Object) result.getHead());
			return m3826(env, globals);
		}
		else if ((System.Object) (result = m3828(expr, PairFrame.nil, env, globals)) != (System.Object) KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (System.Object) result.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}
	
	public Flowable m3828(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		
		return cframe;
	}
	
	public Flowable m3826(Environment env, Globals globals)
	{
		// Runs the z113 function on z13727's value and forces all its solutions before the result
		// is computed. The outcome is discarded.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// The returned value is m16 applied to a list of m32's result on m26, followed by constant
		// z13827.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13827).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
	}
	
	public Flowable z13825(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null from the functor check means exp is not an m30 form.
		if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
			return m3824(((Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	
	public Flowable m3824(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// A count other than two, as in (m30 x) or (m30 x y z), returns the empty stream, and
		// z13823 falls back to m3828.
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
