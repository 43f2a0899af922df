/*
 * Matches the call's arguments into a local environment, then chooses between two rules for the
 * head of the value bound to m12756. Both rule tests return the frame they are given without
 * looking at the expression. The first rule, which runs m17206, is therefore chosen whenever that
 * frame is not the empty stream. Otherwise the second rule yields Compound.nil, and Globals.FALSE
 * is returned only when both fail.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
using Symbols = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;
	
	public class com_ms_win32_MIDIHDR : ClosureAtom
	{
		
		public com_ms_win32_MIDIHDR(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			// MUtils.mmpat binds args to m12756 in an environment built on the closure's env, and
			// m17204 reads that binding back.
			localEnv = MUtils.mmpat(Symbols.xxxx.m12756, args, env);
			return 	m17204(localEnv, globals);
		}
		
		public  Flowable m17204(Environment env, Globals globals)
{
Sexp macroName = env.lookupVariable(Symbols.xxxx.m12756).getHead();
Flowable f = null;
Frame nullEmptyFrame = PairFrame.nil;

if ((f = z117205(macroName, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
// The frame is adjoined so that m17206 sees its bindings when it looks up variables.
env = env.adjoin((Frame)f.getHead());

return m17206(env, globals);
} 
else if ((f = z117209(macroName, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)f.getHead());

return 	Compound.nil;
} else
{
return Globals.FALSE;
}
}


//METHOD	z117205
public  Flowable z117205(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}


//METHOD	m17206
public  Flowable m17206(Environment env, Globals globals)
{
// Applies z112761 to a one-element list holding z117207's value, built by crossing with
// Compound.consFunc and Compound.nil. forceAllSolutions evaluates the whole stream for its
// effects, and the result is discarded.
env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.z117207).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
// The result is z112763 applied to a two-element list: first, m12764 applied to the result of
// calling z112765 with no arguments; second, the constant m17208.
return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.m12764).apply(env.lookupVariable(Symbols.xxxx.z112765).apply((Compound) Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Symbols.xxxxx.m17208.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
}


//METHOD	z117209
public  Flowable z117209(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}
}//END CLASS

}
