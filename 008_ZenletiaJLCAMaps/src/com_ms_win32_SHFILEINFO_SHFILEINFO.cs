/*
 * Matches the first argument of a call against a pattern whose head is one fixed functor followed
 * by exactly one element, and builds a nested call result when it matches. apply binds the call's
 * arguments into the captured environment, and z15097 then tries two patterns in order. The first
 * pattern is z15099, which checks the functor, followed by m5098, which checks the arity and binds
 * the element. On success m5100 first runs a side-effect call and then evaluates the nested
 * expression. Otherwise the catch-all z15101 applies and the closure returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.parser.sexpressions;


using com_ms_win32_SHFILEINFO_SHFILEINFO = Zenletia.JLCA.Maps.com_ms_win32_SHFILEINFO_SHFILEINFO;

namespace Zenletia.JLCA.Maps
{
	///<summary>
	/// Wrapper for the Closure class.
	///</summary>
	
	public class com_ms_win32_SHFILEINFO_SHFILEINFO:ClosureAtom {
		
		/// <summary>
		/// The environment given here is the one that apply later binds parameters into, so every
		/// call starts from this same captured scope.
		/// </summary>
		public com_ms_win32_SHFILEINFO_SHFILEINFO(Environment env):base(env) {}
		
		// (fn [a b]
		//	(smatch [(com.ms.win32.SHFILEINFO. .) a])
		//	)

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// Arguments are bound into this.env, the closure's own scope, not the caller's, and
			// every later lookup in this closure goes through the resulting newEnv.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return z15097(newEnv, globals);
		}
        /* 2) pattern */
        // ((com.ms.win32.SHFILEINFO. .) a)
        public Flowable z15097(Environment env, Globals globals)
        {
            // Only the head of the bound argument list is matched, so a second argument, if given,
            // is never looked at.
            Sexp exprArg = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable frame = null;

            // 3) local frame
            Frame cframe = PairFrame.nil;

            // attempt to match the first pattern to given expresison
            if((frame = z15099(exprArg, cframe, env, globals))!=KStream.theEmptyStream)
            {
                // generate environment from frame attained
                env = env.adjoin((Frame) frame.getHead());
                // The frame from the successful match is adjoined first so that bindings such as
                // z127 are visible while m5100 evaluates.
                return m5100(env, globals);

                // attempt to match the second pattern to the rest of the
                // expression
            }else
                if((frame = z15101(exprArg, PairFrame.nil, env, globals))
                            !=KStream.theEmptyStream)
                {
                    // generate environment from frame attained
                    env = env.adjoin((Frame) frame.getHead());
                    // The fallback yields an empty list, so callers can tell a non-matching
                    // argument from a real result.
                    return Compound.nil;
                }
                // both pattern match failed
                return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression: it never inspects expr and hands back the frame it was given
        /// with no new bindings.
        /// </summary>
        public Flowable z15101(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            //---------- If return {true}-------------
            // (. (com.ms.win32.SHFILEINFO. .))
            return cframe;
            // {local-frame}

        }
        public Flowable m5100(Environment env, Globals globals)
        {
            // The result of this call is thrown away; forceAllSolutions makes the lazy stream run
            // fully, so its effects happen before the returned expression below is built.
            env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross(
                        Compound.consFunc,Compound.nil),null,globals).forceAllSolutions(); //f1
            // Reading from the inside out, x.cross(Compound.consFunc, tail) puts x in front of
            // tail. Here m18() is wrapped as a one-item list for z117, and that result is paired
            // with the constant m5062 to call m16. That value is then paired with m236() to call
            // z1235, and the result is passed alone to m234.
            return env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(
                env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
                env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
                env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(
                Compound.nil,null,globals).cross(
                        Compound.consFunc,Compound.nil),null,globals).cross(
                        Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m5062).cross(Compound.consFunc,Compound.nil)),null,globals).cross(
                        Compound.consFunc,env.lookupVariable(
                                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(
                        Compound.nil,null,globals).cross(
                        Compound.consFunc,Compound.nil)),null,globals).cross(
                        Compound.consFunc,Compound.nil),null,globals); //f2
        } // ---11---
        // Chain of responsibility for the 3 cond of the Closure if

        public Flowable z15099(Sexp exp, Frame cframe, Environment env, Globals globals) {
// wfeFunctorCheckExpression returns null when the head does not match m232. On success, the
// matched expression's cdr, meaning the elements after the functor, goes on to the arity check.
if((exp 
= WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=null) { return 
m5098(((Compound)exp).cdr,cframe,env,globals); } //precondition
 return KStream.theEmptyStream;

        }
        public Flowable m5098(Compound exp, Frame cframe, Environment env, Globals globals) {
// Only a one-element tail passes. For example, (F x) binds z127 to x, while (F) or (F x y) returns
// the empty stream and makes z15097 try the fallback.
if(exp!=Compound.nil && exp
.cdr==Compound.nil) { cframe = cframe.addBinding(
new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp
.car));
return 
cframe; } //precondition
 return KStream.theEmptyStream;

        }
		}
}
