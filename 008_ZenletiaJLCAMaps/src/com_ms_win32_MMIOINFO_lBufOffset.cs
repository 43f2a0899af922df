/*
 * Rewrites a term headed by the functor in xxxx.m18176 that carries two arguments. apply binds the
 * call's arguments, and m18568 selects a clause. m18570 and z118569 verify the shape and bind the
 * two arguments. z118571 produces the result from the environment extended with that frame.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_MMIOINFO_lBufOffset : ClosureAtom
{
	public com_ms_win32_MMIOINFO_lBufOffset(Environment env)
		: base(env)
	{
	}

	/// <summary>
	/// MUtils.mmpat binds args under the pattern variable z118155, and m18568 reads the term back
	/// from the resulting environment.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment m = null;		
		m = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
		return m18568(m, globals);
	}

	public Flowable m18568(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable f = null;
		Frame cframe = PairFrame.nil;
		// A frame from the first clause is adjoined before z118571 runs, because z118571 looks up
		// m18172. For example, (F p q), with F the m18176 functor, binds m18172 to p and z118173
		// to q.
		if ((f = m18570(expr, cframe, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)f.getHead());return z118571(env, globals);}
		else if ((f = z118573(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)f.getHead());return Compound.nil;}
		return Globals.FALSE;			
	}

	public Flowable z118573(Sexp expr, Frame cframe, Environment env, Globals globals)
	{		
		return cframe;
	}

	public Flowable z118571(Environment env, Globals globals)
	{
		// Applies m18160 to m18484 and forces every solution; only the effect matters, because the
		// value is dropped.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// Builds the result as m18162 applied to a list of m18178's value on the m18172 binding,
		// followed by the constant xxxxx.m18572.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18572.cross(Compound.consFunc,Compound.nil)),null,globals);
	}

	public Flowable m18570(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null from the functor check means the head is not m18176, so the empty stream signals
		// no match.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return z118569(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;		
	}

	public Flowable z118569(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly two arguments are required. (F p) or (F p q r) give the empty stream, so clause
		// selection continues past this clause.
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
