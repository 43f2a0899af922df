/*
 * Handles one call of a rule-style closure. apply matches the call's arguments against the m8
 * pattern, and m1120 then tests the head of the value bound to m8. If that head passes the functor
 * check against m30 and has exactly two arguments, they are bound to m26 and z127. z113 is then
 * run for its effects on z1523, and the result of m16 is returned. Any other head yields
 * Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public  class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmFirstChar : ClosureAtom
	{
		
		public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmFirstChar(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = null;
			// MUtils.mmpat is given the closure's env and this call's args, and m1120 reads m8
			// from the environment it returns rather than from env.
			env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m1120((Environment) env1, (Globals) globals);
		}
		
		public Flowable m1120(Environment env, Globals globals)
		{
			Sexp _109postcompose = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable _109res = null;
			Frame _109frame = PairFrame.nil;
			// The first successful attempt wins. Its frame's bindings are adjoined to env before
			// z11123 runs, so z11123's lookup of m26 sees the matched first argument.
			if ((_109res = m1122(_109postcompose, _109frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) _109res.getHead());
				return z11123(env, globals);
			}
			// z11125 returns its frame unchanged, so this branch takes every head the first test
			// rejects, such as one with three arguments, and the call yields Compound.nil.
			if ((_109res = z11125(_109postcompose, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) _109res.getHead());
				return Compound.nil;
			}
			// Reached only when both attempts produce the empty stream.
			return Globals.FALSE;
		}
		
		public Flowable z11125(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z11123(Environment env, Globals globals)
		{
			// z113 is applied to an argument list holding the value of z1523, and all its
			// solutions are forced before the result is built; what it returns is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, (Globals) globals).forceAllSolutions();
			// Returns m16 applied to a two-element list: m32 applied to the list of m26, followed
			// by the constant m1124.
			return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, (Globals) globals).cross((InternalFunction) Compound.consFunc, (Flowable) ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1124).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, (Globals) globals));
		}
		
		public Flowable m1122(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means the head is not an m30 term; otherwise only its
			// argument list, the cdr, is matched further.
			if ((exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z11121(((Compound) (object) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z11121(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For an m30 term with arguments a and b, the
			// frame gets m26 bound to a and z127 bound to b. Any other count gives the empty
			// stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	
}
