/*
 * Matches argument expressions whose functor is shell.m5640 and produces a stream of binding
 * frames, where the empty stream means no match. Each entry point (m8400, m8388, z18377) checks
 * the functor, binds the first argument to shell.m5632 and passes the second through a binder and
 * a guard, then hands every surviving frame and the remaining arguments to a
 * GenericInternalFunction continuation tagged with a number. Guards evaluate in the environment
 * extended with the candidate frame, so they see the fresh bindings. The three entry points have
 * the same structure and differ in their binders, their guards and their continuation tags.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using shell = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx;
namespace Zenletia.JLCA.Maps {
    public partial class com_ms_util_Timer_Timer : ClosureAtom {
        #region 3
        /// <summary>
        /// Entry point: WfeHelper.wfeFunctorCheckExpression returns null when exp does not have
        /// shell.m5640 as its functor, and then no frames are produced; otherwise only the argument
        /// list (cdr) goes on to z18399.
        /// </summary>
        public Flowable m8400( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, shell.m5640)) != null)
                return z18399((( Compound)( object)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        
        #endregion
        
        #region 5
        /// <summary>
        /// Needs at least two arguments, and a shorter list yields the empty stream. For (a b
        /// rest...), a is bound to shell.m5632 and b is bound to shell.m5636 by m8392 and guarded
        /// by m8394; each frame that passes is flatmapped into continuation 66 together with
        /// (rest...).
        /// </summary>
        public Flowable z18399( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if(exp!= Compound.nil){
                // The rebinding of cframe means the second argument's binding is layered on a
                // frame that already holds this one.
                cframe = cframe.addBinding( new Binding(shell.m5632, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if(exp!= Compound.nil){
                return m8394(m8392(exp.car, cframe, env, globals), env, globals).flatmap( new GenericInternalFunction(this, 66, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Accepts exactly one argument: both nil and a list of two or more give the empty stream.
        /// The single element is bound to shell.z15637 and filtered by the guard in m8398.
        /// </summary>
        public Flowable m8390( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if(exp!= Compound.nil && exp.cdr== Compound.nil)
                return m8398(m8396(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        
        #endregion
        
        #region 7
        /// <summary>
        /// Guard filter. When the guard yields one value, the original frame is kept unless that
        /// value is Globals.FALSE. When it yields several answers, each answer goes to continuation
        /// 65, which also receives the frame.
        /// </summary>
        public Flowable m8398( Flowable matchresult,  Environment env,  Globals globals) {
            if(matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else{
                Flowable checkResult = null;
                // The frame is adjoined to env so that the lookups in z18395 resolve the binding
                // just added by m8396.
                checkResult = z18395(env.adjoin((Frame)(object) matchresult), globals);
                // An empty guard result counts as failure, like FALSE, so the frame is dropped.
                if(checkResult == KStream.theEmptyStream)
                    checkResult = KStream.theEmptyStream;
                else
                    if(checkResult.isSingletonStream())
                        if(checkResult != Globals.FALSE)
                            checkResult = matchresult;
                        else
                            checkResult = KStream.theEmptyStream;
                    else
                        checkResult = checkResult.flatmap( new GenericInternalFunction(this, 65, matchresult));
                return checkResult;
            }
        }
        
        
        /// <summary>
        /// Calls the function bound to shell.z15809 with a two-element list built by consing: the
        /// value of shell.z15637, then the result of calling shell.z15821 with no arguments.
        /// </summary>
        public Flowable z18395( Environment env,  Globals globals) {
            return env.lookupVariable(shell.z15809).apply(env.lookupVariable(shell.z15637).cross(Compound.consFunc, env.lookupVariable(shell.z15821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Binding step that produces a single frame rather than testing anything; the extended
        /// frame is itself returned as the one match result.
        /// </summary>
        public Flowable m8396( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            cframe = cframe.addBinding( new Binding(shell.z15637, exp));
            return cframe;
        }
        
        #endregion
        
        #region 9
        /// <summary>
        /// Same filtering rules as m8398, but the guard is z18391 and the multi-answer continuation
        /// is tag 64.
        /// </summary>
        public Flowable m8394( Flowable matchresult,  Environment env,  Globals globals) {
            if(matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else{
                Flowable checkResult = null;
                checkResult = z18391(env.adjoin((Frame)(object) matchresult), globals);
                if(checkResult == KStream.theEmptyStream)
                    checkResult = KStream.theEmptyStream;
                else
                    if(checkResult.isSingletonStream())
                        if(checkResult != Globals.FALSE)
                            checkResult = matchresult;
                        else
                            checkResult = KStream.theEmptyStream;
                    else
                        checkResult = checkResult.flatmap( new GenericInternalFunction(this, 64, matchresult));
                return checkResult;
            }
        }
        
        
        /// <summary>
        /// Calls shell.z15809 on (value of shell.m5636, result of calling shell.m8196 with no
        /// arguments).
        /// </summary>
        public Flowable z18391( Environment env,  Globals globals) {
            return env.lookupVariable(shell.z15809).apply(env.lookupVariable(shell.m5636).cross(Compound.consFunc, env.lookupVariable(shell.m8196).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        
        #endregion
        
        #region 11
        /// <summary>
        /// Binds shell.m5636 to the second argument; the frame it returns is what m8394 and m8382
        /// then test.
        /// </summary>
        public Flowable m8392( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            cframe = cframe.addBinding( new Binding(shell.m5636, exp));
            return cframe;
        }
        
        
        #endregion
        
        #region 13
        /// <summary>
        /// Runs two calls to completion for their effects and discards their answers: shell.m5660
        /// on the value of shell.z15637, then shell.z15661 with no arguments. Only after both have
        /// run does it build the returned result.
        /// </summary>
        public Flowable z18389( Environment env,  Globals globals) {
            env.lookupVariable(shell.m5660).apply(env.lookupVariable(shell.z15637).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(shell.z15661).apply(Compound.nil, null, globals).forceAllSolutions();
            // Nested call: shell.z15769 receives a one-element list holding shell.m5662 applied to
            // (shell.m5770(), shell.z15665()).
            return env.lookupVariable(shell.z15769).apply(env.lookupVariable(shell.m5662).apply(env.lookupVariable(shell.m5770).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(shell.z15665).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        
        
        /// <summary>
        /// Second entry point with the same functor check as m8400; matching arguments go to
        /// z18387.
        /// </summary>
        public Flowable m8388( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, shell.m5640)) != null)
                return z18387((( Compound)( object)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        
        #endregion
        
        #region 15
        /// <summary>
        /// Same shape as z18399: it binds the first argument to shell.m5632, checks the second with
        /// m8380 and m8382, and flatmaps the survivors into continuation 63 with the remaining
        /// arguments.
        /// </summary>
        public Flowable z18387( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if(exp!= Compound.nil){
                cframe = cframe.addBinding( new Binding(shell.m5632, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if(exp!= Compound.nil){
                return m8382(m8380(exp.car, cframe, env, globals), env, globals).flatmap( new GenericInternalFunction(this, 63, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Single-argument form paired with m8386, under the same exactly-one-element rule as
        /// m8390.
        /// </summary>
        public Flowable m8378( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if(exp!= Compound.nil && exp.cdr== Compound.nil)
                return m8386(m8384(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        
        #endregion
        
        #region 17
        /// <summary>
        /// Same filtering rules as m8398, with z18383 as the guard and continuation tag 62.
        /// </summary>
        public Flowable m8386( Flowable matchresult,  Environment env,  Globals globals) {
            if(matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else{
                Flowable checkResult = null;
                checkResult = z18383(env.adjoin((Frame)(object) matchresult), globals);
                if(checkResult == KStream.theEmptyStream)
                    checkResult = KStream.theEmptyStream;
                else
                    if(checkResult.isSingletonStream())
                        if(checkResult != Globals.FALSE)
                            checkResult = matchresult;
                        else
                            checkResult = KStream.theEmptyStream;
                    else
                        checkResult = checkResult.flatmap( new GenericInternalFunction(this, 62, matchresult));
                return checkResult;
            }
        }
        
        
        /// <summary>
        /// Differs from z18395 only in the zero-argument call: shell.z18201 in place of
        /// shell.z15821.
        /// </summary>
        public Flowable z18383( Environment env,  Globals globals) {
            return env.lookupVariable(shell.z15809).apply(env.lookupVariable(shell.z15637).cross(Compound.consFunc, env.lookupVariable(shell.z18201).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Binds shell.z15637, as m8396 does.
        /// </summary>
        public Flowable m8384( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            cframe = cframe.addBinding( new Binding(shell.z15637, exp));
            return cframe;
        }
        
        
        #endregion
        
        #region 19
        /// <summary>
        /// Filter for the second argument of z18387: guard z18379, multi-answer continuation tag
        /// 61.
        /// </summary>
        public Flowable m8382( Flowable matchresult,  Environment env,  Globals globals) {
            if(matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else{
                Flowable checkResult = null;
                checkResult = z18379(env.adjoin((Frame)(object) matchresult), globals);
                if(checkResult == KStream.theEmptyStream)
                    checkResult = KStream.theEmptyStream;
                else
                    if(checkResult.isSingletonStream())
                        if(checkResult != Globals.FALSE)
                            checkResult = matchresult;
                        else
                            checkResult = KStream.theEmptyStream;
                    else
                        checkResult = checkResult.flatmap( new GenericInternalFunction(this, 61, matchresult));
                return checkResult;
            }
        }
        
        
        /// <summary>
        /// Same call as z18391: shell.z15809 applied to the value of shell.m5636 and the result of
        /// shell.m8196().
        /// </summary>
        public Flowable z18379( Environment env,  Globals globals) {
            return env.lookupVariable(shell.z15809).apply(env.lookupVariable(shell.m5636).cross(Compound.consFunc, env.lookupVariable(shell.m8196).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        
        #endregion
        
        #region 20
        /// <summary>
        /// Binds shell.m5636, as m8392 does.
        /// </summary>
        public Flowable m8380( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            cframe = cframe.addBinding( new Binding(shell.m5636, exp));
            return cframe;
        }
        
        
        #endregion
        
        #region 21
        /// <summary>
        /// Third entry point with the shell.m5640 functor check; its arguments go to m8376.
        /// </summary>
        public Flowable z18377( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, shell.m5640)) != null)
                return m8376((( Compound)( object)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Needs at least two arguments and binds the first to shell.m5632.
        /// </summary>
        public Flowable m8376( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if(exp!= Compound.nil){
                cframe = cframe.addBinding( new Binding(shell.m5632, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if(exp!= Compound.nil){
                // The second argument is passed to z18369, that result is passed to z18371, and
                // the frames that come out are flatmapped into continuation 60 with the remaining
                // arguments.
                return z18371(z18369(exp.car, cframe, env, globals), env, globals).flatmap( new GenericInternalFunction(this, 60, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion
    }
}
