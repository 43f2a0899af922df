/*
 * Computes a result from a call's argument by trying three patterns in order and using the first
 * that fits. apply binds the arguments to m67056, and m67584 takes the head of that binding and
 * passes it to m67588, m67590 and z167591. Each matcher returns a Frame or KStream.theEmptyStream,
 * and a frame that matches is adjoined to the environment before the result is chosen.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public   class  java_net_HttpURLConnection_getErrorStream:ClosureAtom
    {


        public  java_net_HttpURLConnection_getErrorStream(Environment env) : base (env)    {
        }    
 
        #region Eval: apply
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
        
            Environment xframe = null;
            xframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);            
            // The environment from mmpat, holding m67056, is the only state m67584 reads from.
            return m67584(xframe, globals);
            
        
        }
        #endregion       
        #region Eval Helper: generated
public     Flowable m67584(Environment env,Globals globals){

	Sexp xexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead(); Flowable x_pec_value = null;
	Frame x_pec_frame = PairFrame.nil;
	// The order matters, because z167591 accepts anything and must come last.
	if ((x_pec_value = m67588(xexp,x_pec_frame,env,globals)) != KStream.theEmptyStream){
		env = env.adjoin(x_pec_value.getHead());
		// A z167079 form wrapping an m67158 form with two arguments gives the value of m67060,
		// looked up in the extended environment. The names it binds, z167155 and z167075, are not
		// used in this result.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);} else if ((x_pec_value = m67590(xexp,x_pec_frame,env,globals)) != KStream.theEmptyStream){
		env = env.adjoin(x_pec_value.getHead());
		// If the head is z167183 with no arguments, the result comes from m67184 applied to an
		// empty list.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184).apply(Compound.nil,null,globals);} else if ((x_pec_value = z167591(xexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
		env = env.adjoin(x_pec_value.getHead());
		// Whatever the first two patterns reject falls through to z167591, which gives the empty
		// list.
		return Compound.nil;} else return Globals.FALSE;
}
public     Flowable z167591(Sexp expr,Frame cframe,Environment env,Globals globals){
	return cframe;
}
public     Flowable m67590(Sexp exp,Frame cframe,Environment env,Globals globals){
	// A failed z167183 functor check yields the empty stream, and otherwise the argument list goes
	// to z167589, which accepts only Compound.nil.
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183)) != null) return z167589(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public     Flowable z167589(Compound exp,Frame cframe,Environment env,Globals globals){
	if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
}
public     Flowable m67588(Sexp exp,Frame cframe,Environment env,Globals globals){
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null) return z167587(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public     Flowable z167587(Compound exp,Frame cframe,Environment env,Globals globals){
	// The argument list must hold exactly one element; for example, (a) passes a to m67586, while
	// () or (a b) fails.
	if (exp != Compound.nil && exp.cdr == Compound.nil) return m67586(exp.car,cframe,env,globals); else return KStream.theEmptyStream;
}
public     Flowable m67586(Sexp exp,Frame cframe,Environment env,Globals globals){
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158)) != null) return z167585(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public     Flowable z167585(Compound exp,Frame cframe,Environment env,Globals globals){
	// The m67158 form needs exactly two arguments, bound in order to z167155 and z167075, and any
	// other length fails the whole first pattern.
	if (exp.Length() == 2){
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155,(Flowable)exp.car)); exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car)); exp = exp.cdr;
		return cframe;} else return KStream.theEmptyStream;
}
        #endregion

    }
}
