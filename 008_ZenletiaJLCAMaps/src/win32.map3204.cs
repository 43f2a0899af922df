/*
 * Implements a closure atom that binds its arguments against the pattern xxxx.m8 and rewrites them
 * into a nested call. z12677 takes the head of the value bound to m8 and tries m2678, then m2682.
 * Neither clause inspects the expression; each returns the frame it is given, so the branch taken
 * depends only on that frame differing from KStream.theEmptyStream. The first branch runs z12679
 * in the adjoined environment, the second returns Compound.nil, and Globals.FALSE marks that
 * neither matched.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using static Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps{
	
	public class com_ms_win32_PRINTDLG : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_PRINTDLG(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
	
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
			local_env = MUtils.mmpat( xxxx.m8, args,env);
			return  z12677(local_env,globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12677(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable( m8 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The clause frame starts as PairFrame.nil, and m2678 adds no bindings, so the
			// environment adjoined here gains nothing for the body to read.
			if((result = m2678(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				env = env.adjoin(cframe);
				return  z12679(env,globals);
			}
			else if((result = m2682(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				env = env.adjoin(cframe);
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; // Fail
		}
		
		/// <summary>
		/// Ignores expr and returns cframe unchanged, exactly like m2678.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2682(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		{
			return cframe;
		}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12679(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Calls z113 with a one-element list built from the value of m2680, forcing every
			// solution for its effects and discarding the result.
			env.lookupVariable( z113 ).apply(env.lookupVariable( m2680 ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).forceAllSolutions();
			// Nothing here comes from the matched expression. m18 is called with no arguments, and
			// its result is wrapped in a list and passed to z117. That result is consed onto a
			// list holding xxxxx.z12681, and m16 is applied to the pair.
			return env.lookupVariable( m16 ).apply(env.lookupVariable( z117 ).apply(env.lookupVariable( m18 ).apply(Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) xxxxx.z12681).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// First clause: matches without looking at expr and binds nothing.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2678(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		{
			return cframe;
		}
		}
	}//end class
}//end namespace
