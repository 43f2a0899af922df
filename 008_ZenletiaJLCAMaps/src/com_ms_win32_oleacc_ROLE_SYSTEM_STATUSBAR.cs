/*
 * Matches one argument expression against a two-argument call form and, on a match, runs a fixed
 * chain of calls to functions looked up in the environment. apply binds args to xxxx.z118155, and
 * z123745 reads that value back. z123747 and m23746 check the functor xxxx.m18176 and bind both
 * arguments into a frame. m23748 then makes the calls in the environment adjoined with that frame.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;

	public  class com_ms_win32_oleacc_ROLE_SYSTEM_STATUSBAR : ClosureAtom
	{
		
		public com_ms_win32_oleacc_ROLE_SYSTEM_STATUSBAR(Environment env):base(env)
		{
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
	env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
	return z123745(env, globals);
		}
		public Flowable z123745(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
	Flowable cFlowable = null;
	Frame cframe = PairFrame.nil;
	// On a match the frame binds xxxx.m18172 and xxxx.z118173, which m23748 reads once the frame
	// is adjoined.
	if(!((cFlowable = z123747(expr, cframe, env, globals)) == KStream.theEmptyStream))
	{
		env = env.adjoin(((Frame) cFlowable.getHead()));
		return m23748(env, globals);
	}
	
	else
	if(!((cFlowable = m23750(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
	{
		// m23750 returns its frame unchanged, so this branch yields Compound.nil unless
		// PairFrame.nil compares equal to KStream.theEmptyStream, in which case the result is
		// Globals.FALSE.
		env = env.adjoin(((Frame) cFlowable.getHead()));
		return Compound.nil;
	}
	
	else
	return Globals.FALSE;

		}
		public Flowable m23750(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m23748(Environment env, Globals globals)
		{
			// The first two calls are forced and their results dropped, so both run in order
			// before the returned call; the second receives the first matched argument.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	// Evaluates inside out: xxxx.m18164 with no arguments, then xxxx.z118163 on its result, then
	// xxxx.m18162 on a list of that value followed by the constant xxxxx.z123749.
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123749).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z123747(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means no match; otherwise only the argument list, the
			// cdr, goes on to m23746.
			if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) == null))
	return m23746(((Compound) exp).cdr, cframe, env, globals);
	else
	return KStream.theEmptyStream;
		}
		public Flowable m23746(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any argument count other than two gives the empty stream. For (f a b), a is bound to
			// xxxx.m18172 and b to xxxx.z118173.
			if(exp.Length() == 2)
	{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
		exp = exp.cdr;
		return cframe;
	}
	else
	return KStream.theEmptyStream;
		}
	}
}
