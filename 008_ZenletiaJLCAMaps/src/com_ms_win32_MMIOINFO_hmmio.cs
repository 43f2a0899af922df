/*
 * Rewrites a term built on the functor in xxxx.m18176 with two arguments. apply binds the call's
 * arguments, and m18548 picks a clause. m18550 and z118549 check the term's shape and bind both
 * arguments. z118551 then builds the result from an environment extended with that frame.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_MMIOINFO_hmmio : ClosureAtom
{
	public com_ms_win32_MMIOINFO_hmmio(Environment env)
		: base(env)
	{
	}

	/// <summary>
	/// MUtils.mmpat binds args against the pattern variable z118155, giving the environment that
	/// the clauses read the term from.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment m = null;		
		m = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
		return m18548(m, globals);
	}

	public Flowable m18548(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable f = null;
		Frame cframe = PairFrame.nil;
		// The first matching clause wins, and its frame is adjoined so z118551 can read m18172.
		// For example, (F a b), with F the m18176 functor, binds m18172 to a and z118173 to b.
		if ((f = m18550(expr, cframe, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)f.getHead());return z118551(env, globals);}
		else if ((f = z118553(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)f.getHead());return Compound.nil;}
		return Globals.FALSE;			
	}

	public Flowable z118553(Sexp expr, Frame cframe, Environment env, Globals globals)
	{		
		return cframe;
	}

	public Flowable z118551(Environment env, Globals globals)
	{
		// Applies m18160 to m18484 and forces every solution for its effect before the result is
		// built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// Returns m18162 applied to a list holding m18178's result on the m18172 binding, followed
		// by the constant xxxxx.m18552.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18552.cross(Compound.consFunc,Compound.nil)),null,globals);
	}

	public Flowable m18550(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null from the functor check means the term has another head, so the empty stream
		// reports no match.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return z118549(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;		
	}

	public Flowable z118549(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Only exactly two arguments match. (F a) or (F a b c) return the empty stream and fall
		// through to the next clause.
		if (exp.Length() == 2) 
		{
			cframe = cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
			exp = exp.cdr as Compound; 
			cframe = cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
			exp = exp.cdr as Compound;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}
}
