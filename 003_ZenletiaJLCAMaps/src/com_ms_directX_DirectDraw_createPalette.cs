/*
 * Evaluates one term by trying nine pattern rules in a fixed order and running the body of the
 * first rule that matches. apply binds the incoming arguments to the pattern variable m33076 with
 * MUtils.mmpat. m35578 takes the head of that binding and offers it to each rule's matcher in
 * turn. A matcher checks the term's functor, walks its argument list while adding bindings to a
 * Frame, and filters candidate frames through guard expressions; work that continues after a
 * stream step is resumed through call with an integer label and a state array. The winning frame
 * is adjoined to the environment before the body runs, and rule one finishes its two-way choice in
 * ifmethod under labels 45 and 46.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Symbols used as functors and as variable names come from the xxxx alias, and constant terms
    /// spliced into results come from xxxxx. The inherited env field is the environment the closure
    /// was created in; call and ifmethod are the reentry points that stream continuations use.
    /// </summary>
    public class com_ms_directX_DirectDraw_createPalette : ClosureAtom
    {
        /// <summary>
        /// Stores the defining environment in the base class; apply later uses it as the parent
        /// environment for pattern matching the arguments.
        /// </summary>
        public com_ms_directX_DirectDraw_createPalette(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Only args is matched; exp is not read. The result is whatever stream the selected rule
        /// body yields, or Globals.FALSE when no rule matches.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment uenv = null;
            // mmpat matches args against the pattern held in m33076 and returns an environment
            // extended with the bindings, which becomes the environment for every rule below.
            uenv = MUtils.mmpat(xxxx.m33076, args, env);
            return m35578(uenv, globals);
        }
        
        /// <summary>
        /// The env parameter hides the inherited field, so every lookup here sees the bindings made
        /// by mmpat and, after a match, the rule's own bindings.
        /// </summary>
        public Flowable m35578(Environment env, Globals globals)
        {
            // The head of the value bound to m33076 is the single term that every rule matcher
            // inspects.
            Sexp _utilitary = env.lookupVariable(xxxx.m33076).getHead();
            Flowable matchresult = null;
            // Every rule starts from the empty frame, so bindings made while a rule is being tried
            // do not carry into the next rule.
            Frame cframe = PairFrame.nil;
            // Rule one accepts z133097(m33092(A, B), C, D) with guards on C and D. For example,
            // z133097(m33092(a, b), c, d) binds m33088=a and z133089=b, then z133093=c, which must
            // pass m35588, then m33094=d, which must pass m35594. Rules three and five share this
            // shape but use weaker or different D guards, so a term that passes several guards is
            // handled by the earliest rule.
            if ((matchresult = m35596(_utilitary, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used, even when the guards produced
                // several copies.
                env = env.adjoin((Frame)matchresult.getHead());
                // Calls the function bound to z133391 with the value of m33088 and the result of
                // m33392(). Each value of that stream goes to an ifinternalfunction carrying
                // labels 46 and 45, the two cases of ifmethod, together with the adjoined env, so
                // the pattern variables remain visible there.
                return env.lookupVariable(xxxx.z133391).apply(env.lookupVariable(xxxx.m33088).cross(Compound.consFunc
                    , env.lookupVariable(xxxx.m33392).apply(Compound.nil, null, globals).cross(Compound.consFunc
                    , Compound.nil)), null, globals)
                    .flatmap(new ifinternalfunction(46, 45, this, env, globals));
            }
            else
            if ((matchresult = m35610(_utilitary, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule two accepts m33104(C, D) with the same two guards as rule one. Its body
                // calls z133105 with five arguments: Globals.FALSE, m33106(z133107(), m33108()),
                // the constant m35598, a z133109 call built from two m33110 calls, and
                // m33080(z135611). Those m33110 calls run MUtils.theexecuting on z133113 against
                // the values of z133093 and m33094 respectively.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(xxxx.z133105).apply(Globals.FALSE.cross(Compound.consFunc
                    , env.lookupVariable(xxxx.m33106).apply(env.lookupVariable(xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc
                    , env.lookupVariable(xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc
                    , Compound.nil)), null, globals).cross(Compound.consFunc
                    , ((Sexp)xxxxx.m35598).cross(Compound.consFunc
                    , env.lookupVariable(xxxx.z133109).apply(env.lookupVariable(xxxx.m33110).apply(env.lookupVariable(xxxx.z133111).apply(Compound.nil, null, globals).cross(Compound.consFunc
                    , env.lookupVariable(xxxx.m33112).apply(MUtils.theexecuting(new Compound(xxxx.z133113
                    , Compound.nil), env.lookupVariable(xxxx.z133093)).cross(Compound.consFunc
                    , Compound.nil), null, globals).cross(Compound.consFunc
                    , env.lookupVariable(xxxx.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc
                    , Compound.nil))), null, globals).cross(Compound.consFunc
                    , env.lookupVariable(xxxx.m33110).apply(env.lookupVariable(xxxx.z133395).apply(Compound.nil, null, globals).cross(Compound.consFunc
                    , env.lookupVariable(xxxx.m33112).apply(MUtils.theexecuting(new Compound(xxxx.z133113
                    , Compound.nil), env.lookupVariable(xxxx.m33094)).cross(Compound.consFunc
                    , Compound.nil), null, globals).cross(Compound.consFunc
                    , env.lookupVariable(xxxx.m33080).apply(((Sexp)xxxxx.z122407).cross(Compound.consFunc
                    , Compound.nil), null, globals).cross(Compound.consFunc
                    , Compound.nil))), null, globals).cross(Compound.consFunc
                    , Compound.nil)), null, globals).cross(Compound.consFunc
                    , env.lookupVariable(xxxx.m33080).apply(((Sexp)xxxxx.z135611).cross(Compound.consFunc
                    , Compound.nil), null, globals).cross(Compound.consFunc
                    , Compound.nil))))), null, globals);
            }
            else
            if ((matchresult = z135627(_utilitary, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule three is the rule-one shape, but the D guard compares against m35620
                // applied to the constant z135621 instead of m35590().
                env = env.adjoin((Frame)matchresult.getHead());
                // The value of m35628 is returned as it is, without applying it; rules five and
                // seven return the same value.
                return env.lookupVariable(xxxx.m35628);
            }
            else
            if ((matchresult = z135639(_utilitary, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule four is the rule-two shape m33104(C, D) with the z135621-based D guard.
                env = env.adjoin((Frame)matchresult.getHead());
                // m35640 is called with an empty argument list; rules six and eight end the same
                // way.
                return env.lookupVariable(xxxx.m35640).apply(Compound.nil, null, globals);
            }
            else
            if ((matchresult = m35654(_utilitary, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule five is the rule-one shape with a D guard built on m35620 applied to the
                // constant z1121.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(xxxx.m35628);
            }
            else
            if ((matchresult = z135665(_utilitary, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule six is m33104(C, D) with the z1121-based D guard.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(xxxx.m35640).apply(Compound.nil, null, globals);
            }
            else
            if ((matchresult = m35670(_utilitary, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule seven accepts z133097(m33092(A, B), X) with exactly two arguments and no
                // guard, binding X to z133227. Because it requires two arguments and rules one,
                // three and five require three, it never competes with them.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(xxxx.m35628);
            }
            else
            if ((matchresult = m35672(_utilitary, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Rule eight accepts m33104(X) with exactly one argument and no guard, binding X
                // to z133227.
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(xxxx.m35640).apply(Compound.nil, null, globals);
            }
            else
            if ((matchresult = z135673(_utilitary, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The last matcher returns the frame it was given without inspecting the term, so
                // it catches terms that no earlier rule accepted.
                env = env.adjoin((Frame)matchresult.getHead());
                return Compound.nil;
            }

            // Globals.FALSE is returned only when every matcher, including the last one, produced
            // KStream.theEmptyStream.
            return Globals.FALSE;
        }


        #region Methods

        /// <summary>
        /// Catch-all matcher for rule nine: it ignores the term and returns the incoming frame as
        /// its single result.
        /// </summary>
        public Flowable z135673(Sexp expr, Frame cframe, Environment env
            , Globals globals) { return cframe ; }
        /// <summary>
        /// Entry matcher for rule eight. When the functor check against m33104 returns non-null,
        /// that result is treated as a Compound and its cdr, the argument list, is matched.
        /// </summary>
        public Flowable m35672(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m33104)) != null)
                return z135671(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a single-element argument list: for m33104(q) it binds z133227 to q,
        /// while m33104() and m33104(p, q) give the empty stream.
        /// </summary>
        public Flowable z135671(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                (cframe) = cframe.addBinding(new Binding(xxxx.z133227, exp.car));
                return cframe;

            }

            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Entry matcher for rule seven; it requires the functor z133097 before the arguments are
        /// examined.
        /// </summary>
        public Flowable m35670(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z133097)) != null)
                return z135669(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument as an m33092 term. Each frame that yields is resumed at label
        /// 21 with the remaining arguments, so the rest of the list is matched once per candidate
        /// frame.
        /// </summary>
        public Flowable z135669(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return m35668(exp.car, cframe, env, globals)
                       .flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Label 21 continuation for rule seven: exactly one argument must remain, and it is bound
        /// to z133227 with no guard.
        /// </summary>
        public Flowable m35666(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                (cframe) = cframe.addBinding(new Binding(xxxx.z133227, exp.car));
                return cframe;

            }

            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Nested matcher used by rules one, three, five and seven: the first argument must itself
        /// be an m33092 term.
        /// </summary>
        public Flowable m35668(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m33092)) != null)
                return z135667(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments, binding the first to m33088 and the second to z133089.
        /// For example, m33092(a, b) binds m33088=a and z133089=b, while m33092(a) or m33092(a, b,
        /// c) gives the empty stream.
        /// </summary>
        public Flowable z135667(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp.Length() == 2))
            {
                (cframe) = cframe.addBinding(new Binding(xxxx.m33088, exp.car));
                (exp) = exp.cdr;
                (cframe) = cframe.addBinding(new Binding(xxxx.z133089, exp.car));
                (exp) = exp.cdr;
                return cframe;

            }

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Entry matcher for rule six; the functor must be m33104.
        /// </summary>
        public Flowable z135665(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m33104)) != null)
                return m35664(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first argument to z133093 and filters the frame through the C guard. Surviving
        /// frames are resumed at label 20 with the remaining arguments.
        /// </summary>
        public Flowable m35664(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return z135659(z135657(exp.car, cframe, env, globals), env, globals)
                       .flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));

            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Label 20 continuation: exactly one argument must remain. It is bound to m33094 and
        /// checked by the z1121-based D guard.
        /// </summary>
        public Flowable z135655(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return z135663(z135661(exp.car, cframe, env, globals), env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter. With the candidate frame adjoined, it evaluates m35660: an empty result
        /// rejects the frame, a single non-FALSE value keeps it, and a single FALSE rejects it. A
        /// longer stream is flatmapped through label 19, which keeps the frame once per non-FALSE
        /// element; for guard values (x, FALSE, y) the frame is emitted twice.
        /// </summary>
        public Flowable z135663(Flowable matchresult, Environment env
            , Globals globals)
        {
            // Without a candidate frame there is nothing to adjoin, so the guard is not evaluated.
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = m35660(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 19, matchresult));
                return match_result;
            }
        }
        /// <summary>
        /// D guard for rule six: z135583 applied to the value of m33094 and to
        /// z135589(m35620(z1121), m392).
        /// </summary>
        public Flowable m35660(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.m33094).cross(Compound.consFunc
                , env.lookupVariable(xxxx.z135589).apply(env.lookupVariable(xxxx.m35620).apply(((Sexp)xxxxx.z1121).cross(Compound.consFunc
                , Compound.nil), null, globals).cross(Compound.consFunc
                , ((Sexp)xxxxx.m392).cross(Compound.consFunc
                , Compound.nil)), null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Binds the argument to m33094 with no check, so it yields exactly one frame.
        /// </summary>
        public Flowable z135661(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.m33094, exp));
            return cframe;

        }
        /// <summary>
        /// Same filtering as z135663, but with the C guard m35656 and label 18 for multi-value
        /// guard results.
        /// </summary>
        public Flowable z135659(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = m35656(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 18, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// C guard shared by all six guarded rules: z135583 applied to the value of z133093 and the
        /// result of m35584().
        /// </summary>
        public Flowable m35656(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.z133093).cross(Compound.consFunc
                , env.lookupVariable(xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Binds the argument to z133093 with no check; the guard that follows decides whether the
        /// frame survives.
        /// </summary>
        public Flowable z135657(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.z133093, exp));
            return cframe;

        }
        /// <summary>
        /// Entry matcher for rule five; the functor must be z133097.
        /// </summary>
        public Flowable m35654(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z133097)) != null)
                return z135653(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must be an m33092 term. Each frame is resumed at label 17 with the
        /// remaining arguments.
        /// </summary>
        public Flowable z135653(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return z135643(exp.car, cframe, env, globals)
                       .flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Label 17 continuation: binds the next argument to z133093, applies the C guard, and
        /// resumes surviving frames at label 16 with what is left.
        /// </summary>
        public Flowable z135641(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return m35648(m35646(exp.car, cframe, env, globals), env, globals)
                       .flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));

            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Label 16 continuation: exactly one argument must remain. It is bound to m33094 and
        /// checked with the z1121-based D guard.
        /// </summary>
        public Flowable m35644(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return m35652(m35650(exp.car, cframe, env, globals), env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as z135663, using z135649 and label 15.
        /// </summary>
        public Flowable m35652(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = z135649(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 15, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// Same guard expression as m35660: z135583 on m33094 against z135589(m35620(z1121), m392).
        /// </summary>
        public Flowable z135649(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.m33094).cross(Compound.consFunc
                , env.lookupVariable(xxxx.z135589).apply(env.lookupVariable(xxxx.m35620).apply(((Sexp)xxxxx.z1121).cross(Compound.consFunc
                , Compound.nil), null, globals).cross(Compound.consFunc
                , ((Sexp)xxxxx.m392).cross(Compound.consFunc
                , Compound.nil)), null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Unconditional binding of the last argument to m33094 for rule five.
        /// </summary>
        public Flowable m35650(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.m33094, exp));
            return cframe;

        }
        /// <summary>
        /// Same filtering as z135663, using the C guard z135645 and label 14.
        /// </summary>
        public Flowable m35648(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = z135645(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 14, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// C guard for rule five, identical to m35656.
        /// </summary>
        public Flowable z135645(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.z133093).cross(Compound.consFunc
                , env.lookupVariable(xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Unconditional binding of rule five's C argument to z133093.
        /// </summary>
        public Flowable m35646(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.z133093, exp));
            return cframe;

        }
        /// <summary>
        /// Rule five's nested-term matcher: the first argument must have the functor m33092.
        /// </summary>
        public Flowable z135643(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m33092)) != null)
                return m35642(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-argument binding as z135667: m33088 takes the first argument and z133089 the
        /// second.
        /// </summary>
        public Flowable m35642(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp.Length() == 2))
            {
                (cframe) = cframe.addBinding(new Binding(xxxx.m33088, exp.car));
                (exp) = exp.cdr;
                (cframe) = cframe.addBinding(new Binding(xxxx.z133089, exp.car));
                (exp) = exp.cdr;
                return cframe;

            }

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Entry matcher for rule four; the functor must be m33104.
        /// </summary>
        public Flowable z135639(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m33104)) != null)
                return m35638(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first argument to z133093, applies the C guard through z135633, and resumes at
        /// label 13 with the rest.
        /// </summary>
        public Flowable m35638(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return z135633(z135631(exp.car, cframe, env, globals), env, globals)
                       .flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));

            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Label 13 continuation: exactly one argument must remain. It is bound to m33094 and
        /// checked with the z135621-based D guard.
        /// </summary>
        public Flowable z135629(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return z135637(z135635(exp.car, cframe, env, globals), env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as z135663, using m35634 and label 12.
        /// </summary>
        public Flowable z135637(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = m35634(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 12, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// D guard for rules three and four: z135583 on m33094 against z135589(m35620(z135621),
        /// m392).
        /// </summary>
        public Flowable m35634(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.m33094).cross(Compound.consFunc
                , env.lookupVariable(xxxx.z135589).apply(env.lookupVariable(xxxx.m35620).apply(((Sexp)xxxxx.z135621).cross(Compound.consFunc
                , Compound.nil), null, globals).cross(Compound.consFunc
                , ((Sexp)xxxxx.m392).cross(Compound.consFunc
                , Compound.nil)), null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Unconditional binding of rule four's D argument to m33094.
        /// </summary>
        public Flowable z135635(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.m33094, exp));
            return cframe;

        }
        /// <summary>
        /// Same filtering as z135663, using the C guard m35630 and label 11.
        /// </summary>
        public Flowable z135633(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = m35630(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 11, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// C guard for rule four, identical to m35656.
        /// </summary>
        public Flowable m35630(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.z133093).cross(Compound.consFunc
                , env.lookupVariable(xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Unconditional binding of rule four's C argument to z133093.
        /// </summary>
        public Flowable z135631(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.z133093, exp));
            return cframe;

        }

        /// <summary>
        /// Entry matcher for rule three; the functor must be z133097.
        /// </summary>
        public Flowable z135627(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z133097)) != null)
                return m35626(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must be an m33092 term. Frames are resumed at label 10 with the
        /// remaining arguments.
        /// </summary>
        public Flowable m35626(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return m35614(exp.car, cframe, env, globals)
                       .flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));

            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Label 10 continuation: binds the next argument to z133093, filters it with the C guard,
        /// and resumes at label 9 with the rest.
        /// </summary>
        public Flowable m35612(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return z135619(z135617(exp.car, cframe, env, globals), env, globals)
                       .flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 9 continuation: exactly one argument must remain. It is bound to m33094 and
        /// checked with the z135621-based D guard.
        /// </summary>
        public Flowable z135615(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return z135625(z135623(exp.car, cframe, env, globals), env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as z135663, using m35622 and label 8.
        /// </summary>
        public Flowable z135625(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = m35622(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 8, matchresult)
                );
                return match_result;
            }
        }
        /// <summary>
        /// Same D guard expression as m35634.
        /// </summary>
        public Flowable m35622(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.m33094).cross(Compound.consFunc
                , env.lookupVariable(xxxx.z135589).apply(env.lookupVariable(xxxx.m35620).apply(((Sexp)xxxxx.z135621).cross(Compound.consFunc
                , Compound.nil), null, globals).cross(Compound.consFunc
                , ((Sexp)xxxxx.m392).cross(Compound.consFunc
                , Compound.nil)), null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Unconditional binding of rule three's D argument to m33094.
        /// </summary>
        public Flowable z135623(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.m33094, exp));
            return cframe;

        }
        /// <summary>
        /// Same filtering as z135663, using the C guard m35616 and label 7.
        /// </summary>
        public Flowable z135619(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = m35616(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 7, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// C guard for rule three, identical to m35656.
        /// </summary>
        public Flowable m35616(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.z133093).cross(Compound.consFunc
                , env.lookupVariable(xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Unconditional binding of rule three's C argument to z133093.
        /// </summary>
        public Flowable z135617(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.z133093, exp));
            return cframe;

        }
        /// <summary>
        /// Rule three's nested-term matcher: the first argument must have the functor m33092.
        /// </summary>
        public Flowable m35614(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m33092)) != null)
                return z135613(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-argument binding as z135667, into m33088 and z133089.
        /// </summary>
        public Flowable z135613(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp.Length() == 2))
            {
                (cframe) = cframe.addBinding(new Binding(xxxx.m33088, exp.car));
                (exp) = exp.cdr;
                (cframe) = cframe.addBinding(new Binding(xxxx.z133089, exp.car));
                (exp) = exp.cdr;
                return cframe;

            }

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Entry matcher for rule two; the functor must be m33104.
        /// </summary>
        public Flowable m35610(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m33104)) != null)
                return z135609(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first argument to z133093, filters it with the C guard through m35604, and
        /// resumes at label 6 with the rest.
        /// </summary>
        public Flowable z135609(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return m35604(m35602(exp.car, cframe, env, globals), env, globals)
                       .flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));

            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Label 6 continuation: exactly one argument must remain. It is bound to m33094 and
        /// filtered by m35608.
        /// </summary>
        public Flowable m35600(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return m35608(m35606(exp.car, cframe, env, globals), env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as z135663, using z135605 and label 5.
        /// </summary>
        public Flowable m35608(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = z135605(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 5, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// D guard for rules one and two: z135583 on m33094 against z135589(m35590(), m392). Unlike
        /// the other D guards, it uses no constant argument.
        /// </summary>
        public Flowable z135605(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.m33094).cross(Compound.consFunc
                , env.lookupVariable(xxxx.z135589).apply(env.lookupVariable(xxxx.m35590).apply(Compound.nil, null, globals).cross(Compound.consFunc
                , ((Sexp)xxxxx.m392).cross(Compound.consFunc
                , Compound.nil)), null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Unconditional binding of rule two's D argument to m33094.
        /// </summary>
        public Flowable m35606(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.m33094, exp));
            return cframe;

        }
        /// <summary>
        /// Same filtering as z135663, using the C guard z135601 and label 4.
        /// </summary>
        public Flowable m35604(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = z135601(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 4, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// C guard for rule two, identical to m35656.
        /// </summary>
        public Flowable z135601(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.z133093).cross(Compound.consFunc
                , env.lookupVariable(xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);
        }

        /// <summary>
        /// Unconditional binding of rule two's C argument to z133093.
        /// </summary>
        public Flowable m35602(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.z133093, exp));
            return cframe;

        }
        /// <summary>
        /// Entry matcher for rule one; the functor must be z133097.
        /// </summary>
        public Flowable m35596(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z133097)) != null)
                return z135595(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must be an m33092 term. Each frame is resumed at label 3 with the
        /// remaining arguments.
        /// </summary>
        public Flowable z135595(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return z135581(exp.car, cframe, env, globals)
                       .flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Label 3 continuation: binds the next argument to z133093, filters it with the C guard,
        /// and resumes at label 2 with what remains.
        /// </summary>
        public Flowable z135579(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil))
                return m35588(m35586(exp.car, cframe, env, globals), env, globals)
                       .flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 2 continuation: exactly one argument must remain. It is bound to m33094 and
        /// filtered by m35594, so rule one needs exactly three arguments in total.
        /// </summary>
        public Flowable m35582(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return m35594(m35592(exp.car, cframe, env, globals), env, globals);

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as z135663, using z135591 and label 1.
        /// </summary>
        public Flowable m35594(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = z135591(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 1, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// Same D guard expression as z135605.
        /// </summary>
        public Flowable z135591(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.m33094).cross(Compound.consFunc
                , env.lookupVariable(xxxx.z135589).apply(env.lookupVariable(xxxx.m35590).apply(Compound.nil, null, globals).cross(Compound.consFunc
                , ((Sexp)xxxxx.m392).cross(Compound.consFunc
                , Compound.nil)), null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Unconditional binding of rule one's D argument to m33094.
        /// </summary>
        public Flowable m35592(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.m33094, exp));
            return cframe;

        }
        /// <summary>
        /// Same filtering as z135663, using the C guard z135585 and label 0.
        /// </summary>
        public Flowable m35588(Flowable matchresult, Environment env
            , Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable match_result;
                (match_result) = z135585(env.adjoin((Frame)matchresult), globals);
                if (match_result == KStream.theEmptyStream)
                    (match_result) = KStream.theEmptyStream;
                else
                    if (match_result.isSingletonStream())
                    if (match_result != Globals.FALSE)
                        (match_result) = matchresult;
                    else (match_result) = KStream.theEmptyStream;
                else (match_result) = match_result.flatmap(new GenericInternalFunction(this, 0, matchresult
                ));
                return match_result;
            }
        }
        /// <summary>
        /// C guard for rule one, identical to m35656.
        /// </summary>
        public Flowable z135585(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.z133093).cross(Compound.consFunc
                , env.lookupVariable(xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc
                , Compound.nil)), null, globals);

        }

        /// <summary>
        /// Unconditional binding of rule one's C argument to z133093.
        /// </summary>
        public Flowable m35586(Sexp exp, Frame cframe, Environment env
            , Globals globals)
        {
            (cframe) = cframe.addBinding(new Binding(xxxx.z133093, exp));
            return cframe;
        }
        /// <summary>
        /// Rule one's nested-term matcher: the first argument must have the functor m33092.
        /// </summary>
        public Flowable z135581(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m33092)) != null)
                return m35580(((Compound) exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-argument binding as z135667, into m33088 and z133089.
        /// </summary>
        public Flowable m35580(Compound exp, Frame cframe, Environment env
            , Globals globals)
        {
            if ((exp.Length() == 2))
            {
                (cframe) = cframe.addBinding(new Binding(xxxx.m33088, exp.car));
                (exp) = exp.cdr;
                (cframe) = cframe.addBinding(new Binding(xxxx.z133089, exp.car));
                (exp) = exp.cdr;
                return cframe;

            }

            return KStream.theEmptyStream;

        }
        #endregion


        # region apply methods
        /// <summary>
        /// Continuation dispatcher for flatmap steps. For guard-filter labels, state[0] holds the
        /// candidate frame and arg is one guard value. For matcher labels, state holds the
        /// remaining arguments, the environment and globals, and arg is the frame built so far.
        /// </summary>
        public override Flowable call(int label, object[] state
            , Sexp arg)
        {

            // A label with no case leaves this null.
            Flowable uselection = null;
            switch (label)
            {
                // Labels 0, 1, 4, 5, 7, 8, 11, 12, 14, 15, 18 and 19 behave alike: a non-FALSE
                // guard value keeps the stored frame, and FALSE drops it.
                case 0:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 1:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                // Labels 2, 3, 6, 9, 10, 13, 16, 17, 20 and 21 resume argument matching on the
                // rest of the list, starting from the frame passed in arg.
                case 2:
                    uselection = m35582((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;

                case 3:
                    uselection = z135579((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;

                case 4:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 5:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 6:
                    uselection = m35600((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;

                case 7:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 8:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 9:
                    uselection = z135615((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;

                case 10:
                    uselection = m35612((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;

                case 11:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 12:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 13:
                    uselection = z135629((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;

                case 14:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 15:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 16:
                    uselection = m35644((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;

                case 17:
                    uselection = z135641((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;

                case 18:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 19:
                    if (arg != Globals.FALSE)
                        uselection = ((Flowable) state[0]);
                    else return KStream.theEmptyStream;
                    break;

                case 20:
                    uselection = z135655((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;

                case 21:
                    uselection = m35666((Compound) state[0], (Frame) arg
                        , (Environment) state[1], (Globals) state[2]);
                    break;
            }
            // The selected stream becomes one piece of the enclosing flatmap's output.
            return uselection;
        }
        #endregion

        #region 'If' Methods



        /// <summary>
        /// Completes rule one's branch. The env passed in carries the pattern bindings m33088,
        /// z133093 and m33094, so the expressions can read them; any label other than 45 or 46
        /// returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env
            , Globals globals)
        {


            Flowable result = null;
            switch (label)
            {
                // Calls z133389 with m33080(z135597) and an m33098 term. That term combines
                // z133099(m33100(m33088), m35598) with z133101(m33100(z133093), m34230(...)).
                // Inside m34230, z133389 receives m33080(z122407) and m33390(m33100(m33094),
                // z133101(m5032)).
                case 45:
                    result = env.lookupVariable(xxxx.z133389).apply(env.lookupVariable(xxxx.m33080).apply(((Sexp)xxxxx.z135597).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , env.lookupVariable(xxxx.m33098).apply(env.lookupVariable(xxxx.z133099).apply(env.lookupVariable(xxxx.m33100).apply(env.lookupVariable(xxxx.m33088).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , ((Sexp)xxxxx.m35598).cross(Compound.consFunc
                        , Compound.nil)), null, globals).cross(Compound.consFunc
                        , env.lookupVariable(xxxx.z133101).apply(env.lookupVariable(xxxx.m33100).apply(env.lookupVariable(xxxx.z133093).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , env.lookupVariable(xxxx.m34230).apply(env.lookupVariable(xxxx.z133389).apply(env.lookupVariable(xxxx.m33080).apply(((Sexp)xxxxx.z122407).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , env.lookupVariable(xxxx.m33390).apply(env.lookupVariable(xxxx.m33100).apply(env.lookupVariable(xxxx.m33094).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , env.lookupVariable(xxxx.z133101).apply(((Sexp)xxxxx.m5032).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , Compound.nil)), null, globals).cross(Compound.consFunc
                        , Compound.nil)), null, globals).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , Compound.nil)), null, globals).cross(Compound.consFunc
                        , Compound.nil)), null, globals).cross(Compound.consFunc
                        , Compound.nil)), null, globals);

                    break;

                // Has the same outer shape as case 45, but z133099 receives m33080(z126659) and
                // the constant z135599 instead of the m33088 value and m35598. The inner z133389
                // receives m33100(m33094) directly, without the m33390 and z133101(m5032)
                // wrapping.
                case 46:
                    result = env.lookupVariable(xxxx.z133389).apply(env.lookupVariable(
                        xxxx.m33080).apply(((Sexp)xxxxx.z135597).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , env.lookupVariable(xxxx.m33098).apply(env.lookupVariable(xxxx.z133099).apply(env.lookupVariable(
                        xxxx.m33080).apply(((Sexp)xxxxx.z126659).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , ((Sexp)xxxxx.z135599).cross(Compound.consFunc
                        , Compound.nil)), null, globals).cross(Compound.consFunc
                        , env.lookupVariable(xxxx.z133101).apply(env.lookupVariable(xxxx.m33100).apply(env.lookupVariable(
                        xxxx.z133093).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , env.lookupVariable(xxxx.m34230).apply(env.lookupVariable(xxxx.z133389).apply(env.lookupVariable(
                        xxxx.m33080).apply(((Sexp)xxxxx.z122407).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , env.lookupVariable(xxxx.m33100).apply(env.lookupVariable(xxxx.m33094).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , Compound.nil)), null, globals).cross(Compound.consFunc
                        , Compound.nil), null, globals).cross(Compound.consFunc
                        , Compound.nil)), null, globals).cross(Compound.consFunc
                        , Compound.nil)), null, globals).cross(Compound.consFunc
                        , Compound.nil)), null, globals);

                    break;
            }
            // The value built by whichever case ran; ifinternalfunction decides which label is
            // used.
            return result;
        }
        #endregion
    }
}
