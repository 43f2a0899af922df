/*
 * Implements a closure atom for the Kablok evaluator: apply binds the incoming arguments into the
 * closure environment and hands off to m19380, which tries two matchers on the first argument in
 * order. When that argument is a compound headed by the m18176 functor with exactly two operands,
 * the operands are bound and z119383 runs three side-effect calls before building its result.
 * Otherwise the fallback branch returns Compound.nil, and Globals.FALSE is returned only when both
 * matchers yield the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
public class com_ms_win32_NMCUSTOMDRAW_uItemState : ClosureAtom
{
	public com_ms_win32_NMCUSTOMDRAW_uItemState(Environment env) : base(env)
	{
	}  
	/// <summary>
	/// Binds args against the pattern variable z118155 through MUtils.mmpat, producing the
	/// environment that the dispatch reads the argument back from.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) 
	{
		
		Environment mclEnv = null;
		mclEnv = MUtils
		.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, 
		args, env);
		return m19380(mclEnv, globals);
	}
	/// <summary>
	/// Tries the matchers in order and stops at the first whose result is not
	/// KStream.theEmptyStream; the head of that result is cast to the Frame of new bindings.
	/// </summary>
	public Flowable m19380(Environment env, Globals globals)
	{
		var expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		// Matches a compound such as (F a b) whose head is the m18176 functor, binding m18172 to a
		// and z118173 to b.
		if ((result = m19382(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
			// Adjoining the matched frame makes m18172 and z118173 visible to z119383, which looks
			// them up by name.
			env = env.adjoin((Frame)result.getHead());
			return z119383(env, globals);
		}
		// Reached only when the functor or length check fails; z119385 ignores expr and returns
		// the frame it was given.
		if ((result = z119385(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)result.getHead());
			return Compound.nil;
		}
		return Globals.FALSE;
		
	}
	public Flowable z119385(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	/// <summary>
	/// Each of the first three calls passes a one-element list, a looked-up value consed onto nil,
	/// to the function bound to m18160, and the results are discarded; forceAllSolutions is called
	/// on each before the final value is built.
	/// </summary>
	public Flowable z119383(Environment env, Globals globals)
	{
		env
		.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
		.apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119305)
				.cross(Compound.consFunc,Compound.nil),
				null,
				globals)
		.forceAllSolutions();
		env
		.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
		.apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)
				.cross(Compound.consFunc,Compound.nil),
				null,
				globals)
		.forceAllSolutions();
		env
		.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
		.apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156)
				.cross(Compound.consFunc,Compound.nil),
				null,
				globals)
		.forceAllSolutions();
		// Returns m18162 applied to two items: m18178 applied to the first operand bound as m18172
		// by the matcher, then the constant m19384.
		return env
				.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)
				.apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
					.apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
							.cross(Compound.consFunc,Compound.nil),
							null,
							globals)
					.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19384)
						   .cross(Compound.consFunc,Compound.nil))
					,
									null,
									globals);
	}
	public Flowable m19382(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		
		// wfeFunctorCheckExpression gives null when exp lacks the m18176 functor; otherwise its
		// cdr, the operand list, goes on to z119381.
		if ((exp = WfeHelper
		.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return z119381(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable z119381(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly two operands are required, so a list of one or three fails the whole match with
		// the empty stream instead of binding partially.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}
}
