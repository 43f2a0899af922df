/*
 * Three closure atoms with identical code rewrite a call by matching its first argument against
 * s-expression patterns. apply binds the incoming argument list under m42040 on top of the
 * captured environment, then hands off to a dispatcher that tries three patterns in a fixed order.
 * Each pattern is a chain of small matchers that strip a functor, check arity and add bindings to
 * a frame, and KStream.theEmptyStream stands for "no match" at every level. The winning branch
 * adjoins its frame to the environment and returns one of three things: the value of m42062, the
 * result of applying m42066 to nothing, or an empty compound. All pattern symbols come from the
 * shared xxxx holder, so the classes differ only in their method names.
 */
using System;
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure whose apply runs the three-way match defined by the methods below; the environment
    /// given to the constructor is the base for every call.
    /// </summary>
    public class java_sql_DatabaseMetaData_getMaxColumnsInIndex : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Passes env to ClosureAtom, and apply reads it back as this.env, so names the patterns do
        /// not bind are resolved from this environment.
        /// </summary>
        public java_sql_DatabaseMetaData_getMaxColumnsInIndex(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
        }

        /// <summary>
        /// The exp parameter is never read; only args feed the match. The environment built by
        /// mmpat is handed on rather than stored, so each call starts again from this.env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return this.z143399(env, globals);
        }

        /// <summary>
        /// Tries the patterns in order, and the first one not returning the empty stream wins. The
        /// order matters because the third matcher accepts anything, so moving it up would hide the
        /// other two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143399(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the m42040 value is matched, so with args (x y) the patterns see x
            // and y is ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            // The first two matchers start from this empty frame; the third is handed
            // PairFrame.nil directly, which is the same starting point.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First pattern: z142061 applied to exactly one argument, which is itself z142057
            // applied to exactly two. With F and G standing for those atoms, (F (G a b)) gives a
            // frame binding z142053 to a and m42054 to b.
            if (((value = z143403(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // The head of the match result is the frame, and adjoining it puts the two pattern
                // bindings into a new environment level for the lookup that follows.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
                // The frame binds only z142053 and m42054, so m42062 is resolved from the
                // environment levels below the new frame.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            }
            else if (((value = z143405(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Second pattern matched (z142065 with no arguments), so the frame is empty.
                // m42066 is looked up and applied to an empty argument list with a null
                // expression, and its result becomes the value of this call.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (((value = m43406(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Catch-all, reached for anything else, such as (F (G a)) or a bare atom; the call
                // then evaluates to an empty compound. Globals.FALSE below is returned only if
                // this matcher also yields the empty stream.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Wildcard matcher: it ignores expr and returns the frame it was given unchanged, so it
        /// can fail only if that frame is itself the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43406(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Accepts exp only when wfeFunctorCheckExpression finds the z142065 functor. Its non-null
        /// result is cast to a compound whose cdr is the argument list, and m43404 requires that
        /// list to be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143405(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null)
                return m43404(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Zero-argument check: for (H) the cdr is Compound.nil and cframe is returned unchanged,
        /// while (H x) fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43404(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Outer layer of the first pattern: it strips the z142061 functor and sends the remaining
        /// argument list to m43402. A null check result makes the whole pattern fail without any
        /// binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143403(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null)
                return m43402(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument, meaning a non-nil list whose cdr is nil. The nil test
        /// comes first, so cdr is never read on Compound.nil. The single element goes on to
        /// z143401.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43402(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return z143401(exp.car, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Middle layer: the single argument must itself be headed by z142057, and its own argument
        /// list is passed to m43400.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143401(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)
                return m43400(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds a two-element argument list by position: for (a b) the frame gains z142053 = a,
        /// then m42054 = b. Any other length, including zero or three, fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43400(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // cframe is reassigned from addBinding's return value, so the frame returned at
                // the end is the one that carries both bindings.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Moving to the cdr reaches the second element, which the Length check above
                // guarantees is there.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }


    /// <summary>
    /// Same matching scheme as the class above. Here z143411 is the dispatcher, and z143415,
    /// z143417 and m43418 are the first, second and catch-all matchers.
    /// </summary>
    public class java_sql_DatabaseMetaData_getMaxColumnsInOrderBy : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// The environment passed here becomes this.env, which is the base that apply extends on
        /// each call.
        /// </summary>
        public java_sql_DatabaseMetaData_getMaxColumnsInOrderBy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
        }

        /// <summary>
        /// Binds args under m42040 over this.env and delegates to the dispatcher; exp is unused
        /// here as well.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return this.z143411(env, globals);
        }

        /// <summary>
        /// Ordered dispatch: a pattern-one match returns the m42062 value, a pattern-two match
        /// returns m42066 applied to nothing, and anything else becomes Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143411(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first argument is examined, and any further arguments have no effect on the
            // result.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((value = z143415(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
                // m42062 comes from below the adjoined frame, since that frame holds only z142053
                // and m42054.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            }
            else if (((value = z143417(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
                // Compound.nil and a null expression are passed as the arguments, so m42066 is
                // invoked with no inputs.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (((value = m43418(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
                // Fallback result; for example, a first argument of (F x y z) ends up here.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Returns its input frame untouched, which makes it the catch-all for z143411.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43418(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Checks for the z142065 functor and passes the arguments to m43416, which accepts only an
        /// empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143417(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null)
                return m43416(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Only an argument list equal to Compound.nil succeeds, and the frame comes back with no
        /// new bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43416(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Strips z142061 and forwards the arguments to m43414; a non-matching functor yields the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143415(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null)
                return m43414(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument is allowed; (F) and (F p q) both fail here before any binding is
        /// made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43414(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return z143413(exp.car, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The lone argument must be headed by z142057, and its arguments are then checked by
        /// m43412.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143413(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)
                return m43412(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Length must be exactly 2; for (a b), z142053 is bound to a and m42054 to b, in that
        /// order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43412(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // The first element is cast to Flowable so it can be stored in a Binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // After this step exp.car is the second element, which the length test has already
                // ensured exists.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }


    /// <summary>
    /// Third copy of the matching scheme, with z143423 dispatching to z143427, z143429 and the
    /// catch-all m43430.
    /// </summary>
    public class java_sql_DatabaseMetaData_getMaxColumnsInSelect : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Stores env for apply, which extends it with the argument binding on every call.
        /// </summary>
        public java_sql_DatabaseMetaData_getMaxColumnsInSelect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
        }

        /// <summary>
        /// Puts args under m42040 over this.env and calls the dispatcher; exp is ignored.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return this.z143423(env, globals);
        }

        /// <summary>
        /// The first match wins: the two-argument pattern, then the zero-argument z142065 form,
        /// then the wildcard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143423(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Takes the head of the bound argument list, so only the first argument decides the
            // branch.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((value = z143427(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
                // Returns the m42062 value as found through the environment extended with the
                // z142053 and m42054 bindings.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            }
            else if (((value = z143429(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
                // Applies m42066 with an empty argument list and null expression; whatever it
                // returns is returned directly.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (((value = m43430(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)value.getHead());
                // Any first argument that fits neither pattern produces Compound.nil here.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Wildcard that returns cframe as given, so the third branch takes whatever reaches it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43430(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// The head must be the z142065 functor; its argument list is handed to m43428.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143429(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null)
                return m43428(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on an empty argument list, leaving the frame as it arrived.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43428(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// First layer of the two-argument pattern: it requires the z142061 head before looking at
        /// the arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143427(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null)
                return m43426(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the list is non-nil before reading cdr, and accepts only a single argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43426(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return z143425(exp.car, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the single argument to be a z142057 form and passes its arguments to m43424.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z143425(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)
                return m43424(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Positional binder for exactly two arguments; a list of one or three items returns the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m43424(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // z142053 always receives the first element, so swapping these two steps would
                // swap the names the caller sees.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // m42054 receives the second element, and the frame returned next holds both
                // bindings.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }

            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }
}
