/*
 * A closure that matches the shape of its first argument and, on success, evaluates a fixed chain
 * of environment-bound functions. apply binds the argument list to a variable, and matchClauses
 * passes the head of that list through a series of matchers. The matchers check the outer functor,
 * require exactly one argument, check that argument's functor and require exactly two fields. The
 * resulting frame is adjoined to the environment so that applyCallClause can look up the bound
 * values. KStream.theEmptyStream is the failure signal used throughout.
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
	public class com_ms_win32_Ole32_CoRevertToSelf : ClosureAtom
	{
		public com_ms_win32_Ole32_CoRevertToSelf(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment ko_env1 = null;
			// The argument list is bound to z118155 in an environment built from the closure's
			// env, and matchClauses reads it from there.
			ko_env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return matchClauses(ko_env1,globals);
		}
		public Flowable matchClauses(Environment env, Globals globals)
		{
			// getHead takes just the first argument, and any further arguments are never inspected
			// by the matchers.
			Sexp jss_arg1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable candidate = null;
			Frame jss_cframe = PairFrame.nil;
			// Each clause starts from an empty frame, and anything other than
			// KStream.theEmptyStream counts as a match. The frame has to be adjoined before
			// applyCallClause runs, because that method relies on the m18172 binding.
			if ((candidate = matchCallClause(jss_arg1,jss_cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)candidate.getHead());
				return applyCallClause(env,globals);
			}
			else if ((candidate = matchDefaultClause(jss_arg1,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// Reached only if the call clause fails and the fallback result is not the empty
				// stream; this branch returns Compound.nil.
				env = env.adjoin((Frame)candidate.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Matches any expression by returning the given frame unchanged, with no new bindings.
		/// </summary>
		public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
return cframe;
		}
		public Flowable applyCallClause(Environment env, Globals globals)
		{
			// These two calls matter only for their effects: forceAllSolutions runs each result
			// stream to the end and the values are discarded. The second call is passed the value
			// bound to m18172 by bindArgumentPair.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The return value is z118191 applied to a two-element list. The first element is
			// m18162 applied to the pair of z118163's result (called on the no-argument result of
			// m18164) and the constant z121857. The second element is the result of m18192, called
			// with no arguments.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121857.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable matchCallClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp does not have functor m18188. Otherwise its argument list
			// (the cdr) is checked by matchSingleArgument.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null) return matchSingleArgument(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a list of exactly one element passes; empty lists and lists of two or more
			// elements fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return matchArgumentFunctor(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable matchArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The sole argument must carry functor m18176 before its fields are bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return bindArgumentPair(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable bindArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For fields (a b) the frame gets m18172 = a, then z118173 = b. Any count other than
			// two returns the empty stream with no bindings.
			if (exp.Length() == 2)
			{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
			exp = exp.cdr;
			return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
