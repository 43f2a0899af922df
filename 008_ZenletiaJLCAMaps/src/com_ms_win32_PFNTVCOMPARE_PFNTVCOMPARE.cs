/*
 * Acts as a callable closure: apply matches the incoming arguments against the pattern xxxx.m8 to
 * get an environment, and m2174 takes the head of the value bound to xxxx.m8 there. m2176 and
 * z12175 accept that value only when it passes the functor check for xxxx.m232 with exactly one
 * argument, which they bind to xxxx.z127 in a new frame. On that match z12177 runs in the extended
 * environment. Otherwise z12179 supplies a fallback frame and the result is Compound.nil, or
 * Globals.FALSE if that frame is the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
    using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using BindingValue=Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using xxxx=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
    using xxxxx=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
    
    public class com_ms_win32_PFNTVCOMPARE_PFNTVCOMPARE:ClosureAtom{
    	
    	public com_ms_win32_PFNTVCOMPARE_PFNTVCOMPARE(Environment env):base(env){
    	}
    	
    	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    		Environment environment = null;
    		// mmpat matches the arguments against the xxxx.m8 pattern relative to the closure's
    		// captured env, and the result is cast straight to Environment; m2174 then reads
    		// xxxx.m8 from that environment.
    		environment=(Environment)MUtils.mmpat(xxxx.m8,args,env);
    		return m2174(environment,globals);
    	}
    
    	public Flowable m2174(Environment env,Globals globals){
    		Sexp tree4007=env.lookupVariable(xxxx.m8).getHead();
    		Frame frm12167=PairFrame.nil;
    		BindingValue stream12169=null;
    		// Only the first frame of the stream returned by m2176 is adjoined; any further
    		// solutions are ignored.
    		if((stream12169=m2176(tree4007,frm12167,env,globals))!=KStream.theEmptyStream){
    			env=env.adjoin(((Frame)(object)stream12169.getHead()));
    			return z12177(env,globals);
    		}
    		else if((stream12169=z12179(tree4007,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
    			env=env.adjoin(((Frame)(object)stream12169.getHead()));
    			return Compound.nil;
    		}
    		return Globals.FALSE;
    	}
    	
    	public Flowable z12179(Sexp expr,Frame cframe,Environment env,Globals globals) {
            return cframe;
        }
    
    	public Flowable z12177(Environment env,Globals globals){
    		// This call runs before the return value is built: the closure bound to xxxx.z113 gets
    		// a one-element list holding the value of xxxx.z12155, and forceAllSolutions forces
    		// every solution it yields.
    		env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12155).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
    		// Each cross with Compound.consFunc conses a value onto a list, so a.cross(consFunc,
    		// b.cross(consFunc, nil)) builds the argument list (a b); the whole expression is
    		// nested calls to closures looked up in env, with xxxxx.m2178, xxxxx.m2156 and
    		// xxxxx.z11917 as second list elements.
    		return env.lookupVariable(xxxx.m234).apply(env.lookupVariable(xxxx.z1235).apply(env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.m2178.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m236).apply(env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m234).apply(env.lookupVariable(xxxx.z1235).apply(env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.m2156.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m236).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.z11917.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
    	}
    	
    	public Flowable m2176(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // wfeFunctorCheckExpression yields null unless exp passes the check for xxxx.m232; on
            // success only its argument list (cdr) is passed on.
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m232))!=null)return z12175(((Compound)(object)exp).cdr,cframe,env,globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
    	public Flowable z12175(Compound exp,Frame cframe,Environment env,Globals globals) {
            // Example: for the list (a) this binds xxxx.z127 to a and returns the frame; an empty
            // list or (a b) yields the empty stream.
            if(exp!=Compound.nil&&exp.cdr==Compound.nil){cframe = cframe.addBinding(new Binding(xxxx.z127,(Flowable)(exp.car))); return cframe;}
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
