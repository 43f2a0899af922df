/*
 * Closure atom that tests the value bound under r.m8 for a call with functor r.m30 and exactly two
 * arguments, binding them to r.m26 and r.z127. On a match m222 calls r.z113 for its effects and
 * returns r.m16 applied to r.m32 of the first argument and the constant z1223. Otherwise the
 * fallback m224 leads to Compound.nil, or to Globals.FALSE if it yields the empty stream.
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
	
	
	
	
	
	
	public class com_ms_win32_OPENFILENAME_nMaxFileTitle:ClosureAtom{
		
		public com_ms_win32_OPENFILENAME_nMaxFileTitle(Environment env):base(env){
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals){

				Environment env=null;
				env=MUtils.mmpat(r.m8,args,this.env);
				
			return z1219(env,globals);
		}
		public Flowable z1219(Environment env, Globals globals){
			Sexp exp1=env.lookupVariable(r.m8).getHead();
		Flowable temp=null;
		Frame cframe=PairFrame.nil;
		if((temp=z1221(exp1,cframe,env,globals))!=KStream.theEmptyStream){
				
				
				// adjoin makes the matched bindings visible, so m222's lookup of r.m26 finds the
				// first argument.
				env=env.adjoin((Frame)temp.getHead());
			return m222(env,globals);
}else if((temp=m224(exp1,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				
				
					env=env.adjoin((Frame)temp.getHead());
			return Compound.nil;
}else
			return Globals.FALSE;
		}
		
	public Flowable m224(Sexp expr, Frame cframe, Environment env, Globals globals)
       {return cframe;}
		
		public Flowable m222(Environment env, Globals globals){
			// Both r.z113 calls are forced fully, in order, before the return expression is
			// evaluated, and their results are dropped.
			env.lookupVariable(r.z113).apply(env.lookupVariable(r.m14).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(r.z113).apply(env.lookupVariable(r.z115).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(r.m16).apply(env.lookupVariable(r.m32).apply(env.lookupVariable(r.m26).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1223.cross((InternalFunction)Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		
		}
		
	public Flowable z1221(Sexp exp, Frame cframe, Environment env, Globals globals)
        {if((exp=WfeHelper.wfeFunctorCheckExpression(exp, r.m30))!=null) return m220(((Compound)exp).cdr,cframe,env,globals);
        	else 
        		return KStream.theEmptyStream;}
		/// <summary>
		/// Length must be exactly 2. For (a b), r.m26 is bound to a, then exp advances so r.z127 is
		/// bound to b. Inputs like (a) or (a b c) yield the empty stream.
		/// </summary>
		public Flowable m220(Compound exp, Frame cframe, Environment env, Globals globals)
       {if(exp.Length()==2){
        	cframe=cframe.addBinding(new Binding(r.m26,(Flowable)exp.car));exp=exp.cdr;
        	cframe=cframe.addBinding(new Binding(r.z127,(Flowable)exp.car));exp=exp.cdr;
        	return cframe;
        }else
        	return KStream.theEmptyStream;}
	}
}
