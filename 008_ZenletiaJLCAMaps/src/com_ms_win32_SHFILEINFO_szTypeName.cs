/*
 * Matches the first argument against a pattern made of a fixed functor and exactly two elements,
 * binding those elements to m26 and z127, and builds a result from the first element. apply binds
 * the arguments into the captured environment, and m5116 then tries m5118 with z15117 before the
 * catch-all z15121. On a match, z15119 forces a side-effect call and returns m16 applied to m32 of
 * the first element, paired with the constant m5120. The matching logic and the shape of the
 * result are the same as in the szDisplayName closure, and only that constant differs.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.parser.sexpressions;


using com_ms_win32_SHFILEINFO_szTypeName = Zenletia.JLCA.Maps.com_ms_win32_SHFILEINFO_szTypeName;

namespace Zenletia.JLCA.Maps
{
	///<summary>
	/// Wrapper for the Closure class.
	///</summary>
	
	public class com_ms_win32_SHFILEINFO_szTypeName:ClosureAtom {
		
		/// <summary>
		/// Each call's parameters are bound into this stored environment, not into the caller's.
		/// </summary>
		public com_ms_win32_SHFILEINFO_szTypeName(Environment env):base(env) {}
		
		// (fn [a b]
		//	(smatch [(com.ms.win32.SHFILEINFO. szTypeName symbolname) a])
		//	)

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// The bound parameters live only in newEnv, and m5116 reads the argument list back
			// from there under m8.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return m5116(newEnv, globals);
		}
        /* 2) pattern */
        // ((com.ms.win32.SHFILEINFO. szTypeName symbolname) a)
        public Flowable m5116(Environment env, Globals globals)
        {
            // getHead selects just the first argument, so the second argument never influences the
            // match.
            Sexp exprArg = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable frame = null;

            // 3) local frame
            Frame cframe = PairFrame.nil;

            // attempt to match the first pattern to given expresison
            if((frame = m5118(exprArg, cframe, env, globals))!=KStream.theEmptyStream)
            {
                // generate environment from frame attained
                env = env.adjoin((Frame) frame.getHead());
                // Adjoining before z15119 runs is what makes the m26 binding resolvable inside it.
                return z15119(env, globals);

                // attempt to match the second pattern to the rest of the
                // expression
            }else
                if((frame = z15121(exprArg, PairFrame.nil, env, globals))
                            !=KStream.theEmptyStream)
                {
                    // generate environment from frame attained
                    env = env.adjoin((Frame) frame.getHead());
                    return Compound.nil;
                }
                // both pattern match failed
                return Globals.FALSE;
        }
        /// <summary>
        /// Ignores expr entirely and returns the incoming frame, so it serves as the
        /// always-accepting fallback case.
        /// </summary>
        public Flowable z15121(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            //---------- If return {true}-------------
            // (. (com.ms.win32.SHFILEINFO. szTypeName symbolname))
            return cframe;
            // {local-frame}

        }
        public Flowable z15119(Environment env, Globals globals)
        {
            // The value from this call is discarded; forceAllSolutions runs the whole lazy stream
            // so its effects complete first.
            env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross(
                        Compound.consFunc,Compound.nil),null,globals).forceAllSolutions(); //f1
            // For example, a matched (F A B) produces m16 applied to (m32(A) m5120), where each
            // cross(Compound.consFunc, tail) places a value in front of a list.
            return env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
                env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(
                        Compound.consFunc,Compound.nil),null,globals).cross(
                        Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m5120).cross(Compound.consFunc,Compound.nil)),null,globals); //f2
        } // ---11---
        // Chain of responsibility for the 3 cond of the Closure if

        public Flowable m5118(Sexp exp, Frame cframe, Environment env, Globals globals) { //body26
    //-----------10-2-------------
if((exp 
= WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null) { return 
z15117(((Compound)exp).cdr,cframe,env,globals); } //precondition
 return KStream.theEmptyStream;

        } // ---10---
        public Flowable z15117(Compound exp, Frame cframe, Environment env, Globals globals) { //body28
    //-----------11-1-------------
if(exp
.Length()==2) { cframe = cframe.addBinding(
new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp
.car));
exp = exp
.cdr;
// The second element, reached through cdr, is bound to z127, so that frame holds both pattern
// variables.
cframe = cframe.addBinding(
new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp
.car));
exp = exp
.cdr;
return 
cframe; } //precondition
 return KStream.theEmptyStream;

        } // ---11---
}
}
