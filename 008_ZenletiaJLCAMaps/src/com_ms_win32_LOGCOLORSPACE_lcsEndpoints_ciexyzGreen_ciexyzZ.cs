/*
 * Matches its arguments against one pattern, then picks a clause by inspecting the matched
 * expression. apply binds the arguments into a fresh environment, and z113085 takes the head of
 * the bound value. z113087 and m13086 accept only a z112777-headed compound with two operands,
 * binding them to z112773 and m12774. On success, m13088 runs z112761 for its effects and returns
 * z112763 applied to the z112779 result and the constant z113089. On failure the catch-all m13090
 * leads to Compound.nil, and FALSE comes back only when both clauses yield the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
    using MapConstants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
    public class com_ms_win32_LOGCOLORSPACE_lcsEndpoints_ciexyzGreen_ciexyzZ : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Stores the environment in ClosureAtom, and apply later reads it through the inherited
        /// env member.
        /// </summary>
        public                             com_ms_win32_LOGCOLORSPACE_lcsEndpoints_ciexyzGreen_ciexyzZ(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        :                                  base(env)
        {
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment loc_newenv = null;
            // m12756 is matched against the full argument compound. The resulting environment
            // extends the captured one, and the clauses look everything up in it.
            loc_newenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(MapSymbols.m12756, args, env);
            return z113085(loc_newenv, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z113085(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first solution bound by the pattern is examined, and any others are
            // ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp loc_expr = env.lookupVariable(MapSymbols.m12756).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable loc_res = null;
            // The first clause starts from an empty frame, so its bindings are built from nothing.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame loc_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Clause failure is detected by reference identity with KStream.theEmptyStream, and
            // the casts to object rule out overloaded operators.
            if ((object)(loc_res = z113087(loc_expr, loc_frame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the clause result is cast to a frame and adjoined, so the operand
                // bindings are visible to m13088.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)loc_res.getHead());
                return m13088(env, globals);
            }
            else if ((object)(loc_res = m13090(loc_expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Reached when the expression lacks the z112777 head or has an operand count other
                // than two. The result is then Compound.nil.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)loc_res.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        
        /// <summary>
        /// Catch-all clause: it ignores the expression and returns the frame passed in unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m13090(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m13088(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forcing every solution makes this z112761 call run to completion for its effects.
            // Its value is discarded before the returned expression is evaluated.
            env.lookupVariable(MapSymbols.z112761).apply(env.lookupVariable(MapSymbols.m13018).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The answer is z112763 applied to a two-element argument list: the z112779 result for
            // the first operand, then constant z113089. Each element is consed onto Compound.nil
            // with consFunc.
            return env.lookupVariable(MapSymbols.z112763).apply(env.lookupVariable(MapSymbols.z112779).apply(env.lookupVariable(MapSymbols.z112773).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MapConstants.z113089).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z113087(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The functor check against z112777 returns null on mismatch. Otherwise its result is
            // cast to a compound, and its cdr, the operands, goes to m13086.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MapSymbols.z112777)) != null)
                return m13086(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m13086(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly two operands. For (z112777 p q) the frame gains z112773 = p, then
            // m12774 = q, and any other count returns the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame is the success value, distinguished from failure only by not being the
                // empty-stream instance.
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
