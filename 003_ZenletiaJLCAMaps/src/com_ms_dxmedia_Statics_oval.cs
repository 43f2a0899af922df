/*
 * Implements one callable closure that picks a result by testing a single argument expression
 * against five pattern clauses in a fixed order. apply binds the incoming arguments to a pattern
 * and reads the bound expression back. m74196 then tries each clause matcher in turn; the first
 * one to return a non-empty stream of frames wins, its first frame is adjoined to the environment,
 * and that clause's body produces the result. Each matcher chain checks a functor, walks the
 * argument list one element at a time, binds names into a frame and filters frames through guard
 * calls. The steps of a chain are linked by flatmap with GenericInternalFunction objects whose
 * integer labels are routed back into call.
 */
using System;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A closure whose logic is split into many small methods that hand control to each other.
    /// apply is the entry point for an invocation. call is re-entered from flatmap whenever a
    /// continuation created in this class, with a label from 0 to 13, is resumed.
    /// </summary>
    public class com_ms_dxmedia_Statics_oval : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Passes the captured environment to the base class. apply later reads it back as
        /// this.env, so names not bound during matching are resolved through it.
        /// </summary>
        public com_ms_dxmedia_Statics_oval(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) { }
        
        /// <summary>
        /// Handles one invocation. args is matched against the pattern z166705 in the captured
        /// environment, and dispatch continues in m74196 with the environment that mmpat returns.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // mmpat starts from the closure's environment, so every name looked up later comes from
            // there, from this binding or from the frames adjoined below.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705 , args, this.env);
            // Dispatch works on the environment returned by mmpat, not on args directly, so
            // anything mmpat binds is visible to every clause matcher and body.
            return m74196(env,globals);}
        /// <summary>
        /// Tries the clauses in a fixed order and returns the body result of the first one that
        /// matches. Clauses 1 and 3 both require functor m66754 and bind the same names, as do
        /// clauses 2 and 4 with functor z166783. Within each pair, the only difference is the
        /// second operand of the m66744 guards: a no-argument z167177 call versus z166745 applied
        /// to a constant. So when an expression passes both guards of a pair, the earlier clause
        /// wins, and reordering the tests changes which body runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74196(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The value bound to z166705 is read back and only its head is kept. That single
            // expression is what every clause below is matched against.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705  ).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // Each clause matcher receives this empty frame and grows it with addBinding as names
            // are bound. Matchers return a stream of frames, and theEmptyStream means no match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Clause 1 is functor m66754 with exactly three arguments, the first being a
            // two-argument m66778 form. The assignment inside the condition keeps the stream for
            // the branch. Only its head frame is adjoined, so when the guards let several frames
            // through, the rest are ignored.
            if ((matchresult=m74210(expr,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { env = env.adjoin(matchresult.getHead());
            // The body of clause 1 runs in the environment extended with the winning frame, where
            // z166775, z166751, m67124 and z167125 are bound.
            return z174211(env,globals);
            }
            else if ((matchresult=z174223(expr,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { env = env.adjoin(matchresult.getHead());
            // Clause 2 is functor z166783 with exactly two guarded arguments. Its body ignores the
            // bound names and returns whatever m66784 yields when applied to an empty argument
            // list.
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            else if ((matchresult=z174237(expr,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { env = env.adjoin(matchresult.getHead());
            // Clause 3 is reached only when clause 1 failed on an expression with the same functor
            // m66754. Its body m74238 differs from clause 1's body only in one constant of the
            // returned expression.
            return m74238(env,globals);
            }
            else if ((matchresult=m74250(expr,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { env = env.adjoin(matchresult.getHead());
            // Clause 4 mirrors clause 2 but uses the other guard operand. It ends in the same
            // no-argument call of m66784, so an expression that passes either clause 2 or clause 4
            // gets the same result.
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            else if ((matchresult=z174251(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { env = env.adjoin(matchresult.getHead());
            // The adjoined frame is not used here. The result is the empty compound, which is
            // distinct from the Globals.FALSE returned when even clause 5 does not match.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Matcher for clause 5. It accepts any expression, binds nothing, and returns the frame it
        /// was given as the match result, without reading expr, env or globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174251( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
        return cframe;
        }
        /// <summary>
        /// Entry matcher of clause 4. It checks for the functor z166783 and then matches the
        /// argument list in z174249. On a functor mismatch it returns theEmptyStream, so m74196
        /// moves on to the final clause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74250(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp lacks the expected functor. Otherwise
            // the result is cast to a compound, and its cdr is treated as the argument list.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783 );
            if ( exp != null )
            {
                // Skips the functor cell and starts on the first argument, using the frame passed
                // in unchanged.
                return z174249((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument of clause 4. It binds the argument to m67124 in m74242 and
        /// filters the frame by the guard in m74244. Each surviving frame then continues through
        /// label 13, which calls m74240 on the remaining arguments. An empty argument list fails at
        /// once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174249(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // flatmap runs the label 13 continuation once per frame the guard let through. The
                // state array carries the rest of the list, env and globals, in the order call
                // casts them.
                return m74244(m74242(exp.car,cframe,env,globals),env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals})));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Final step of clause 4, which requires exactly one argument to be left. For arguments (X
        /// Y), exp here is (Y) and matches. If exp is nil or (Y Z), the result is theEmptyStream,
        /// so clause 4 accepts exactly two arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74240(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both tests are needed: the first rejects a list that is already used up, the second
            // rejects trailing extra arguments.
            if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                { return m74248(m74246(exp.car,cframe,env,globals),env,globals);
                }
            else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Filters a candidate frame through the guard z174245. The guard runs in env adjoined with
        /// the frame, so it sees the new binding of z167125. An empty guard result rejects the
        /// frame. A single result keeps the frame unless it is Globals.FALSE. A multi-valued result
        /// is flatmapped through label 12, which yields the frame once per non-FALSE value. For
        /// example, two non-FALSE values and one FALSE give the frame twice, and m74196 later uses
        /// only the head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74248( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An earlier step has already failed, so the failure is passed through without
            // evaluating the guard.
            if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Evaluating in env.adjoin(matchresult) is what lets the guard see the binding made a
            // step earlier. Using plain env, the guard would not see it.
            result = z174245(env.adjoin(matchresult),globals);
            if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            else
            if ( result.isSingletonStream() )
            { if ( result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
            { result =matchresult; }
                else
                { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            else
                {
                                         // When the guard yields several values, label 12 in call
                                         // maps each value to the frame held in state[0], or to
                                         // theEmptyStream if the value is FALSE.
                                         result = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[]{matchresult})));
                
            }
            // On success the result is the candidate frame itself, not the guard's value, so the
            // next step receives bindings rather than a truth value.
            return result;
        }
        /// <summary>
        /// Guard on the last argument of clause 4. It calls m66744 with the value of z167125 and
        /// the result of applying z166745 to a one-element list holding the constant m67160. The
        /// cross calls with consFunc cons each value onto the rest to build the two-element
        /// argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174245( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745 ).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null, globals);
        }
        /// <summary>
        /// Binds the last argument of clause 4 to z167125 and returns the grown frame as the match
        /// result. It accepts any value, so rejection happens only in the guard that follows.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74246( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125  ,exp ));
            
        return cframe;
        }
        /// <summary>
        /// Same filtering as m74248, but for the first argument of clause 4. The guard is z174241,
        /// applied over m67124, and multi-valued guard results continue through label 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74244(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The frame from m74242 must be adjoined here, otherwise z174241 would not see m67124
            // bound to the argument being tested.
            result = z174241(env.adjoin(matchresult),globals);
            if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            else
            if ( result.isSingletonStream() )
            { if ( result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
            { result =matchresult; }
                else
                { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            else
                {
                                         // Label 11 keeps the frame for each non-FALSE guard value
                                         // and drops it for each FALSE value.
                                         result = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{matchresult})));
                
            }
            return result;
        }
        /// <summary>
        /// Guard on the first argument of clause 4. It is the same m66744 test as z174245, but
        /// applied to m67124 instead of z167125.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174241( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745 ).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null, globals);
        }
        /// <summary>
        /// Binds the first argument of clause 4 to m67124 and returns the grown frame. Every value
        /// is accepted at this step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74242( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124  ,exp ));
            
        return cframe;
        }
        /// <summary>
        /// Body of clause 3. It makes two calls first and then builds the returned value from the
        /// bound operands and constants.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74238(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Calls z171483 on the value that m74198 or z174225 bound to z166775 during the match,
            // and discards the forced result. Statement order makes both forced calls happen
            // before any part of the return expression is evaluated.
            env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Built innermost first. z166821 is called with no arguments and its result is passed
            // to m66732. z166731 is then applied three times, each time pairing the previous
            // result with one constant: m66822, then z166823, then z174239. The second argument of
            // m66766 is m66768 applied to z166795(m67124) and z166795(z167125).
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z174239).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768   ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795   ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124   ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795  ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125  ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);}
        }
        /// <summary>
        /// Entry matcher of clause 3. It uses the same functor m66754 and the same argument shapes
        /// as clause 1 (m74210) and continues in m74236. Only the second operand of the guards
        /// differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174237(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // When this check fails, clauses 1 and 3 are both ruled out, and m74196 goes on to
            // test clause 4.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754 );
            if ( exp != null )
            {
                return m74236((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument of clause 3 with m74226, which requires a two-argument m66778
        /// form. Each frame it yields continues through label 10 into m74224 with the remaining
        /// arguments. No guard applies to this first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74236(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // m74226 returns either the bound frame or theEmptyStream. flatmap therefore runs
                // label 10 at most once per frame, and not at all when the form does not match.
                return m74226(exp.car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new object[]{exp.cdr,env,globals})));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second argument of clause 3. It binds the argument to m67124 in z174229, filters with
        /// z174231, and continues through label 9 into z174227 for the last argument. cframe here
        /// is the frame that already holds z166775 and z166751 from the first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74224(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The guard sees m67124 together with the bindings from the first argument,
                // because z174231 adjoins the whole grown frame.
                return z174231(z174229(exp.car,cframe,env,globals),env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals})));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Last argument of clause 3. It requires exactly one element to be left, which fixes
        /// clause 3 at three arguments in total. It binds that element to z167125 and filters the
        /// frame with z174235.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174227(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: remaining list (Y) passes, while nil or (Y Z) return theEmptyStream and
            // clause 3 is rejected.
            if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                { return z174235(z174233(exp.car,cframe,env,globals),env,globals);
                }
            else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filtering as m74248, with the guard m74232 on z167125. Multi-valued guard results
        /// go through label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174235( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Adjoining the frame makes the fresh z167125 binding visible to m74232.
            result = m74232(env.adjoin(matchresult),globals);
            if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            else
            if ( result.isSingletonStream() )
            { if ( result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
            { result =matchresult; }
                else
                { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            else
                {
                                         // Label 8 yields the frame for each non-FALSE value and
                                         // nothing for FALSE.
                                         result = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{matchresult})));
                
            }
            return result;
        }
        /// <summary>
        /// Guard on the last argument of clause 3. It applies m66744 to the value of z167125 and to
        /// z166745(m67160), the same operand pair shape as the clause 4 guards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74232( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745 ).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null, globals);
        }
        /// <summary>
        /// Binds the last argument of clause 3 to z167125 on top of the frame built so far, and
        /// returns that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174233( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125  ,exp ));
            
        return cframe;
        }
        /// <summary>
        /// Same filtering as m74248, with the guard m74228 on m67124. Multi-valued guard results go
        /// through label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174231( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The frame from z174229 is adjoined so that m74228 sees m67124.
            result = m74228(env.adjoin(matchresult),globals);
            if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            else
            if ( result.isSingletonStream() )
            { if ( result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
            { result =matchresult; }
                else
                { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            else
                {
                                         // Label 7 keeps the frame once per non-FALSE guard value.
                                         result = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{matchresult})));
                
            }
            return result;
        }
        /// <summary>
        /// Guard on the second argument of clause 3. It applies m66744 to the value of m67124 and
        /// to z166745(m67160).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74228( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124   ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745  ).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null, globals);
        }
        /// <summary>
        /// Binds the second argument of clause 3 to m67124 and returns the grown frame. It never
        /// fails by itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174229( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124  ,exp ));
            
        return cframe;
        }
        /// <summary>
        /// Checks that the first argument of clause 3 has the functor m66778 and hands that form's
        /// arguments to z174225. Any other first argument rejects the clause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74226(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778 );
            if ( exp != null )
            {
                return z174225((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments inside the m66778 form and binds them, in order, to
        /// z166775 and z166751. For example, arguments (A B) bind z166775 to A and z166751 to B,
        /// while (A) or (A B C) return theEmptyStream. Neither operand is guarded here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174225(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length is checked before any car or cdr is taken, so a short list cannot be read
            // past its end.
            if (exp.Length()==2)
              {
            {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775  ,exp.car ));
            // Moves to the second argument before binding it.
            exp = exp.cdr;
            // z166751 is bound but none of the bodies shown read it.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751  ,exp.car ));
            exp = exp.cdr;}
              return cframe;}
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry matcher of clause 2. It checks for the functor z166783 and matches the arguments
        /// in m74222. It shares that functor with clause 4 (m74250), which is tried only if this
        /// one fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174223(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783 );
            if ( exp != null )
            {
                // Matching starts at the first argument with the empty frame.
                return m74222((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First argument of clause 2. It binds the argument to m67124 in z174215, filters with
        /// z174217, and continues through label 6 into z174213. An empty argument list fails at
        /// once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74222(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The state array carries the remaining list, env and globals, in the order call
                // casts them for label 6.
                return z174217(z174215(exp.car,cframe,env,globals),env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals})));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Last argument of clause 2. It requires exactly one element to be left, so clause 2
        /// accepts exactly two arguments. It binds that element to z167125 and filters with
        /// z174221.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174213(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: remaining list (Y) passes, while nil or (Y Z) return theEmptyStream.
            if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                { return z174221(z174219(exp.car,cframe,env,globals),env,globals);
                }
            else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filtering as m74248, with the guard m74218 on z167125. Multi-valued guard results
        /// go through label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174221( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The guard must run with the fresh z167125 binding in scope, hence the adjoin.
            result = m74218(env.adjoin(matchresult),globals);
            if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            else
            if ( result.isSingletonStream() )
            { if ( result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
            { result =matchresult; }
                else
                { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            else
                {
                                         // Label 5 keeps the frame for each non-FALSE guard value.
                                         result = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{matchresult})));
                
            }
            return result;
        }
        /// <summary>
        /// Guard on the last argument of clause 2. It applies m66744 to the value of z167125 and to
        /// the result of calling z167177 with no arguments. This no-argument call is what separates
        /// the guards of clauses 1 and 2 from those of clauses 3 and 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74218( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            // z167177 is called anew each time this guard runs, once per candidate frame.
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null, globals);
        }
        /// <summary>
        /// Binds the last argument of clause 2 to z167125 on top of the frame that holds m67124,
        /// and returns it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174219( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125  ,exp ));
            
        return cframe;
        }
        /// <summary>
        /// Same filtering as m74248, with the guard m74214 on m67124. Multi-valued guard results go
        /// through label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174217( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Adjoining the frame from z174215 exposes m67124 to the guard.
            result = m74214(env.adjoin(matchresult),globals);
            if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            else
            if ( result.isSingletonStream() )
            { if ( result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
            { result =matchresult; }
                else
                { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            else
                {
                                         // Label 4 keeps the frame for each non-FALSE guard value.
                                         result = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{matchresult})));
                
            }
            return result;
        }
        /// <summary>
        /// Guard on the first argument of clause 2. It applies m66744 to the value of m67124 and to
        /// the result of calling z167177 with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74214( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null, globals);
        }
        /// <summary>
        /// Binds the first argument of clause 2 to m67124 and returns the frame. It accepts any
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174215( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124  ,exp ));
            
        return cframe;
        }
        /// <summary>
        /// Body of clause 1. It performs the same two forced calls as m74238 and builds a return
        /// value of the same shape. The only difference is that the last constant passed to the
        /// outermost z166731 call is m74212 rather than z174239.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174211(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // z166775 is the first operand of the m66778 form, bound by m74198 during the match.
            // The forced result is discarded.
            env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The inner values are the bindings of m67124 and z167125 from clause 1's frame, so
            // two expressions matching clause 1 differ in the result only through those bound
            // values.
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m74212).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768   ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795   ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124   ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795  ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125  ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);}
        }
        /// <summary>
        /// Entry matcher of clause 1. It checks for the functor m66754 and matches the arguments in
        /// z174209. It is tried before clause 3's matcher, which checks the same functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74210(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754 );
            if ( exp != null )
            {
                // Passes the argument list to z174209, starting from the empty frame.
                return z174209((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument of clause 1 must be a two-argument m66778 form, matched by z174199.
        /// Label 3 then continues into z174197 with the rest of the list. An empty list fails at
        /// once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174209(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // z174199 gives a single frame or theEmptyStream, so the continuation runs at most
                // once.
                return z174199(exp.car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals})));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second argument of clause 1. It binds the argument to m67124 in m74202 and filters with
        /// m74204, whose guard uses the z167177 call. Label 2 then continues into m74200 for the
        /// last argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174197(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Frames reaching label 2 hold z166775, z166751 and m67124.
                return m74204(m74202(exp.car,cframe,env,globals),env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals})));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Last argument of clause 1. It requires exactly one element to be left, binds it to
        /// z167125 in m74206, and filters with m74208.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74200(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: remaining list (Y) passes, while nil or (Y Z) return theEmptyStream, so
            // clause 1 needs exactly three arguments.
            if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                { return m74208(m74206(exp.car,cframe,env,globals),env,globals);
                }
            else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filtering as m74248, with the guard z174205 on z167125. Multi-valued guard results
        /// go through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74208( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The adjoin exposes the new z167125 binding to z174205.
            result = z174205(env.adjoin(matchresult),globals);
            if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            else
            if ( result.isSingletonStream() )
            { if ( result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
            { result =matchresult; }
                else
                { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            else
                {
                                         // Label 1 keeps the frame for each non-FALSE guard value.
                                         result = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{matchresult})));
                
            }
            return result;
        }
        /// <summary>
        /// Guard on the last argument of clause 1. It applies m66744 to the value of z167125 and to
        /// the result of a no-argument z167177 call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174205( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125 ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null, globals);
        }
        /// <summary>
        /// Binds the last argument of clause 1 to z167125 on top of the earlier bindings, and
        /// returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74206( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125  ,exp ));
            
        return cframe;
        }
        /// <summary>
        /// Same filtering as m74248, with the guard z174201 on m67124. Multi-valued guard results
        /// go through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74204(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Adjoining the frame from m74202 lets z174201 see m67124.
            result = z174201(env.adjoin(matchresult),globals);
            if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
            else
            if ( result.isSingletonStream() )
            { if ( result !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
            { result =matchresult; }
                else
                { result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            else
                {
                                         // Label 0 keeps the frame for each non-FALSE guard value.
                                         result = result.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{matchresult})));
                
            }
            return result;
        }
        /// <summary>
        /// Guard on the second argument of clause 1. It applies m66744 to the value of m67124 and
        /// to the result of a no-argument z167177 call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174201( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744 ).apply( env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124   ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177 ).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) , null, globals);
        }
        /// <summary>
        /// Binds the second argument of clause 1 to m67124 and returns the grown frame. It never
        /// fails by itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74202( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124  ,exp ));
            
        return cframe;
        }
        /// <summary>
        /// Checks that the first argument of clause 1 has the functor m66778 and passes that form's
        /// arguments to m74198. Any other first argument rejects clause 1, and clause 3 is still
        /// tried afterwards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174199(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778 );
            if ( exp != null )
            {
                return m74198((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape rule as z174225 for clause 1. The inner form must have exactly two arguments,
        /// bound in order to z166775 and z166751. For example, (A B) binds z166775 to A and z166751
        /// to B.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74198(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Any other length rejects the whole of clause 1 before any guard is evaluated.
            if (exp.Length()==2)
              {
            {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775  ,exp.car ));
            // Steps to the second operand before it is bound.
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751  ,exp.car ));
            exp = exp.cdr;}
              return cframe;}
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Resumes a continuation created by one of the flatmap calls in this class. label selects
        /// the step, state is the array packed when the continuation was created, and arg is the
        /// element being mapped. Labels 0, 1, 4, 5, 7, 8, 11 and 12 are guard filters: arg is one
        /// guard value, and the frame in state[0] is returned unless arg is Globals.FALSE. Labels
        /// 2, 3, 6, 9, 10 and 13 continue a match: arg is the frame so far, and state holds the
        /// remaining list, env and globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // For a label outside 0 to 13, no case assigns matchresult, and null is returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;switch(label)
                {
                    // Created by m74204, the guard on the second argument of clause 1.
                    case 0:
                        // This is a reference comparison with the FALSE object, so any other guard
                        // value counts as success and keeps the frame.
                        if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    // Created by m74208, the guard on the last argument of clause 1.
                    case 1:
                        if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    // Created by z174197. It finishes clause 1 by matching the last argument in
                    // m74200.
                    case 2:
                        // The frame arrives as arg and becomes the cframe of the next step. The
                        // casts rely on the order {rest, env, globals} used when the continuation
                        // was created.
                        matchresult = m74200((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]);
                        break;
                    // Created by z174209. It moves on to the second argument of clause 1.
                    case 3:
                        matchresult = z174197((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]);
                        break;
                    // Created by z174217, the guard on the first argument of clause 2.
                    case 4:
                        if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    // Created by z174221, the guard on the last argument of clause 2.
                    case 5:
                        if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    // Created by m74222. It finishes clause 2 by matching the last argument in
                    // z174213.
                    case 6:
                        matchresult = z174213((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]);
                        break;
                    // Created by z174231, the guard on the second argument of clause 3.
                    case 7:
                        if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    // Created by z174235, the guard on the last argument of clause 3.
                    case 8:
                        if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    // Created by m74224. It finishes clause 3 by matching the last argument in
                    // z174227.
                    case 9:
                        matchresult = z174227((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]);
                        break;
                    // Created by m74236. It moves on to the second argument of clause 3.
                    case 10:
                        matchresult = m74224((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]);
                        break;
                    // Created by m74244, the guard on the first argument of clause 4.
                    case 11:
                        if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    // Created by m74248, the guard on the last argument of clause 4.
                    case 12:
                        if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    // Created by z174249. It finishes clause 4 by matching the last argument in
                    // m74240.
                    case 13:
                        matchresult = m74240((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[ 0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[ 1 ], (Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2 ]);
                        break;
                }
            // flatmap uses this value as the contribution of one element. A filter label gives the
            // frame or theEmptyStream, and a continue label gives the next step's stream of
            // frames.
            return matchresult;
        }
    }
}
