/*
 * Closure atom that tests the value bound under r.m8 for a call with functor r.m232 and exactly
 * one argument, binding that argument to r.z127. On a match it runs z1233 in the environment
 * extended by that binding. Otherwise the fallback z1237, which returns its frame unchanged, leads
 * to Compound.nil, or to Globals.FALSE if even it yields the empty stream.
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
	
	
	
	
	
	
	public class com_ms_win32_OPENFILENAME_OPENFILENAME:ClosureAtom{
		
		public com_ms_win32_OPENFILENAME_OPENFILENAME(Environment env):base(env){
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals){

				Environment env=null;
				env=MUtils.mmpat(r.m8,args,this.env);
				
			return z1229(env,globals);
		}
		public Flowable z1229(Environment env, Globals globals){
			Sexp exp1=env.lookupVariable(r.m8).getHead();
		Flowable temp=null;
		Frame cframe=PairFrame.nil;
		// The matcher starts from the empty frame. A match returns that frame with the new
		// binding, and adjoin adds it to env.
		if((temp=z1231(exp1,cframe,env,globals))!=KStream.theEmptyStream){
				
				
				env=env.adjoin((Frame)temp.getHead());
			return z1233(env,globals);
}else if((temp=z1237(exp1,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				
				
					env=env.adjoin((Frame)temp.getHead());
			return Compound.nil;
}else
			return Globals.FALSE;
		}
		
	public Flowable z1237(Sexp expr, Frame cframe, Environment env, Globals globals)
       {return cframe;}
		
		public Flowable z1233(Environment env, Globals globals){
			env.lookupVariable(r.z113).apply(env.lookupVariable(r.m14).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(r.z113).apply(env.lookupVariable(r.z115).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Builds inside out: r.m18 called with no arguments is passed to r.z117. That result
			// and the constant z119 go to r.m16. That and an argument-less r.m236 call go to
			// r.z1235, whose single value is passed to r.m234 and returned.
			return env.lookupVariable(r.m234).apply(env.lookupVariable(r.z1235).apply(env.lookupVariable(r.m16).apply(env.lookupVariable(r.z117).apply(env.lookupVariable(r.m18).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z119.cross((InternalFunction)Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(r.m236).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals);
		
		}
		
	/// <summary>
	/// Returns the empty stream unless wfeFunctorCheckExpression accepts exp for functor r.m232. On
	/// acceptance the argument list (the cdr) goes to m230.
	/// </summary>
	public Flowable z1231(Sexp exp, Frame cframe, Environment env, Globals globals)
        {if((exp=WfeHelper.wfeFunctorCheckExpression(exp, r.m232))!=null) return m230(((Compound)exp).cdr,cframe,env,globals);
        	else 
        		return KStream.theEmptyStream;}
		/// <summary>
		/// Requires exactly one argument: for (x) it binds r.z127 to x, while an empty list or (x
		/// y) yields the empty stream.
		/// </summary>
		public Flowable m230(Compound exp, Frame cframe, Environment env, Globals globals)
       {if(exp!=Compound.nil && exp.cdr==Compound.nil){
        	
        	
        	cframe=cframe.addBinding(new Binding(r.z127,(Flowable)exp.car));
        	return cframe;
        }else
        	return KStream.theEmptyStream;}
	}
}
