/*
 * Rewrites an expression whose functor is z112777 and which has exactly two arguments. The new
 * value comes from applying environment functions to the first argument and the constant z114975.
 * apply passes the call arguments through MUtils.mmpat under m12756, and Dispatch reads the head
 * of that value back as the expression to match. MatchAccess checks the functor, and
 * MatchAccessArguments binds z112773 and m12774. The resulting frame is adjoined to the
 * environment before RewriteAccess runs. A failed match falls to a catch-all that answers
 * Compound.nil, and only if that also fails is Globals.FALSE returned.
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
	
	public class com_ms_win32_MCI_ANIM_STEP_PARMS_dwFrames:ClosureAtom
	{
		public  com_ms_win32_MCI_ANIM_STEP_PARMS_dwFrames(Environment env):base(env){}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment mmenv = null;
			mmenv = MUtils.mmpat( Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return this.Dispatch( mmenv, globals);
		}
		
				public  Flowable Dispatch(Environment env, Globals globals)
{
	Sexp args = env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead ();
	Flowable result = null;
	Frame cframe = PairFrame.nil;
	// The two-argument pattern is tried first, and the fallback is only reached when it returns
	// KStream.theEmptyStream.
	if((result = MatchAccess( args, cframe, env, globals )) != KStream.theEmptyStream)
	{ 
		// The head of the match result is taken as the frame, and adjoining it exposes z112773 and
		// m12774 to the rewrite's lookups.
		env = env.adjoin( (Frame)result.getHead()); 
		return RewriteAccess(env, globals); 
	}
	/* of the first pattern */
	else if((result = MatchAnything(args, PairFrame.nil, env, globals )) != KStream.theEmptyStream)
	{
		// MatchAnything returns the PairFrame.nil it receives, so this branch adds no bindings and
		// answers Compound.nil unless that frame is the empty stream.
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
		public  Flowable RewriteAccess(Environment env, Globals globals)
{
	
	// Runs z112761 on a one-element list of z114955's value and forces all its solutions before
	// the rewrite below is built. The result is discarded.
	env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114955).cross ((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	
	// z112779 is applied to a one-element list of the first matched argument. z112763 then gets
	// the two-element list of that result and the constant z114975, and its result is returned.
	return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross ((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, (Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114975).cross ((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
}
		public  Flowable MatchAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an expression with functor z112777 passes, and its cdr, the arguments after the
			// head, goes on to MatchAccessArguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return MatchAccessArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable MatchAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// Exactly two arguments are required. For (a b) the frame binds z112773 to a and m12774 to b,
	// while any other length returns the empty stream.
	if (/* BEGIN INLINED: input a cons cell ([_|_]) with its args. */ exp.Length() == 2/* END INLINED: input a cons cell ([_|_]) with its args. */ )
	{
		/* INLINED: addbinding */ cframe = cframe.addBinding(new Binding( Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car as Flowable )) /* END INLINED: addbinding */;
		// After this step car is the second element, and the as casts bind null for elements that
		// are not Flowable.
		exp = (Compound)exp.cdr;
		/* INLINED: addbinding */ cframe = cframe.addBinding(new Binding( Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car as Flowable )) /* END INLINED: addbinding */;
		exp = (Compound)exp.cdr;
		return cframe;
	}
	return KStream.theEmptyStream;
}
	}
}
