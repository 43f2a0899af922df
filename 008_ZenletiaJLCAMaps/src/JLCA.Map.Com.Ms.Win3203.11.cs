/*
 * Three closure classes share one evaluation path: apply binds the incoming arguments to the
 * z118155 variable with MUtils.mmpat, evaluate takes the head of that binding and tries matchRule,
 * and a successful match yields a Frame that is adjoined to the environment before applyRule
 * builds the result from values looked up there. matchRule accepts an expression only when
 * WfeHelper.wfeFunctorCheckExpression finds the expected functor, and bindArguments then checks
 * the argument count and binds each argument to a fixed variable. When matchRule yields the empty
 * stream, evaluate falls back to matchDefault and returns Compound.nil, or Globals.FALSE if that
 * also gives the empty stream. Each applyRule first forces every solution of m18160 applied to the
 * z121445 value, then returns a nested call chain.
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
	/// <summary>
	/// Matches a two-argument expression headed by the m18176 functor and answers with m18162
	/// applied to the m18178 result on the first argument, paired with the m21466 constant.
	/// </summary>
	public class com_ms_win32_OFSTRUCT_fFixedDisk : ClosureAtom
	{
		public com_ms_win32_OFSTRUCT_fFixedDisk(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment em = null;
			// evaluate reads z118155 from the environment returned here, so the arguments must
			// pass through mmpat before evaluate is called.
			em = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return evaluate(em, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			// getHead takes only the first element of the bound value, and only that element is
			// matched.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tflow = null;
			Frame cframe = PairFrame.nil;
			// matchRule starts from the empty PairFrame.nil, so the frame it returns holds only
			// the bindings made by bindArguments.
			if ((tflow = matchRule(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The cast expects the first element of the match result to be a Frame; adjoining
				// it is what lets applyRule look up m18172 through env.
				env = env.adjoin((Frame)tflow.getHead());
				return applyRule(env, globals);
			}
			else if ((tflow = matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tflow.getHead());
				// matchDefault hands back the frame it is given, so this branch returns
				// Compound.nil whenever PairFrame.nil does not compare equal to
				// KStream.theEmptyStream.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Does no matching of its own: the expression and environment are ignored and the given
		/// frame is returned unchanged.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable applyRule(Environment env, Globals globals)
		{
			// Runs m18160 on a one-element list holding the z121445 value and forces all its
			// solutions before the result is built; its stream is discarded, so only its effects
			// matter, and it runs first.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121445)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.forceAllSolutions();
			// m18178 is applied to a one-element list of the first argument (bound as m18172), and
			// m18162 then receives a two-element list of that result followed by the m21466
			// constant.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
					.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21466
					.cross(Compound.consFunc, Compound.nil)), 
				null, globals);
		}
		/// <summary>
		/// Returns the empty stream if the functor check gives null; otherwise the argument list
		/// after the functor (the cdr) goes to bindArguments.
		/// </summary>
		public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly two arguments: for an argument list (a b), m18172 is bound to a and
		/// z118173 to b, and the extended frame is returned; a list of length 0, 1 or 3 yields the
		/// empty stream.
		/// </summary>
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,
					(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,
					(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	} // End of class 'com_ms_win32_OFSTRUCT_fFixedDisk'.	
	
	/// <summary>
	/// Same rule as com_ms_win32_OFSTRUCT_fFixedDisk, with the same m18176 functor and two-argument
	/// binding, except that applyRule pairs the m18178 result with the m21476 constant instead of
	/// m21466.
	/// </summary>
	public class com_ms_win32_OFSTRUCT_nErrCode : ClosureAtom
	{
		public com_ms_win32_OFSTRUCT_nErrCode(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment em = null;
			em = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return evaluate(em, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tflow = null;
			Frame cframe = PairFrame.nil;
			// A failed functor check or wrong argument count sends control to the matchDefault
			// branch rather than raising an error.
			if ((tflow = matchRule(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tflow.getHead());
				return applyRule(env, globals);
			}
			else if ((tflow = matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tflow.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable applyRule(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121445)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
					.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21476
					.cross(Compound.consFunc, Compound.nil)), 
				null, globals);
		}
		public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,
					(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,
					(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	} // End of class 'com_ms_win32_OFSTRUCT_nErrCode'.	
	
	/// <summary>
	/// Matches a one-argument expression headed by the m18188 functor and answers with a five-level
	/// nested call chain built from environment values.
	/// </summary>
	public class com_ms_win32_OFSTRUCT_OFSTRUCT : ClosureAtom
	{
		public com_ms_win32_OFSTRUCT_OFSTRUCT(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment em = null;
			em = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return evaluate(em, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable tflow = null;
			Frame cframe = PairFrame.nil;
			if ((tflow = matchRule(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tflow.getHead());
				return applyRule(env, globals);
			}
			else if ((tflow = matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tflow.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable applyRule(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121445)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.forceAllSolutions();
			// Evaluated from the inside out: m18164 is called with no arguments, z118163 gets that
			// result in a one-element list, m18162 gets the pair (that value, m21446), z118191
			// gets the pair (that value, the result of calling m18192 with no arguments), and
			// m18190 gets the z118191 result in a one-element list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21446
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound)Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks for the m18188 functor, where the two classes above check for m18176, so the
			// same expression cannot match both kinds.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument: the list must be non-empty with an empty cdr, so for (a)
		/// z118173 is bound to a, while () or (a b) yields the empty stream.
		/// </summary>
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,
					(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	} // End of class 'com_ms_win32_OFSTRUCT_OFSTRUCT'.	
} // End of namespace Zenletia.JLCA.Maps
