/*
 * Acts as a callable closure that recognises a compound with a given functor and exactly two
 * arguments, and builds its result from the first argument. apply matches the call arguments
 * through MUtils.mmpat and passes the environment to z13637, which takes the head of the value
 * bound to m8 and tries z13639 before m3642. z13639 checks the functor with
 * WfeHelper.wfeFunctorCheckExpression, and m3638 binds both arguments into a frame that is
 * adjoined to the environment before m3640 runs. When that match fails, the fallback yields
 * Compound.nil if m3642's frame is not the empty stream, and Globals.FALSE otherwise.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.primitives;
	using Zenletia.Kablok.Runtime.matcher;
	public class com_ms_win32_RASTERIZER_STATUS_nLanguageID : ClosureAtom
	{
		public com_ms_win32_RASTERIZER_STATUS_nLanguageID(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z13637(matchedEnv, globals);
		}
		public Flowable z13637(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable temp_flowable = null;
			Frame cframe = PairFrame.nil;
			// cframe starts as PairFrame.nil, so the adjoined frame holds only the two bindings
			// that m3638 adds.
			if ((temp_flowable = z13639(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)temp_flowable.getHead()));
				return m3640(env, globals);
			}
			else if ((temp_flowable = m3642(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)temp_flowable.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable m3642(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m3640(Environment env, Globals globals)
		{
			// The result of this call is forced in full and discarded, so its solutions are all
			// produced before the returned expression is evaluated.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3630).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Reads the first argument bound by m3638, applies m32 to it as a one-element list,
			// and passes that result followed by the constant z13641 to m16; for a matched
			// expression with arguments a and b, the value is m16 applied to m32's result for a
			// and z13641.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13641).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z13639(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means the head did not match, which the caller
			// sees as the empty stream; on a match, the cdr holds just the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return m3638(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m3638(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required; any other count, including none, returns the
			// empty stream and adds no bindings.
			if (exp.Length() == 2)
			{
				// Arguments are bound in order, the first to m26 and the second to z127, each cast
				// to Flowable.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
