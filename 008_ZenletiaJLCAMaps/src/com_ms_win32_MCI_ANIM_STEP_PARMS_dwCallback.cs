/*
 * Matches an expression with functor z112777 and exactly two arguments, and rewrites it into a
 * call on functions looked up in the environment. apply builds an environment with MUtils.mmpat
 * from m12756 and the call arguments. Dispatch takes the head of m12756's value from it and passes
 * it to MatchAccess, which checks the functor and lets MatchAccessArguments bind z112773 and
 * m12774. On success the frame is adjoined to the environment so RewriteAccess can read z112773
 * back. Otherwise a catch-all branch answers Compound.nil, with Globals.FALSE as the last resort.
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
	
	public class com_ms_win32_MCI_ANIM_STEP_PARMS_dwCallback:ClosureAtom
	{
		public  com_ms_win32_MCI_ANIM_STEP_PARMS_dwCallback(Environment env):base(env){}
		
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
	// A non-empty result here means both arguments were bound, and the rewrite that follows
	// depends on those bindings.
	if((result = MatchAccess( args, cframe, env, globals )) != KStream.theEmptyStream)
	{ 
		// Adjoining the matched frame lets the z112773 lookup in RewriteAccess find the first
		// argument.
		env = env.adjoin( (Frame)result.getHead()); 
		return RewriteAccess(env, globals); 
	}
	/* of the first pattern */
	else if((result = MatchAnything(args, PairFrame.nil, env, globals )) != KStream.theEmptyStream)
	{
		// MatchAnything returns PairFrame.nil unchanged, so this branch binds nothing and yields
		// Compound.nil whenever that frame is not the empty stream.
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
	
	// z112761 is applied to a one-element list holding z114955's value, and forceAllSolutions is
	// called on the result before the return value is built. The result itself is not kept.
	env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114955).cross ((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
	
	// Applies z112779 to a one-element list holding the first matched argument. It then applies
	// z112763 to the two-element list made from that result and the constant z114781, and returns
	// what z112763 gives.
	return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply (env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross ((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, (Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross ((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
}
		public  Flowable MatchAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null check result means the functor is not z112777. Otherwise the cdr of the
			// result, the items after the head, is matched as the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return MatchAccessArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable MatchAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// Length() must be exactly 2, so (a b) matches while (a) or (a b c) fall through to the empty
	// stream.
	if (/* BEGIN INLINED: input a cons cell ([_|_]) with its args. */ exp.Length() == 2/* END INLINED: input a cons cell ([_|_]) with its args. */ )
	{
		/* INLINED: addbinding */ cframe = cframe.addBinding(new Binding( Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car as Flowable )) /* END INLINED: addbinding */;
		// Stepping to the cdr after binding z112773 to the first element puts the second element
		// in car for the m12774 binding. The as casts leave a binding null for an element that is
		// not a Flowable.
		exp = (Compound)exp.cdr;
		/* INLINED: addbinding */ cframe = cframe.addBinding(new Binding( Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car as Flowable )) /* END INLINED: addbinding */;
		exp = (Compound)exp.cdr;
		return cframe;
	}
	return KStream.theEmptyStream;
}
	}
}
