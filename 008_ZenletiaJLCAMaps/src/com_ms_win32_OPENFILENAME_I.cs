/*
 * Closure atom that reads the value bound under r.m8 and runs it through a two-way case split. The
 * first case, z1243, and the fallback, z1247, each return the frame they are given unchanged.
 * Whichever one first yields something other than the empty stream decides the result: m244's
 * expression for the first, Compound.nil for the fallback, and Globals.FALSE if neither does.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using r = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
	
	
	
	
	
	
	public class com_ms_win32_OPENFILENAME_I:ClosureAtom{
		
		public com_ms_win32_OPENFILENAME_I(Environment env):base(env){
		}
		
		/// <summary>
		/// Builds the call environment from args and the captured env through MUtils.mmpat with
		/// r.m8, then hands it to m242.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){

				Environment env=null;
				env=MUtils.mmpat(r.m8,args,this.env);
				
			return m242(env,globals);
		}
		public Flowable m242(Environment env, Globals globals){
			Sexp exp1=env.lookupVariable(r.m8).getHead();
		Flowable temp=null;
		Frame cframe=PairFrame.nil;
		if((temp=z1243(exp1,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				
				
				env=env.adjoin((Frame)temp.getHead());
			return m244(env,globals);
}else if((temp=z1247(exp1,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				
				
					env=env.adjoin((Frame)temp.getHead());
			return Compound.nil;
}else
			return Globals.FALSE;
		}
		
	public Flowable z1247(Sexp expr, Frame cframe, Environment env, Globals globals)
       {return cframe;}
		
		public Flowable m244(Environment env, Globals globals){
			// Calls r.z113 with r.z1245 and then with r.z115, each cons'd onto nil.
			// forceAllSolutions runs both fully, in this order, before the result is built, and
			// their results are dropped. The result is r.m16 applied to r.z117 of an argument-less
			// r.m18 call, together with the constant m246.
			env.lookupVariable(r.z113).apply(env.lookupVariable(r.z1245).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(r.z113).apply(env.lookupVariable(r.z115).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(r.m16).apply(env.lookupVariable(r.z117).apply(env.lookupVariable(r.m18).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m246.cross((InternalFunction)Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		
		}
		
	public Flowable z1243(Sexp expr, Frame cframe, Environment env, Globals globals)
       {return cframe;}
	}
}
