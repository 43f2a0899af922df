/*
 * Rewrites a single s-expression by trying three shapes in a fixed order and building the matching
 * result. The expression is the head value bound to Symbols.m33076 after apply matches the call
 * arguments. A shape with functor Symbols.z133097 is matched by m36234, z136233, m36232, z136231
 * and m36230, where call links the last two through a stream flatmap. A shape with functor
 * Symbols.m33104 is matched by z136239 and m36238. A first-shape match is finished lazily in
 * ifmethod under label 51 or 52, and a second-shape match is built inline. If neither shape
 * matches, z136241 lets the expression through as Compound.nil, and FALSE is the last fallback.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx;
    using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx;

    /// <summary>
    /// Pattern-matching closure. Every matcher method takes the expression, a frame of bindings
    /// collected so far, the environment and globals. Each returns either a frame (a Flowable) or
    /// KStream.theEmptyStream to signal no match, and callers compare against that exact object.
    /// </summary>
    public class com_ms_directX_DirectDrawClipper_getClipList : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment handed to the base class is the one apply later passes to MUtils.mmpat
        /// as the matching context.
        /// </summary>
        public com_ms_directX_DirectDrawClipper_getClipList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
        /// <summary>
        /// Entry point when the closure is invoked. The incoming argument list is matched against
        /// the pattern Symbols.m33076, and the resulting environment is handed to z136229. The exp
        /// parameter is not read here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment clauses = null;
            // mmpat returns an environment in which Symbols.m33076 is bound; z136229 relies on
            // that binding being present and on its value having a head.
            clauses = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m33076, args, env);
            return z136229(clauses, globals);
        }
        /// <summary>
        /// Dispatcher over the three shapes; the first shape whose matcher returns something other
        /// than the empty stream wins, so the order of the branches decides the outcome. Only the
        /// head of a match result is used, so when a matcher yields several frames, all but the
        /// first are ignored.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z136229(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The matched argument list's first element is the expression being rewritten; any
            // further elements are not inspected.
            Sexp exp = env.lookupVariable(Symbols.m33076).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Matching starts from the empty pair frame, and each matcher returns a new frame with
            // its bindings added rather than changing this one.
            Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = ( m36234(exp, f, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Layering the winning frame on the environment makes the captured pieces readable
                // through lookupVariable in the construction below.
                env = env.adjoin((Frame) result.getHead());
                // Calls the function bound to Symbols.z133391 with two arguments: the value
                // captured under Symbols.m33088 and the result of calling Symbols.m33392 with no
                // arguments. Each element of the resulting stream is then passed to an
                // ifinternalfunction holding labels 52 and 51, this closure, and the extended
                // environment. ifmethod below handles exactly those two labels, which finish the
                // rewrite.
                return env.lookupVariable(Symbols.z133391).apply(env.lookupVariable(Symbols.m33088).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33392).apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new ifinternalfunction(52, 51, this, env, globals));
            }
            else 
            if ((result = ( z136239(exp, f, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Here the frame carries the four captures bound by m36238: Symbols.z133093,
                // m33094, z133195 and m33196.
                env = env.adjoin((Frame) result.getHead());
                // Calls Symbols.z133105 with five arguments: FALSE, the call m33106(z133107(),
                // m33108()), Constants.z136235, a call to z133109, and m33080 applied to
                // Constants.m7352. z133109 receives four calls to m33110, one per capture in
                // binding order. Each call to m33110 takes three items: a zero-argument call
                // (z133395, or z133111 for the third capture), m33112 applied to
                // MUtils.theexecuting on the one-element list (z133113) and the capture, and a
                // trailer. The trailer is m33080(Constants.m36240) for the first and fourth
                // captures and z133245() for the middle two. Unlike the first branch, the result
                // is returned directly without a flatmap.
                return env.lookupVariable(Symbols.z133105).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33106).apply(env.lookupVariable(Symbols.z133107).apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33108).apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Constants.z136235.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z133109).apply(env.lookupVariable(Symbols.m33110).apply(env.lookupVariable(Symbols.z133395).apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.z133113, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.z133093)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33080).apply(
                    Constants.m36240.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33110).apply(env.lookupVariable(Symbols.z133395).apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.z133113, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.m33094)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z133245).apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33110).apply(env.lookupVariable(Symbols.z133111).apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.z133113, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.z133195)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z133245).apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33110).apply(env.lookupVariable(Symbols.z133395).apply(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.z133113, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.m33196)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33080).apply(
                    Constants.m36240.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33080).apply(
                    Constants.m7352.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            else 
            if ((result = ( z136241(exp, PairFrame.nil, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // z136241 hands back the empty frame unchanged, so this branch is taken whenever
                // PairFrame.nil is not the empty-stream object itself; it binds nothing, and
                // nothing later reads the adjoined environment.
                env = env.adjoin((Frame) result.getHead());
                // Catch-all result: any expression that matched neither shape becomes the empty
                // compound.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher that accepts any expression and returns the incoming frame with no new
        /// bindings.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z136241(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        /// <summary>
        /// Matches the second shape. The expression's functor must be Symbols.m33104, and its
        /// arguments after the functor go to m36238; any other functor yields the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z136239(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null on a functor mismatch; otherwise its result
            // is treated as a Compound whose cdr holds the arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33104)) != null)
                return ( m36238(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds exactly four arguments, in order, to Symbols.z133093, m33094, z133195 and m33196.
        /// For example, the arguments (w x y z) give the bindings z133093=w, m33094=x, z133195=y
        /// and m33196=z. Three or five arguments give the empty stream, so the whole shape fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m36238(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length check guarantees that each of the four car and cdr steps below lands on a
            // real element, so the casts to Compound succeed.
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z133093, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33094, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z133195, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33196, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                // The returned frame is both the match result and the Flowable that z136229 reads
                // the head of.
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first shape. The expression's functor must be Symbols.z133097, and its
        /// arguments after the functor go to z136233.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m36234(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133097)) != null)
                return ( z136233(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Splits the arguments of the first shape into a leading element and the rest. The leading
        /// element must match m36232 (functor m33092 with two arguments). The rest is matched by
        /// m36230, through call under label 0, once for each frame the leading match produces. For
        /// example, (z133097 (m33092 a b) w x y z) yields one frame holding m33088=a, z133089=b,
        /// z133093=w, m33094=x, z133195=y and m33196=z.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z136233(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An argument list that is empty cannot match, because the shape needs at least the
            // leading compound.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The leading match yields either one frame or the empty stream; in the empty
                // case, flatmap has no frame to pass on.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable clauses = m36232(exp.car, cframe, env, globals);
                com_ms_directX_DirectDrawClipper_getClipList self = this;
                int label = 0;
                // State layout is fixed: index 0 holds the remaining arguments, 1 the environment
                // and 2 the globals, and call casts them back in exactly this order.
                object[] state = new System.Object[]{exp.cdr, env, globals};
                // Passing this closure with label 0 lets the runtime continue the match later
                // through call, with each frame from the leading match arriving as the arg
                // parameter.
                return clauses.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second half of the first shape, reached only through call. It binds the four trailing
        /// arguments to the same four symbols and in the same order as m36238, starting from the
        /// frame built by z136231. A count other than four discards that frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m36230(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: after (m33092 a b), the remaining arguments (w x y z) pass this check,
            // while (w x y) fails it, and the whole first shape then produces nothing.
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z133093, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33094, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z133195, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33196, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks that the leading element of the first shape has functor Symbols.m33092, then
        /// matches its arguments with z136231; any other element gives the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m36232(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // As in the other matchers, a null result from the functor check means a mismatch, and
            // a non-null result is cast to Compound to reach its arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33092)) != null)
                return ( z136231(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments and binds them to Symbols.m33088 and z133089. For (a b),
        /// the frame gains m33088=a and z133089=b, and m33088 is the value z136229 later passes to
        /// z133391.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z136231(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m33088, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z133089, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation callback invoked with the label and state that z136233 packaged. Label 0
        /// resumes the first-shape match by matching the saved remaining arguments against the
        /// frame produced so far.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            int selected = label;
            switch(selected)
            {
                case 0: 
                    // arg is the frame emitted by the leading match, so m36230 adds the four
                    // trailing bindings on top of m33088 and z133089.
                    result = (m36230(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Frame) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])));
                    break;
            }
            // For any label other than 0, no case runs and null is returned rather than the empty
            // stream.
            return result;
        }
        /// <summary>
        /// Builds the final rewrite for the first shape from the environment captured when the
        /// ifinternalfunction was created, so every capture bound by the match can be looked up
        /// here. For labels other than 51 and 52, null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label)
            {
                case 51: 
                    // Label 51 calls m33098 with two arguments. The first is
                    // z133099(m33100(m33088), Constants.z136235). The second is z133101 applied to
                    // four items: m34230(m33100(z133093)),
                    // m34230(z133389(m33080(Constants.z116211), m33100(m33094))), m33100(z133195),
                    // and m33388(m33080(Constants.m36236)).
                    result = (env.lookupVariable(Symbols.m33098).apply(env.lookupVariable(Symbols.z133099).apply(env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.m33088).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Constants.z136235.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z133101).apply(env.lookupVariable(Symbols.m34230).apply(env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.z133093).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m34230).apply(env.lookupVariable(Symbols.z133389).apply(env.lookupVariable(Symbols.m33080).apply(Constants.z116211.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.m33094).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.z133195).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33388).apply(env.lookupVariable(Symbols.m33080).apply(Constants.m36236.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
                    break;
                case 52: 
                    // Label 52 has the same structure as label 51, with two differences. The first
                    // argument of z133099 is m33080(Constants.z126659) instead of the m33088
                    // capture. The constant passed to m33080 inside z133389 is Constants.z136237
                    // instead of z116211.
                    result = (env.lookupVariable(Symbols.m33098).apply(env.lookupVariable(Symbols.z133099).apply(env.lookupVariable(Symbols.m33080).apply(Constants.z126659.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Constants.z136235.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z133101).apply(env.lookupVariable(Symbols.m34230).apply(env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.z133093).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m34230).apply(env.lookupVariable(Symbols.z133389).apply(env.lookupVariable(Symbols.m33080).apply(Constants.z136237.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.m33094).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33100).apply(env.lookupVariable(Symbols.z133195).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m33388).apply(env.lookupVariable(Symbols.m33080).apply(Constants.m36236.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
                    break;
            }
            return result;
        }

    }
}
