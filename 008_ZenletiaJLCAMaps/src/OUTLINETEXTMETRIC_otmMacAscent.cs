/*
 * Defines three closure classes for the Kablok runtime that share one shape and differ only in
 * their helper method numbers and in the xxxxx constant they pass on (m654, m664, m674). Each
 * apply matches its arguments against the pattern named by xxxx.m8 in the closure's captured
 * environment, takes the head of that binding and tests it. The head must pass the functor check
 * against xxxx.m30 and have exactly two further elements. On a match, those two elements are bound
 * as xxxx.m26 and xxxx.z127 in a fresh frame adjoined to the environment, z113 is forced for its
 * effects, and the result comes from m16 applied to (m32 of the m26 value) followed by the xxxxx
 * constant. Otherwise the fallback branch yields Compound.nil or Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    ///  (defmachine OUTLINETEXTMETRIC_otmMacAscent COM.ms.win32.OUTLINETEXTMETRIC_otmMacAscent? [COM.ms.win32.OUTLINETEXTMETRIC_otmMacAscent lhs ] world)
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmMacAscent : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Keeps the given environment as the closure's environment; apply later reads it back as
        /// this.env, so it is the scope every lookup in this class starts from.
        /// </summary>
        public com_ms_win32_OUTLINETEXTMETRIC_otmMacAscent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Entry point when the closure is called. The exp parameter is not read here; only args
        /// and globals reach the rest of the chain.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The local env shadows the inherited field, so the bindings made below stay local to
            // this call and the closure's own environment is not replaced.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            // ((args) [COM.ms.win32.OUTLINETEXTMETRIC_otmMacAscent? lhs])
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, 
                        args, 
                        this.env);
            // m650 needs the binding for xxxx.m8 that mmpat has just made, so the pattern match
            // must come first.
            return m650(env, globals);
        }
        
        /// <summary>
        ///  rhs with (COM.ms.win32.OUTLINETEXTMETRIC_otmMacAscent lhs)
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m650(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Takes the first element of whatever args were bound to under xxxx.m8. This head is
            // the single value that both match attempts below test.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __match_symbol_tmp_0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __match_symbol_temp_exp_0 = null;
            // Matching starts from the empty PairFrame.nil, so the frame that comes back holds
            // only the bindings m652 adds (xxxx.m26 and xxxx.z127).
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __match_symbol_temp_frame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // m652 signals failure by returning KStream.theEmptyStream, and the test compares by
            // reference against that instance. Any other value counts as a match.
            if ((__match_symbol_temp_exp_0 = m652(__match_symbol_tmp_0, __match_symbol_temp_frame_0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the returned value is cast to Frame and adjoined, which puts the
                // xxxx.m26 and xxxx.z127 bindings in scope for z1653.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__match_symbol_temp_exp_0.getHead())));
                return z1653(env, globals);
            }
            else
            {
                // Fallback when the head did not have the expected functor and length. z1655
                // ignores the expression and hands back the empty frame it was given.
                if ((__match_symbol_temp_exp_0 = z1655(__match_symbol_tmp_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__match_symbol_temp_exp_0.getHead())));
                    // The fallback result is the empty compound, not Globals.FALSE.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                {
                    // Reached only when the fallback frame compares equal to theEmptyStream.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        
        /// <summary>
        ///  [[ , from COM_ms_win32_OUTLINETEXTMETRIC_otmMacAscent---COM_ms_win32_OUTLINETEXTMETRIC_otmMacAscent]]
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1655(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches any expression: it binds nothing and returns the incoming frame unchanged,
            // so the caller's fallback test depends only on what cframe is.
            return cframe;
        }
        
        /// <summary>
        ///  (EQUAL? (COM.ms.win32.OUTLINETEXTMETRIC_otmMacAscent lhs) COM.ms.win32.OUTLINETEXTMETRIC_otmMacAscent?)
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1653(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list holding the xxxx.z1523 value is passed to the xxxx.z113 closure, and
            // forceAllSolutions drains every result. The values are discarded, so only the effects
            // of forcing matter, and they happen before the return value below is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                    null, 
                    globals).forceAllSolutions();
            // Built from the inside out. First, cross with consFunc and nil wraps the xxxx.m26
            // value in a one-element list, and xxxx.m32 is applied to it. Its result is then
            // consed onto the one-element list holding xxxxx.m654. That two-element list goes to
            // xxxx.m16, whose result is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, 
                            globals).cross(
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
                                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m654.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, 
                        globals);
        }
        
        /// <summary>
        ///  [[expr COM_ms_win32_OUTLINETEXTMETRIC_otmMacAscent from COM_ms_win32_OUTLINETEXTMETRIC_otmMacAscent]]
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m652(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression checks exp against xxxx.m30 and returns null on a
            // mismatch. Any other result is treated as a Compound below.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30);
            if (exp != null)
            {
                // Skips the head with cdr and passes only the elements after it to z1651. For
                // example, a compound (F a b) whose head passes the check sends (a b) on.
                return z1651(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                // Reports "no match" with the shared empty-stream sentinel, which m650 tests by
                // reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        ///  (,exp COM_ms_win32_OUTLINETEXTMETRIC_otmMacAscent from COM_ms_win32_OUTLINETEXTMETRIC_otmMacAscent)
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1651(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly two elements. With (a b), xxxx.m26 is bound to a and xxxx.z127 to
            // b. With (a) or (a b c), no binding is made and the empty stream is returned, so m650
            // takes its fallback branch.
            if (exp.Length() == 2)
            {
                // addBinding returns the frame to use next, so the result is reassigned each time;
                // keeping the old cframe would lose the binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                // After one cdr step, car is the second element, which is bound under xxxx.z127.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable result. m650 reads it back through
                // getHead and casts it to Frame.
                return cframe;
            }
            else
            {
                // A length other than two is a failed match, not an error.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
    
    /// <summary>
    ///  (defmachine OUTLINETEXTMETRIC_otmMacDescent COM.ms.win32.OUTLINETEXTMETRIC_otmMacDescent? [COM.ms.win32.OUTLINETEXTMETRIC_otmMacDescent lhs ] world)
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmMacDescent : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Keeps the environment the closure starts from. apply reads it back as this.env when it
        /// binds the arguments.
        /// </summary>
        public com_ms_win32_OUTLINETEXTMETRIC_otmMacDescent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Same flow as the otmMacAscent class, but through m660, m662, z1661, z1663 and z1665. The
        /// only other difference is the constant xxxxx.m664 in the returned call.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This local stands apart from the inherited env field, so each call builds its own
            // scope on top of this.env.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            // ((args) [COM.ms.win32.OUTLINETEXTMETRIC_otmMacDescent? lhs])
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, 
                        args, 
                        this.env);
            // m660 looks up xxxx.m8, so it can only run after mmpat has bound it.
            return m660(env, globals);
        }
        
        /// <summary>
        ///  rhs with (COM.ms.win32.OUTLINETEXTMETRIC_otmMacDescent lhs)
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m660(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The head of the xxxx.m8 binding is the value that both m662 and z1665 test.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __match_symbol_tmp_0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __match_symbol_temp_exp_1 = null;
            // Starting from the empty PairFrame.nil keeps the matched frame limited to the two
            // bindings z1661 adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __match_symbol_temp_frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A result other than the theEmptyStream instance means the head passed both the
            // functor check and the two-element length check.
            if ((__match_symbol_temp_exp_1 = m662(__match_symbol_tmp_0, __match_symbol_temp_frame_1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining puts the xxxx.m26 and xxxx.z127 bindings in scope for z1663's lookups.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__match_symbol_temp_exp_1.getHead())));
                return z1663(env, globals);
            }
            else
            {
                // z1665 accepts anything and returns the frame it receives, here PairFrame.nil.
                if ((__match_symbol_temp_exp_1 = z1665(__match_symbol_tmp_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__match_symbol_temp_exp_1.getHead())));
                    // A head that does not match still yields the empty compound through this
                    // branch.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                {
                    // Taken only if the fallback frame compares equal to theEmptyStream.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        
        /// <summary>
        ///  [[ , from COM_ms_win32_OUTLINETEXTMETRIC_otmMacDescent---COM_ms_win32_OUTLINETEXTMETRIC_otmMacDescent]]
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1665(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Catch-all matcher that neither looks at expr nor adds bindings.
            return cframe;
        }
        
        /// <summary>
        ///  (EQUAL? (COM.ms.win32.OUTLINETEXTMETRIC_otmMacDescent lhs) COM.ms.win32.OUTLINETEXTMETRIC_otmMacDescent?)
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1663(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // All solutions of applying xxxx.z113 to the one-element list of xxxx.z1523 are forced
            // and thrown away, before the returned value is computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                    null, 
                    globals).forceAllSolutions();
            // Returns xxxx.m16 applied to a two-element list. Its first element is xxxx.m32
            // applied to the list of the xxxx.m26 value, and its second is xxxxx.m664.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, 
                            globals).cross(
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
                                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m664.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, 
                        globals);
        }
        
        /// <summary>
        ///  [[expr COM_ms_win32_OUTLINETEXTMETRIC_otmMacDescent from COM_ms_win32_OUTLINETEXTMETRIC_otmMacDescent]]
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m662(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result means exp failed the xxxx.m30 functor check.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30);
            if (exp != null)
            {
                // The cast assumes a non-null result is a Compound. Only the tail after the head
                // goes on to the length check.
                return z1661(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                // Failure uses the same sentinel that m660 compares against by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        ///  (,exp COM_ms_win32_OUTLINETEXTMETRIC_otmMacDescent from COM_ms_win32_OUTLINETEXTMETRIC_otmMacDescent)
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1661(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two elements are needed; one element or three both fail here.
            if (exp.Length() == 2)
            {
                // The first element becomes the value of xxxx.m26, which z1663 later wraps in a
                // list for xxxx.m32.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                // The second element, reached after one cdr step, is bound as xxxx.z127.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                // Returned as a Flowable. m660 recovers it with getHead and a cast to Frame.
                return cframe;
            }
            else
            {
                // A list of the wrong length is not an exception: m660 moves on to its fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
    
    /// <summary>
    ///  (defmachine OUTLINETEXTMETRIC_otmMacLineGap COM.ms.win32.OUTLINETEXTMETRIC_otmMacLineGap? [COM.ms.win32.OUTLINETEXTMETRIC_otmMacLineGap lhs ] world)
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmMacLineGap : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Stores the starting environment that apply later uses as this.env for binding xxxx.m8.
        /// </summary>
        public com_ms_win32_OUTLINETEXTMETRIC_otmMacLineGap(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Third copy of the same shape, using m670, m672, z1671, z1673 and z1675, with xxxxx.m674
        /// as the constant in the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A per-call local, separate from the closure's env field, so bindings do not
            // accumulate on the closure.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            // ((args) [COM.ms.win32.OUTLINETEXTMETRIC_otmMacLineGap? lhs])
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, 
                        args, 
                        this.env);
            // Depends on mmpat having bound xxxx.m8 first.
            return m670(env, globals);
        }
        
        /// <summary>
        ///  rhs with (COM.ms.win32.OUTLINETEXTMETRIC_otmMacLineGap lhs)
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m670(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the xxxx.m8 binding is examined; any further elements are not
            // looked at.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __match_symbol_tmp_0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __match_symbol_temp_exp_2 = null;
            // Empty starting frame, so only the pair of bindings from z1671 comes back.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __match_symbol_temp_frame_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Reference comparison with theEmptyStream separates a match from a failure.
            if ((__match_symbol_temp_exp_2 = m672(__match_symbol_tmp_0, __match_symbol_temp_frame_2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Without this adjoin, the lookup of xxxx.m26 in z1673 would not see the matched
                // value.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__match_symbol_temp_exp_2.getHead())));
                return z1673(env, globals);
            }
            else
            {
                // Fallback matcher that returns PairFrame.nil unchanged.
                if ((__match_symbol_temp_exp_2 = z1675(__match_symbol_tmp_0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(__match_symbol_temp_exp_2.getHead())));
                    // Result of the fallback: the empty compound.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                {
                    // Reached only when the fallback frame equals theEmptyStream.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        
        /// <summary>
        ///  [[ , from COM_ms_win32_OUTLINETEXTMETRIC_otmMacLineGap---COM_ms_win32_OUTLINETEXTMETRIC_otmMacLineGap]]
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1675(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds nothing and ignores expr, so it acts as a wildcard case.
            return cframe;
        }
        
        /// <summary>
        ///  (EQUAL? (COM.ms.win32.OUTLINETEXTMETRIC_otmMacLineGap lhs) COM.ms.win32.OUTLINETEXTMETRIC_otmMacLineGap?)
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1673(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Run purely for effects: every solution is forced and the value is dropped before the
            // real result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                    null, 
                    globals).forceAllSolutions();
            // Same composition as the other two classes: xxxx.m16 gets the xxxx.m32 result for the
            // xxxx.m26 value, followed by xxxxx.m674.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                            null, 
                            globals).cross(
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
                                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m674.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, 
                        globals);
        }
        
        /// <summary>
        ///  [[expr COM_ms_win32_OUTLINETEXTMETRIC_otmMacLineGap from COM_ms_win32_OUTLINETEXTMETRIC_otmMacLineGap]]
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m672(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Checks the head against xxxx.m30. A null return is the only failure signal tested
            // here.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30);
            if (exp != null)
            {
                // The cdr drops the head, so z1671 sees just the argument elements.
                return z1671(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                // Returns the same empty-stream sentinel that m670 tests for.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        ///  (,exp COM_ms_win32_OUTLINETEXTMETRIC_otmMacLineGap from COM_ms_win32_OUTLINETEXTMETRIC_otmMacLineGap)
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1671(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length must be exactly two. For example, (p q) binds xxxx.m26 to p and xxxx.z127 to
            // q.
            if (exp.Length() == 2)
            {
                // The reassignment is needed because addBinding hands back the frame to continue
                // with.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                // After one cdr, car is the second element, stored under xxxx.z127.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                // The frame doubles as the Flowable result, which m670 unwraps with getHead.
                return cframe;
            }
            else
            {
                // Any other length leads m670 to its fallback branch.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
