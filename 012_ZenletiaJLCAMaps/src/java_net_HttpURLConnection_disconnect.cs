/*
 * Computes a result from a call's argument by trying up to three patterns in order and using the
 * first that fits. apply binds the arguments to m67056, and z167571 matches the head of that
 * binding against z167575, m67578 and z167579 in turn. Each matcher returns a Frame of bindings,
 * or KStream.theEmptyStream when the shape does not fit. A frame that matches is adjoined to the
 * environment so the result expression can look up the names it bound.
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
    public   class  java_net_HttpURLConnection_disconnect:ClosureAtom
    {


        public  java_net_HttpURLConnection_disconnect(Environment env) : base (env)    {
        }    
 
        #region Eval: apply
        /// <summary>
        /// MUtils.mmpat binds args under m67056 in an environment built over the closure's env, and
        /// z167571 works only from that new environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
        
            Environment xframe = null;
            xframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);            
            return z167571(xframe, globals);
            
        
        }
        #endregion       
        #region Eval Helper: generated
public     Flowable z167571(Environment env,Globals globals){

	Sexp xexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead(); Flowable x_pec_value = null;
	Frame x_pec_frame = PairFrame.nil;
	// The first non-empty frame wins, so the nested z167079 form is checked before the catch-all
	// z167579, which would otherwise take every input.
	if ((x_pec_value = z167575(xexp,x_pec_frame,env,globals)) != KStream.theEmptyStream){
		// adjoin adds the frame's bindings, which is how z167155 becomes visible to the lookups
		// below.
		env = env.adjoin(x_pec_value.getHead());
		// This evaluates from the inside out, with v bound to z167155. m67084 gets (v), then
		// m67130 gets that result and m67576. z167081 then gets that value and a fresh z167083
		// result, and m67130 adds m20786. Last, z167081 adds a second fresh z167083 result, and
		// its value is returned.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m67576).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m20786).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);} else if ((x_pec_value = m67578(xexp,x_pec_frame,env,globals)) != KStream.theEmptyStream){
		env = env.adjoin(x_pec_value.getHead());
		// This branch is taken when the head is the z167183 functor with no arguments, and it
		// returns m67184 called with an empty argument list.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184).apply(Compound.nil,null,globals);} else if ((x_pec_value = z167579(xexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
		env = env.adjoin(x_pec_value.getHead());
		// z167579 binds nothing, so input that the earlier patterns reject gives the empty list.
		return Compound.nil;} else return Globals.FALSE;
}
/// <summary>
/// This matcher checks nothing, and the frame it gets is the one it returns.
/// </summary>
public     Flowable z167579(Sexp expr,Frame cframe,Environment env,Globals globals){
	return cframe;
}
public     Flowable m67578(Sexp exp,Frame cframe,Environment env,Globals globals){
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183)) != null) return z167577(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public     Flowable z167577(Compound exp,Frame cframe,Environment env,Globals globals){
	if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
}
public     Flowable z167575(Sexp exp,Frame cframe,Environment env,Globals globals){
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null) return m67574(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public     Flowable m67574(Compound exp,Frame cframe,Environment env,Globals globals){
	// There must be exactly one argument: a list of zero or two arguments fails, and the single
	// argument must then be an m67158 form.
	if (exp != Compound.nil && exp.cdr == Compound.nil) return z167573(exp.car,cframe,env,globals); else return KStream.theEmptyStream;
}
public     Flowable z167573(Sexp exp,Frame cframe,Environment env,Globals globals){
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158)) != null) return m67572(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public     Flowable m67572(Compound exp,Frame cframe,Environment env,Globals globals){
	// The m67158 form needs exactly two arguments, the first bound to z167155 and the second to
	// z167075. Each addBinding returns the extended frame, so cframe is reassigned each time.
	if (exp.Length() == 2){
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155,(Flowable)exp.car)); exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car)); exp = exp.cdr;
		return cframe;} else return KStream.theEmptyStream;
}
        #endregion

    }
}
