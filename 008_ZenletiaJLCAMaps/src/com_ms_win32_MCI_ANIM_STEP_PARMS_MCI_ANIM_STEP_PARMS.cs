/*
 * Matches a call's argument expression against one pattern with functor z112789 and, on a match,
 * returns a new value built by applying functions looked up in the environment. apply gets an
 * environment from MUtils.mmpat using m12756 and the call arguments. Dispatch then reads the head
 * of m12756's value as the expression to match and passes it to MatchConstruction, which checks
 * the functor and has MatchConstructionArgument bind m12774. A successful frame is adjoined to the
 * environment before RewriteConstruction runs. If the pattern fails, a catch-all branch answers
 * Compound.nil, and Globals.FALSE is returned only when that branch fails too.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_MCI_ANIM_STEP_PARMS_MCI_ANIM_STEP_PARMS:ClosureAtom
	{
		public  com_ms_win32_MCI_ANIM_STEP_PARMS_MCI_ANIM_STEP_PARMS(Environment env):base(env){}
		
		/// <summary>
		/// Every call goes through Dispatch with the environment from mmpat, so the matchers see
		/// args only as the value stored under m12756.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment mmenv = null;
			mmenv = MUtils.mmpat( Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return this.Dispatch( mmenv, globals);
		}
		
				/// <summary>
				/// Patterns are tried in order, and the first one whose result is not
				/// KStream.theEmptyStream decides the answer.
				/// </summary>
				public  Flowable Dispatch(Environment env, Globals globals)
{
	Sexp args = env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead ();
	Flowable result = null;
	Frame cframe = PairFrame.nil;
	if((result = MatchConstruction( args, cframe, env, globals )) != KStream.theEmptyStream)
	{ 
		// The head of the match result is used as the binding frame, and adjoining it lets
		// lookupVariable in the rewrite see the names bound during matching.
		env = env.adjoin( (Frame)result.getHead()); 
		return RewriteConstruction(env, globals); 
	}
	/* of the first pattern */
	else if((result = MatchAnything(args, PairFrame.nil, env, globals )) != KStream.theEmptyStream)
	{
		// MatchAnything hands back the frame it is given, here PairFrame.nil, so this branch binds
		// nothing and answers Compound.nil whenever that frame is not the empty stream.
		env = env.adjoin((Frame)result.getHead()); 
		return Compound.nil; 
	}
	/* of the second pattern */
	else return Globals.FALSE;
}
			public  Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
		public  Flowable RewriteConstruction(Environment env, Globals globals)
{
	
	// Applies z112761 to a one-element list holding the value of z114955, and calls
	// forceAllSolutions on the result, which is dropped, so this step happens before the returned
	// value is built.
	env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114955).cross ((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	
	// Built from the inside out, with x.cross(consFunc, tail) consing x onto tail to form each
	// argument list. z112765 is applied to no arguments, m12764 to that result, and z112763 to
	// that result plus the constant m14956. Then m12792 is applied to that value plus the
	// no-argument result of z112793, and z112791 to the single result of m12792.
	return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply (Compound.nil, null, globals).cross ((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, (Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14956).cross ((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply (Compound.nil, null, globals).cross ((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross ((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
}
		public  Flowable MatchConstruction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means exp lacks functor z112789; otherwise the
			// result is treated as a Compound whose cdr holds the arguments after the head.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return MatchConstructionArgument(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable MatchConstructionArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// Accepts exactly one argument and binds m12774 to it. For (x) the test passes, () fails the
	// first test, and (x y) fails the second. Because of the as cast, the binding is null when the
	// argument is not a Flowable.
	if (/* BEGIN INLINED: input! [a] */ (exp != Compound.nil && exp.cdr == Compound.nil)/* END INLINED: input! [a] */ )
	{
		/* INLINED: addbinding */ cframe = cframe.addBinding(new Binding( Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car as Flowable )) /* END INLINED: addbinding */;
		return cframe;
	}
	// Returning the empty stream tells Dispatch that this pattern failed, so it moves on to the
	// fallback.
	return KStream.theEmptyStream;
}
	}
}
