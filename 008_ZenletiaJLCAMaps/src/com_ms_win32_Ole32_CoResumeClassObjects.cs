/*
 * A callable closure that checks the shape of its first argument and, on a match, evaluates a
 * fixed chain of functions it looks up in its environment. apply binds the whole argument list to
 * a variable. matchClauses then reads the head of that list and passes it through a chain of
 * matchers: the outer functor, exactly one argument, the inner functor, then exactly two fields.
 * These matchers build a frame of bindings, which is adjoined to the environment before
 * applyCallClause reads the bound values. Each matcher reports failure by returning
 * KStream.theEmptyStream.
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
	public class com_ms_win32_Ole32_CoResumeClassObjects : ClosureAtom
	{
		public com_ms_win32_Ole32_CoResumeClassObjects(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment ko_env1 = null;
			// mmpat binds the incoming argument list to the pattern variable z118155 in an
			// environment derived from the closure's env, and matchClauses reads it back from
			// there.
			ko_env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return matchClauses(ko_env1,globals);
		}
		public Flowable matchClauses(Environment env, Globals globals)
		{
			// Only the first argument reaches the matchers, so any further arguments have no
			// effect on which clause is chosen.
			Sexp jss_arg1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable candidate = null;
			Frame jss_cframe = PairFrame.nil;
			// A match is any result other than KStream.theEmptyStream, and its head is the frame
			// of bindings. The frame must be adjoined before applyCallClause runs, because that
			// method looks up m18172 in env.
			if ((candidate = matchCallClause(jss_arg1,jss_cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)candidate.getHead());
				return applyCallClause(env,globals);
			}
			else if ((candidate = matchDefaultClause(jss_arg1,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// This branch is reached only when the call clause fails and the fallback result
				// is not the empty stream. It yields Compound.nil without evaluating anything.
				env = env.adjoin((Frame)candidate.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by handing back the frame it was given, with no bindings added.
		/// </summary>
		public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
return cframe;
		}
		public Flowable applyCallClause(Environment env, Globals globals)
		{
			// The first two calls are run only for their effects: forceAllSolutions drains each
			// result stream and the value is dropped. The second call receives m18172, the first
			// field bound by bindArgumentPair, as a one-element argument list.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The result is z118191 applied to a two-element list. The first element is m18162
			// applied to the pair of z118163's result (itself applied to the result of m18164,
			// which is called with no arguments) and the constant z121845. The second element is
			// the result of m18192, called with no arguments.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121845.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable matchCallClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp has functor m18188; on a match its
			// cdr, the argument list, goes on to matchSingleArgument.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null) return matchSingleArgument(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted, so an empty list or a list of two or more elements
			// fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return matchArgumentFunctor(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable matchArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The single argument must itself have functor m18176, and its fields are passed on to
			// bindArgumentPair.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return bindArgumentPair(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable bindArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two fields are required. For fields (a b) the frame gains m18172 = a and
			// then z118173 = b; any other count fails and adds no bindings.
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
