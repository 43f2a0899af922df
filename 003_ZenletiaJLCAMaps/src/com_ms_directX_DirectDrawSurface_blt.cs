/*
 * Implements one callable rule for the Kablok evaluator. apply binds the incoming argument list by
 * pattern, and m36802 takes the head of that binding and tries three shapes in a fixed order. The
 * first shape is a z133097 form whose first argument is an m33092 form of two elements, followed
 * by four more arguments; it is matched through z136807, m36806, z136805, m36804 and then z136803,
 * reached through the flatmap continuation that call dispatches. The second shape is an m33104
 * form with exactly four arguments, matched by m36810 and z136809, and the third is a fallback
 * that does not inspect the expression. Each matcher returns a frame of bindings or
 * KStream.theEmptyStream, and a successful frame is adjoined to the environment before the branch
 * builds its result from functions looked up by name.
 */
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    
    
    /// <summary>
    /// A ClosureAtom whose behaviour lives in apply and call; the environment handed to the
    /// constructor becomes the scope in which the arguments are matched.
    /// </summary>
    public class com_ms_directX_DirectDrawSurface_blt : ClosureAtom
    {
        
        /// <summary>
        /// Only forwards the environment to the base class, where apply later reads it as env.
        /// </summary>
        public com_ms_directX_DirectDrawSurface_blt(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Matching and evaluation are split: the arguments are first bound into a new environment
        /// by pattern, and then m36802 chooses a branch from what was bound; exp is not used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment args_env_mmtch = null;
            // The same m33076 symbol serves as the pattern here and as the variable that m36802
            // reads back, so the two must stay identical.
            args_env_mmtch = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
            return this.m36802(args_env_mmtch, globals);
        }
        
        /// <summary>
        /// Returns the built result of the first shape that matches, Compound.nil from the
        /// fallback, or Globals.FALSE only when even the fallback yields the empty stream.
        /// </summary>
        public Flowable m36802(Environment env, Globals globals)
        {
            // Only the head of the bound argument list is examined, so any further arguments
            // passed to this closure play no part in choosing a branch.
            Sexp temp812 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
            Flowable temp813 = null;
            // cframe_mmtch is never reassigned here, so the second shape also starts from the
            // empty frame and sees no bindings left by a failed first attempt.
            Frame cframe_mmtch = PairFrame.nil;
            // KStream.theEmptyStream is the failure signal; any other result is treated as a
            // stream of frames.
            if ((temp813 = this.z136807(temp812, cframe_mmtch, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the stream is used, so any further matches are ignored;
                // its bindings are then visible to the lookups below.
                env = env.adjoin(((Frame)(temp813.getHead())));
                // Applies m33098 to two values. The first is z133099 applied to m33100 of the
                // m33088 binding and the constant m36808. The second is z133101 applied to four
                // values: m34230 of m33100 of z133093, z133147 of m33080 of z127211 and m33100 of
                // m33094, m34230 of m33100 of z133195, and m33100 of m33196. z133089 is bound by
                // the match but not read here.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc,
                            ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36808)).cross(Compound.consFunc, (Flowable)Compound.nil)),
                        null, globals).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil),
                                null, globals).cross(Compound.consFunc,
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z127211)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc,
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)),
                                null, globals).cross(Compound.consFunc,
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil),
                                null, globals).cross(Compound.consFunc,
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)))),
                            null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)),
                    null, globals);
            }
            else
            {
                // The second shape is tried only after the first one returns the empty stream.
                if ((temp813 = this.m36810(temp812, cframe_mmtch, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(temp813.getHead())));
                    // Applies z133105 to five values: Globals.TRUE, m33106 of z133107 and m33108,
                    // the constant m36808, z133109 of four m33110 triples, and z133245. Each
                    // triple wraps one of the bindings z133093, m33094, z133195 and m33196, in
                    // that order, through MUtils.theexecuting with z133113, then m33112, paired
                    // with z133395 or z133111 in alternation and closed by m33080 of m36240 or
                    // z127211, except that the last triple ends with z133245.
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(
                        ((Sexp)(Globals.TRUE)).cross(Compound.consFunc,
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(((Compound)(Compound.nil)), null, globals).cross(Compound.consFunc,
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(((Compound)(Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)),
                                null, globals).cross(Compound.consFunc,
                            ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36808)).cross(Compound.consFunc,
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(((Compound)(Compound.nil)), null, globals).cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113)), ((Compound)(Compound.nil))), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc,
                                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36240)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))),
                                        null, globals).cross(Compound.consFunc,
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(((Compound)(Compound.nil)), null, globals).cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113)), ((Compound)(Compound.nil))), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc,
                                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z127211)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))),
                                        null, globals).cross(Compound.consFunc,
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(((Compound)(Compound.nil)), null, globals).cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113)), ((Compound)(Compound.nil))), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc,
                                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36240)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))),
                                        null, globals).cross(Compound.consFunc,
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(((Compound)(Compound.nil)), null, globals).cross(Compound.consFunc,
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113)), ((Compound)(Compound.nil))), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc,
                                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(((Compound)(Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))),
                                        null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)))),
                                    null, globals).cross(Compound.consFunc,
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(((Compound)(Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))),
                        null, globals);
                }
                else
                {
                    // Fallback: z136811 hands back the frame it is given, so this branch is taken
                    // whenever PairFrame.nil is not the empty stream.
                    if ((temp813 = this.z136811(temp812, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                    {
                        env = env.adjoin(((Frame)(temp813.getHead())));
                        // The adjoined frame holds no bindings, and the result is the empty list,
                        // not a built expression.
                        return Compound.nil;
                    }
                    else
                    {
                        // Reached only when the fallback's returned frame compares equal to
                        // KStream.theEmptyStream.
                        return Globals.FALSE;
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches without looking at expr: the result is always the incoming cframe unchanged.
        /// </summary>
        public Flowable z136811(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Matcher for the second shape. For example, an m33104 form with arguments a b c d passes
        /// the functor check, and its argument tail goes to z136809.
        /// </summary>
        public Flowable m36810(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check means the head is not m33104, which counts as a
            // failed match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
            {
                // The cast relies on a successful functor check returning a compound; cdr drops
                // the functor so that only the arguments are matched.
                return this.z136809(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the four arguments positionally to z133093, m33094, z133195 and m33196, the same
        /// names and order as z136803, so both result builders can read them alike.
        /// </summary>
        public Flowable z136809(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length must be exactly four: with three arguments the match fails, and with five
            // it fails too instead of ignoring the extra one.
            if ((exp.Length() == 4))
            {
                // Each addBinding result is reassigned to cframe, so the frame returned at the end
                // carries all four bindings.
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point of the first shape: it checks for the z133097 functor and passes the
        /// argument list on to m36806.
        /// </summary>
        public Flowable z136807(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // As in m36810, a null result from the functor check means the head did not match, and
            // the empty stream is returned.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
            {
                return this.m36806(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument against the m33092 form and the remaining arguments through a
        /// continuation. For example, (z133097 (m33092 p q) r s t u) binds p and q here, then r, s,
        /// t and u in z136803.
        /// </summary>
        public Flowable m36806(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A z133097 form with no arguments cannot match, since there is no first element to
            // check.
            if (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable temp814 = z136805(exp.car, cframe, env, globals);
                // flatmap runs the continuation on each frame produced for the first element;
                // label 0 and the state order {rest, env, globals} must match what call unpacks.
                return temp814.flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation body for the first shape: it extends the frame from the first-element match
        /// with the four remaining arguments.
        /// </summary>
        public Flowable z136803(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // If the tail after the m33092 element does not hold exactly four items, for example
            // only r s t, this fails and m36802 moves on to the second shape.
            if ((exp.Length() == 4))
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks that the first argument of the z133097 form is itself an m33092 form before its
        /// two parts are bound.
        /// </summary>
        public Flowable z136805(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
            {
                return this.m36804(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the two parts of the m33092 form to m33088 and z133089, in order.
        /// </summary>
        public Flowable m36804(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two parts are required: (m33092 p) or (m33092 p q r) fails the whole first
            // shape.
            if ((exp.Length() == 2))
            {
                // The frame starts from cframe, which is PairFrame.nil when this is called from
                // m36802.
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Dispatcher used by GenericInternalFunction to resume matching: label selects the
        /// continuation, state carries the saved arguments, and arg is the frame produced so far.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
            Flowable temp815 = default(Flowable);
            // Only label 0 is handled; any other label leaves temp815 at its default of null.
            switch (label)
            {
                
                case 0:
                    // state[0] is the argument tail after the m33092 element, state[1] the
                    // environment and state[2] the globals, in the order m36806 packed them.
                    temp815 = z136803(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                }
            return temp815;
        }
    }
}
