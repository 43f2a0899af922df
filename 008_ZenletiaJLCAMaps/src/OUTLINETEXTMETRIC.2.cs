/*
 * Three closures for the Kablok runtime share one rewrite rule and differ only in the constant
 * they put into the result: xxxxx.m594, m604 or m614. When applied, each closure matches its
 * argument list against pattern xxxx.m8 and takes the first value now bound to m8. It then checks
 * that this value is a compound headed by functor xxxx.m30 with exactly two arguments. On a match,
 * the two arguments are bound to m26 and z127 in a fresh frame. The function bound to z113 is then
 * run to exhaustion, and the function bound to m16 is applied to m32's result and the class
 * constant. If the value does not match, a fallback frame decides between Compound.nil and
 * Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    
    
    /// <summary>
    /// Closure whose result pairs m32's output with the constant xxxxx.m594; its shape and control
    /// flow are repeated in the two classes below.
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmFiller4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The captured environment goes to ClosureAtom, and apply later matches arguments against
        /// it.
        /// </summary>
        public com_ms_win32_OUTLINETEXTMETRIC_otmFiller4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Entry point used by the evaluator; the exp parameter is ignored, and only args and the
        /// captured environment drive the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
            // mmpat matches the whole argument list against pattern m8 and returns an extended
            // environment, so m590 can read the match back by looking up m8.
            newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return this.m590(newEnv, globals);
        }
        
        /// <summary>
        /// Tries the functor rule (m592) first and falls back to z1595. The first attempt that
        /// yields something other than the exact theEmptyStream object wins, because both checks
        /// compare references, not contents.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m590(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of m8's value is inspected, so any further solutions the lookup might
            // carry are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The rule starts from the empty PairFrame, so the frame built by z1591 holds exactly
            // the two bindings it adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For input (F a b), where F is the m30 functor, m592 returns a frame binding m26 to a
            // and z127 to b. For (F a) or any other head, it returns theEmptyStream and control
            // moves to the fallback.
            if ((object)(res = this.m592(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the successful result is cast to Frame and adjoined, making m26 and
                // z127 visible to the lookups in z1593.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                // The matched case builds its answer from the newly adjoined bindings.
                return this.z1593(env, globals);
            }
            else if ((object)(res = this.z1595(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The fallback frame is adjoined the same way as in the matched branch, keeping
                // the two success paths parallel.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                // Reaching this branch means the input did not have the m30 shape but the fallback
                // still succeeded, and the result is the empty compound.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // Reached only when the fallback result is the very theEmptyStream object.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// The fallback rule ignores the expression and returns the frame it is given unchanged.
        /// Whether m590 goes on to return nil or FALSE therefore depends only on the identity of
        /// PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1595(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Produces the rewritten value once m26 and z127 are in scope. The function bound to z113
        /// is applied to z1523's value purely for its effects, and all of its solutions are forced
        /// before the result expression runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1593(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions drains the lazy result so that every effect happens now; the
            // returned stream is discarded.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Applies m32 to a list built from m26's value. That result, followed by the constant
            // xxxxx.m594, forms the argument list for the function bound to m16, whose stream
            // becomes the closure's result.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m594)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Shape test for the expression: the functor must be m30. On success the argument list
        /// after the functor goes on to z1591, which checks the argument count and builds the
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m592(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null on a mismatch, otherwise the expression to
            // continue with, so exp is reassigned and tested in one step.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                // The cast is safe only because the functor check passed; cdr drops the functor so
                // z1591 sees just the arguments.
                return this.z1591(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                // A functor mismatch is reported as the shared empty-stream object, which m590
                // detects by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the two arguments of a matched expression into cframe. Any other count fails, with
        /// no partial bindings, because the length is checked before any binding is added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1591(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length must be exactly 2. For arguments (a b c), Length is 3 and the rule fails,
            // even though the first two positions exist.
            if ((exp.Length() == 2))
            {
                // The first argument is bound to m26, which z1593 later reads as the input to m32.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Advances past the first argument so the next car is the second one.
                exp = exp.cdr;
                // The second argument is bound to z127 in the same frame, on top of the m26
                // binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame itself is returned as the success value, and m590 retrieves it via
                // getHead.
                return cframe;
            }
            else
            {
                // Failure on the wrong argument count follows the same empty-stream convention as
                // the functor check.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
    
    /// <summary>
    /// Same rule as otmFiller4, except that the constant placed after m32's result is xxxxx.m604.
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmFiller5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmFiller5(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Arguments are matched against pattern m8 in the captured environment, and evaluation
        /// then continues in m600.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
            newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return this.m600(newEnv, globals);
        }
        
        /// <summary>
        /// Order matters: m602 is tried before the fallback z1605. A compound with functor m30 and
        /// two arguments therefore never reaches the nil-or-FALSE decision.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m600(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Takes the first value bound to m8 after matching; this is the expression being
            // tested.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Success is any result that is not the exact theEmptyStream instance.
            if ((object)(res = this.m602(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the frame from z1601 exposes m26 and z127 to z1603.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                return this.z1603(env, globals);
            }
            else if ((object)(res = this.z1605(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The fallback branch also adjoins its frame before returning the empty compound.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // FALSE is the result only when both the rule and the fallback yield the
                // empty-stream object.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Returns the supplied empty PairFrame untouched, whatever the expression is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1605(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Forces every solution of z113 applied to z1523's value before building the result, so
        /// those effects happen before m16 runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1603(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // The argument list for m16 is m32's result on m26's value followed by xxxxx.m604;
            // this constant is the only difference from otmFiller4.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m604)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Requires functor m30; a mismatch short-circuits to theEmptyStream without touching
        /// cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m602(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null return from the helper means the functor did not match.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                // Passes only the arguments after the functor, as a Compound, to the length and
                // binding step.
                return this.z1601(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the m26 and z127 bindings only for a two-element argument list. For (x y), m26
        /// gets x and z127 gets y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1601(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // With zero, one or three or more arguments, the rule fails as a whole.
            if ((exp.Length() == 2))
            {
                // m26 receives the first argument; z1603 later reads it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // z127 receives the second argument, after exp has advanced one position.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                // A wrong argument count yields the shared empty stream, which sends m600 to its
                // fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }

    /// <summary>
    /// Third variant of the same rule, whose result carries the constant xxxxx.m614.
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmfsSelection : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmfsSelection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Binds the incoming arguments through pattern m8 before dispatching to m610.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
            newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return this.m610(newEnv, globals);
        }
        
        /// <summary>
        /// The same two-step dispatch as m590: the functor rule first, then the fallback that
        /// chooses between nil and FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m610(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (F p q), where F is the m30 functor, m612 succeeds with m26 bound to p and z127
            // bound to q, and z1613 runs.
            if ((object)(res = this.m612(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The successful frame must be adjoined before z1613, because z1613 reads m26 by
                // variable lookup.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                return this.z1613(env, globals);
            }
            else if ((object)(res = this.z1615(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())));
                // Non-matching input that passes the fallback yields the empty compound rather
                // than a rewritten value.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // Final outcome when neither attempt produces a non-empty result.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Accepts any expression and hands back the empty frame it was given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1615(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Runs z113 on z1523's value to completion, then builds the result from m32, m26 and
        /// xxxxx.m614 via m16.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1613(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // All solutions of this call are forced and discarded, so only its effects matter.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // m16 is applied to a two-element argument list: m32's output for m26's value, then
            // xxxxx.m614.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m614)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Functor test against m30 that gates the two-argument binding in z1611.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m612(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                // The functor check guarantees exp is a Compound here; cdr yields the argument
                // list.
                return this.z1611(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Two-argument binder: both bindings are added or neither is, since the length is checked
        /// first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1611(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two arguments are required; for example, (p) fails because its Length is 1.
            if ((exp.Length() == 2))
            {
                // The first argument becomes m26's value.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The second argument becomes z127's value in the same frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                // Returns the shared empty stream so that m610 falls back to z1615.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
