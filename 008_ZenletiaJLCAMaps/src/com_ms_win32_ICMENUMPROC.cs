/*
 * Implements a callable closure atom that binds its call arguments to the pattern Vars.m5224 and
 * then branches on the head of the bound value. apply builds the environment with MUtils.mmpat and
 * hands it to m5960, which tries z15961 and then z15965 as alternatives; each returns the frame it
 * is given, and a non-empty result has its head adjoined to the environment. On the first
 * alternative m5962 runs a fixed sequence of calls to functions looked up in that environment and
 * returns the last one's result. The second alternative yields Compound.nil, and if neither
 * succeeds the result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Vars = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
	using Consts = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;
	
	public class com_ms_win32_ICMENUMPROC:ClosureAtom
	{
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The match builds on this.env, the environment captured by the constructor, and the
			// resulting env is local to this one call.
			env = MUtils.mmpat(Vars.m5224, args, this.env);
			return m5960(env, globals);
		}
		
		
		public com_ms_win32_ICMENUMPROC(Environment env):base(env)
		{
		}
		
		// Handling for environment alternative.
		public Flowable m5960(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Vars.m5224).getHead();
			Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Order matters: z15961 is tried first, so m5962 runs whenever it yields a non-empty
			// stream, and z15965 is only consulted otherwise; failure is detected by identity
			// comparison with KStream.theEmptyStream.
			if ((System.Object) (result = z15961(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) result.getHead());
				return m5962(env, globals);
			}
			else if ((System.Object) (result = z15965(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z15965(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return cframe;
		}
		public Flowable m5962(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    InternalFunction cons = (InternalFunction) Compound.consFunc;
		    // z15229 is called with a one-element list holding the value of z15963;
		    // forceAllSolutions makes it evaluate here, before the calls below, and its result is
		    // discarded.
		    env.lookupVariable(Vars.z15229).apply(env.lookupVariable(Vars.z15963).cross(cons, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
		    var head = env.lookupVariable(Vars.z15233).apply((Compound) Compound.nil, (Flowable) null, globals).cross(cons, (Flowable) Compound.nil);
		    // arguments is the two-element list (result of m5232, Consts.m5964), which becomes the
		    // argument list of z15231 on the next line.
		    var arguments = env.lookupVariable(Vars.m5232).apply(head, (Flowable) null, globals).cross(cons, ((Sexp) Consts.m5964).cross(cons, (Flowable) Compound.nil));
		    return env.lookupVariable(Vars.z15231).apply(arguments, (Flowable) null, globals);
		}
		public Flowable z15961(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return cframe;
		}
	}
}
