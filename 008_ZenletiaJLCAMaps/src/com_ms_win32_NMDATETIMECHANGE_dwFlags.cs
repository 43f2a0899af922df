/*
 * Implements a closure atom that dispatches on its first argument, with the same shape as the
 * uItemState map. apply binds the arguments and calls z119401, which tries z119403 and then the
 * fallback z119405. A match needs a compound headed by the m18176 functor with exactly two
 * operands, bound as m18172 and z118173. On a match, m19404 makes three side-effect calls through
 * m18160 with z119393, m19306 and m19394, then returns m18162 applied to a transformed operand and
 * the constant m2446. On no match the fallback gives Compound.nil, and Globals.FALSE only when
 * both matchers yield the empty stream.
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
public class com_ms_win32_NMDATETIMECHANGE_dwFlags : ClosureAtom
{
	public com_ms_win32_NMDATETIMECHANGE_dwFlags(Environment env) : base(env)
	{
	}  
	/// <summary>
	/// The mmpat binding must come first, because z119401 reads the argument back through the same
	/// z118155 variable.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) 
	{
		Environment mclEnv = null;
		mclEnv = MUtils
		.mmpat(
			pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, 
			args, 
			env);
		return z119401(mclEnv, globals);
	}
	public Flowable z119401(Environment env, Globals globals)
	{
		var expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		// The head of a non-empty result is the Frame of operand bindings; adjoining it lets
		// m19404 look the operands up by name.
		if ((result = z119403(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)result.getHead());
			return m19404(env, globals);
		}
		// z119405 returns the frame passed in without reading expr, and this branch returns
		// Compound.nil.
		if ((result = z119405(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)result.getHead());
			return Compound.nil;
		}
		return Globals.FALSE;
		
	}
	public Flowable z119405(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public Flowable m19404(Environment env, Globals globals)
	{
		// Each call wraps a looked-up value in a one-element list and applies the function bound
		// to m18160; the three results are forced and discarded, in the order written.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119393).cross(Compound.consFunc,Compound.nil),
				null,
				globals)
		.forceAllSolutions();
		env
		.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
		.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306)
		.cross(Compound.consFunc,Compound.nil),
		null,
		globals)
		.forceAllSolutions();
		env
		.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
		.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394)
		.cross(Compound.consFunc,Compound.nil),null,globals)
		.forceAllSolutions();
		// The result pairs m18178 applied to the operand bound as m18172 with the constant m2446,
		// then passes that two-item list to m18162.
		return env
				.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)
				.apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
						.cross(Compound.consFunc,Compound.nil),
						null,
						globals)
					.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m2446)
							   .cross(Compound.consFunc,Compound.nil))
					,null,globals);
	}
	public Flowable z119403(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null from wfeFunctorCheckExpression means the functor did not match; otherwise only
		// the operand list after the head is handed to m19402.
		if ((exp = WfeHelper
			.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m19402(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable m19402(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// A count other than two returns the empty stream, so z119401 moves on to the fallback.
		if (exp.Length() == 2)
		{
			// Bindings are added in order, with the first operand going to m18172 and the second
			// to z118173; the frame is returned as the success value.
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
