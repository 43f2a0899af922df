/*
 * Rewrites one argument expression by pattern matching. apply binds the call's arguments into an
 * environment, and rewrite takes the input from it and tries four shapes in a fixed order, then a
 * catch-all. Each match method checks a functor symbol and passes the operand list to a bind
 * method, which adds Bindings to a Frame and returns it, or returns KStream.theEmptyStream on a
 * mismatch. When the first operand is itself a compound, the inner match yields frames that
 * flatmap sends back through call with a numeric label, and call binds the remaining operands. The
 * winning frame is adjoined to the environment, and the result is built by applying closures
 * looked up there.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// The closure's own environment comes from the ClosureAtom base, and apply uses it for the
    /// initial match.
    /// </summary>
    public class com_ms_com_SafeArray_getBoolean : ClosureAtom
    {
        public com_ms_com_SafeArray_getBoolean(Environment env) : base(env)
        {
        }
        /// <summary>
        /// Entry point for a call: args holds the arguments, and exp is not used here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment expr_03_partlift_0 = null;
            // Matches args against the pattern symbol m13096 in the inherited env, giving the
            // environment that rewrite reads its input from.
            expr_03_partlift_0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
            return rewrite(expr_03_partlift_0, globals);
        }
        /// <summary>
        /// Picks the first form that matches, adjoins its bindings to env and returns that form's
        /// rewritten result.
        /// </summary>
        public Flowable rewrite(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the value bound to m13096 is rewritten, so any further matched
            // values are ignored.
            Sexp input = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            Flowable expr_61_unbound_flat = null;

            // Each of the four specific forms starts matching from this empty frame.
            Frame expr_61_unbound_base_0 = PairFrame.nil;
            // The first non-empty stream wins. Forms one and three share functor m13122, and forms
            // two and four share z113167. Within each pair the operand counts differ, so the pair
            // members never both match the same input.
            if ((expr_61_unbound_flat = matchFirstForm(input, expr_61_unbound_base_0, env, globals)) != KStream.theEmptyStream)
            {
                // The head of the winning stream is the frame of bindings. Adjoining it makes
                // names such as m13158 and z113109 resolvable by the lookups below.
                env = env.adjoin((Frame)expr_61_unbound_flat.getHead());
                // For input (m13122 (z113161 a b) i j), this builds z113127(z113177(),
                // m13124(m13164(z113129(a), m16828), m13126(z113129(i), z113129(j)))). Each cross
                // with Compound.consFunc puts a value in front of the list to its right, closed by
                // Compound.nil. apply(Compound.nil, ...) is a call with no arguments.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113177).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((expr_61_unbound_flat = matchSecondForm(input, expr_61_unbound_base_0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)expr_61_unbound_flat.getHead());
                // For input (z113167 i j), this calls m13168 with five arguments: Globals.FALSE,
                // z113169(m13170(), m13264()), m16828, m13172 applied to two z113173 calls, and
                // m13100(m4976). Each z113173 call gets m13174(), then z113175 of the index run
                // through MUtils.theexecuting with the one-element compound of m13176, then
                // m13190(). The first z113173 call uses i and the second uses j.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((expr_61_unbound_flat = matchThirdForm(input, expr_61_unbound_base_0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)expr_61_unbound_flat.getHead());
                // Same shape as the first form's result, except that m13126 gets the single
                // z113129(k), where k is the one index bound to m13132.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113177).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((expr_61_unbound_flat = matchFourthForm(input, expr_61_unbound_base_0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)expr_61_unbound_flat.getHead());
                // For input (z113167 k), this calls the closure bound to z113205 with no
                // arguments.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply(Compound.nil, null, globals);
            }
            else if ((expr_61_unbound_flat = matchAnyForm(input, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)expr_61_unbound_flat.getHead());
                // Any other input rewrites to the empty list Compound.nil.
                return Compound.nil;
            }
            else
            {
                // Reached only if the catch-all's returned frame compares equal to
                // KStream.theEmptyStream.
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Catch-all form: accepts any expression and returns the frame it was given, so it adds no
        /// bindings.
        /// </summary>
        public Flowable matchAnyForm(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        /// <summary>
        /// Fourth form: functor z113167 with exactly one operand.
        /// </summary>
        public Flowable matchFourthForm(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null result is cast to Compound, and its cdr is taken as the operand list. A
            // null result means the functor did not match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
                return bindFourthFormArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one operand. (z113167 k) binds m13132 to k, while no operands or two or
        /// more operands give the empty stream.
        /// </summary>
        public Flowable bindFourthFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Third form: functor m13122 whose first operand is a (z113161 a b) target, followed by
        /// exactly one index.
        /// </summary>
        public Flowable matchThirdForm(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
                return matchThirdFormArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// An empty operand list fails at once, because the target is read from car.
        /// </summary>
        public Flowable matchThirdFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Flowable expr_14;

                // The target match returns either a frame holding m13158 and m13108, or the empty
                // stream.
                expr_14 = matchThirdFormTarget((exp.car), cframe, env, globals);

                // Label 1 routes the flatmap callback to bindThirdFormIndex in call. The labels
                // used here and in call must stay in step.
                int label = 1;
                // The order cdr, env, globals must match the casts in call, which read state[0],
                // state[1] and state[2].
                object[] state = new object[]{
		exp.cdr,env,globals};

                com_ms_com_SafeArray_getBoolean context = this;
                // Each frame from the target match is passed to call as arg, and the index binding
                // is added on top of it. An empty target stream produces no frames.
                return expr_14.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(context, label, state));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the single index after the target. For input (m13122 (z113161 a b) k), the result
        /// is m13158=a, m13108=b, m13132=k.
        /// </summary>
        public Flowable bindThirdFormIndex(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the target operand has functor z113161 before binding its two operands.
        /// </summary>
        public Flowable matchThirdFormTarget(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
                return bindThirdFormTarget(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds a to m13158 and b to m13108 for (z113161 a b). Any other operand count fails.
        /// </summary>
        public Flowable bindThirdFormTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, exp.car));

                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second form: functor z113167 with exactly two operands, the same functor as the fourth
        /// form with a different count.
        /// </summary>
        public Flowable matchSecondForm(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
                return bindSecondFormArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// For (z113167 i j), binds i to z113109 and j to m13110. Other lengths give the empty
        /// stream.
        /// </summary>
        public Flowable bindSecondFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, exp.car));

                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// First form: functor m13122, then a (z113161 a b) target, then exactly two indices.
        /// </summary>
        public Flowable matchFirstForm(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
                return matchFirstFormArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Mirrors matchThirdFormArgs but uses label 0, so the remaining operands are bound as two
        /// indices.
        /// </summary>
        public Flowable matchFirstFormArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Flowable expr_14;

                expr_14 = matchFirstFormTarget((exp.car), cframe, env, globals);

                // Label 0 selects bindFirstFormIndices in call.
                int label = 0;
                object[] state = new object[]{
		exp.cdr,env,globals};

                com_ms_com_SafeArray_getBoolean context = this;
                return expr_14.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(context, label, state));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the two indices after the target. For input (m13122 (z113161 a b) i j), the final
        /// frame holds m13158=a, m13108=b, z113109=i, m13110=j.
        /// </summary>
        public Flowable bindFirstFormIndices(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, exp.car));

                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks for the same z113161 target as the third form and binds it the same way.
        /// </summary>
        public Flowable matchFirstFormTarget(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
                return bindFirstFormTarget(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two target operands, bound to m13158 and m13108.
        /// </summary>
        public Flowable bindFirstFormTarget(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, exp.car));

                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback used by flatmap. label chooses the continuation, state carries the unmatched
        /// operands, env and globals, and arg is a frame produced by the target match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                // Finishes the first form by binding two indices.
                case 0:
                    res = bindFirstFormIndices((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Finishes the third form by binding one index.
                case 1:
                    res = bindThirdFormIndex((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

                    break;

            }
            // Any label other than 0 or 1 leaves res null.
            return res;
        }
    }
}
