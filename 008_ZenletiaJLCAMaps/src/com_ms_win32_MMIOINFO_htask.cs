/*
 * Rewrites a term whose head is the functor in xxxx.m18176 and which has two arguments. apply
 * binds the incoming arguments, and m18558 chooses a clause. m18560 and z118559 test the shape and
 * bind both arguments. z118561 computes the result in an environment extended by that frame.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_MMIOINFO_htask : ClosureAtom
{
	public com_ms_win32_MMIOINFO_htask(Environment env)
		: base(env)
	{
	}

	/// <summary>
	/// MUtils.mmpat matches args to the pattern variable z118155, and the environment it returns is
	/// where m18558 looks up the term.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment m = null;		
		m = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
		return m18558(m, globals);
	}

	public Flowable m18558(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable f = null;
		Frame cframe = PairFrame.nil;
		// The first clause is tried first, and the head of its returned frame is adjoined so
		// z118561 sees the bindings. For example, (F x y), with F the m18176 functor, binds m18172
		// to x and z118173 to y.
		if ((f = m18560(expr, cframe, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)f.getHead());return z118561(env, globals);}
		else if ((f = z118563(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)f.getHead());return Compound.nil;}
		return Globals.FALSE;			
	}

	public Flowable z118563(Sexp expr, Frame cframe, Environment env, Globals globals)
	{		
		return cframe;
	}

	public Flowable z118561(Environment env, Globals globals)
	{
		// Calls m18160 on m18484 and forces all solutions, solely for effect, ahead of building
		// the result.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// The result is m18162 applied to a list whose first item is m18178 applied to the m18172
		// binding and whose second is the constant xxxxx.m18562.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18562.cross(Compound.consFunc,Compound.nil)),null,globals);
	}

	public Flowable m18560(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// When wfeFunctorCheckExpression returns null the head is not m18176, so the empty stream
		// is returned.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return z118559(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;		
	}

	public Flowable z118559(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Argument lists of any length other than two, such as (F x), yield the empty stream, so
		// m18558 moves to its next clause.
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
