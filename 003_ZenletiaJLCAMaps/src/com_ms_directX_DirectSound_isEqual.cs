/*
 * Evaluates one call of a closure by pattern-matching its argument against two shaped clauses and
 * a fallback. apply binds the incoming args in the closure's environment, and applyClauses reads
 * the bound value's head as the target. The target is tried against the first clause, then the
 * second, then the default; the first clause that gives a non-empty frame stream wins. Each match*
 * method either returns frames extended with new bindings or KStream.theEmptyStream, and the
 * winning frame is adjoined to the environment before the result expression reads those bindings
 * back through lookupVariable.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps{ 
public class com_ms_directX_DirectSound_isEqual : ClosureAtom {
  // Constructor
  public com_ms_directX_DirectSound_isEqual(Environment env): base(env) {}
  // Method Section
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
   
        Environment _fenv = null;
			// mmpat binds args under z138399 in an environment built from the closure's captured
			// env, which applyClauses then reads.
			_fenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399,args,env);
			return applyClauses(_fenv,  globals);  
    }//apply method
   public  Flowable applyClauses(Environment env, Globals globals){
Sexp target = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
			Flowable frames=null;
			// Every clause starts matching from the same empty frame, so bindings from a failed
			// clause never leak into the next.
			Frame emptyFrame=PairFrame.nil;
			if((frames=matchFirstClause(target,emptyFrame,env,globals))!=KStream.theEmptyStream){
				// Only the head of the frame stream is used; any further matching frames are
				// dropped.
				env=env.adjoin(frames.getHead());
				// The result reads two bindings: the receiver's first part (z138411) and the
				// compared argument (m38530), both passed through z138421. Every argument list is
				// built by chaining cross with Compound.consFunc down to Compound.nil, and null is
				// passed as the second apply argument throughout.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126029.cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138533).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138631.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
			} else {
				// Reached only when the first clause yields the empty stream.
				if((frames=matchSecondClause(target,emptyFrame,env,globals))!=KStream.theEmptyStream){
					env=env.adjoin(frames.getHead());
					// Passes z138427 a five-element list that begins with Globals.TRUE. The
					// clause's single argument (m38530) reaches it only through
					// MUtils.theexecuting, paired with a one-element list holding m38480.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126029.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138537).apply(Compound.nil,null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480,Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530)).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138631.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38634).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil))))),null,globals);
				} else {
					// matchDefaultClause hands back PairFrame.nil unchanged, so this branch
					// depends only on how PairFrame.nil compares with theEmptyStream; Compound.nil
					// is returned if they differ, else Globals.FALSE.
					if((frames=matchDefaultClause(target,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
						env=env.adjoin(frames.getHead());
						return Compound.nil;
					} else return Globals.FALSE;
				}
			}
    }
   public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
   // Accepts any expression and adds no bindings.
   return cframe;
   }
   public  Flowable matchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals){
// A target whose functor is m38426 has its argument list handed on; any other shape fails the
// clause.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426))!=null) return bindSecondClauseArgument(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
    }
   public  Flowable bindSecondClauseArgument(Compound exp, Frame cframe, Environment env, Globals globals){
// Requires exactly one argument: for (H x), m38530 is bound to x, while (H) or (H x y) fail.
if(exp!=Compound.nil && exp.cdr==Compound.nil){
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530,exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
    }
   public  Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals){
// The first clause needs functor m38418, then checks its argument list.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418))!=null) return matchFirstClauseArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
    }
   public  Flowable matchFirstClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals){
// An empty argument list fails; otherwise the first argument must match the receiver shape, and
// each resulting frame is flat-mapped through call label 0 with the remaining arguments.
if(exp!=Compound.nil){
				return matchReceiver(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals)
						);
			} else return KStream.theEmptyStream;
    }
   public  Flowable bindComparedArgument(Compound exp, Frame cframe, Environment env, Globals globals){
// After the receiver, exactly one argument must remain; it is bound to m38530, the same name the
// second clause uses.
if(exp!=Compound.nil && exp.cdr==Compound.nil){
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530,exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
    }
   public  Flowable matchReceiver(Sexp exp, Frame cframe, Environment env, Globals globals){
// The receiver must itself be a compound with functor z138415.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415))!=null) return bindReceiverParts(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
    }
   public  Flowable bindReceiverParts(Compound exp, Frame cframe, Environment env, Globals globals){
// Exactly two parts are required: for (G a b), z138411 gets a and m38412 gets b; (G a) or (G a b
// c) yield the empty stream.
if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412,exp.car));
				exp=exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
    }
          /// <summary>
          /// Continuation for flatmap: the casts read state as the remaining arguments, environment
          /// and globals, in the order they were given to GenericInternalFunction, and arg is the
          /// frame produced by the receiver match.
          /// </summary>
          public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable rv = null;
            switch(label)
            {
            case 0:
            // Any label other than 0 leaves rv null.
            rv =  bindComparedArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
            }
            return rv;
        }
} // class
} // namespace
