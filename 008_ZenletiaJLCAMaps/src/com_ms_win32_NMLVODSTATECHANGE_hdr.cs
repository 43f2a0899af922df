/*
 * Binds the arguments to the pattern xxxx.z118155 and dispatches on the head of that binding. The
 * first clause's matcher, m20280, requires a compound that passes the functor check for
 * xxxx.m18176 and has exactly two arguments. Its helper z120279 binds those arguments to m18172
 * and z118173, and the extended environment is then passed to the body z120281. The body runs
 * m18160 for effect on the values of z120271 and m19306. It then returns m18162 applied to m18178
 * of the first argument and the constant xxxxx.m19346. Failing that, a catch-all clause yields
 * Compound.nil, and Globals.FALSE is the last resort.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps
{
/// <summary>
/// The environment passed to the constructor becomes this.env, the closure scope that apply extends
/// when binding arguments.
/// </summary>
public class com_ms_win32_NMLVODSTATECHANGE_hdr:ClosureAtom
{
	public com_ms_win32_NMLVODSTATECHANGE_hdr(Environment env): base(env)
	{
	}

 
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
		// The pattern xxxx.z118155 receives the whole argument list; m20278 later reads its head
		// from this binding.
		env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
		return m20278(env, globals);
	}



// com/ms/win32/com_ms_win32_NMLVODSTATECHANGE_hdr__0
	public Flowable m20278(Environment env, Globals globals)
	{
		// Only the head of the bound argument value decides which clause runs.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp er = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable l = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// m20280 returns KStream.theEmptyStream on any mismatch, whether the functor check fails
		// or the argument count is not two, so a non-empty result means both checks passed.
		if((l=m20280(er, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The matched frame, which carries m18172 and z118173, is adjoined before the body
			// runs, because z120281 looks up m18172.
			env=env.adjoin((Frame)l.getHead()); return z120281(env, globals);
		}
		else if((l=m20282(er, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// m20282 returns the frame it receives whatever the head is, so every head the first
			// clause rejects ends here with Compound.nil.
			env=env.adjoin((Frame)l.getHead()); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else return Globals.FALSE;
	}



// com/ms/win32/com_ms_win32_NMLVODSTATECHANGE_hdr__1
	public Flowable m20282(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)=>cframe;



// com/ms/win32/com_ms_win32_NMLVODSTATECHANGE_hdr__2
	public Flowable z120281(Environment env, Globals globals)
	{
		// Effects on z120271 and then m19306 are fully forced in this order before the returned
		// value is computed; their results are not used.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120271).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// The first argument bound to m18172 goes through m18178, and that result together with
		// the constant xxxxx.m19346 forms the two arguments to m18162; the second bound argument,
		// z118173, is not referenced here.
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19346.cross(Compound.consFunc, Compound.nil)), null, globals);
	}



// com/ms/win32/com_ms_win32_NMLVODSTATECHANGE_hdr__3
	public Flowable m20280(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null from wfeFunctorCheckExpression means the head is not a matching compound, and
		// only then is the empty stream returned; otherwise its argument tail is passed on.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return z120279(((Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



// com/ms/win32/com_ms_win32_NMLVODSTATECHANGE_hdr__4
	public Flowable z120279(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// For an argument tail (a b), m18172 gets a and z118173 gets b; a tail of length 0, 1 or 3
		// or more fails with the empty stream.
		if(exp.Length()==2)
		{
			// The first argument must be bound first, since cframe is rebuilt by each addBinding
			// and exp advances with cdr after each step.
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
