/*
 * Matches s-expressions against fixed functor shapes and builds binding frames from them. Some
 * matches are then filtered by a guard evaluated in the extended environment. A matcher checks the
 * functor with WfeHelper.wfeFunctorCheckExpression, checks how many arguments there are, and binds
 * pattern variables into cframe. It returns the extended frame on success or
 * KStream.theEmptyStream on failure, and callers test that sentinel by reference. The guard
 * methods take that result, run a guard expression over env adjoined with the frame, and keep or
 * drop the frame. When a guard or sub-match yields several values, the rest of the work goes
 * through flatmap with a numbered GenericInternalFunction callback on this object.
 */
namespace Zenletia.JLCA.Maps
{
    public partial class java_sql_ResultSet_getTimestamp : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Guard step for a frame that binds m77694. It evaluates z178849 with the frame's bindings
        /// visible. An empty result or a single FALSE drops the frame. Any other single value
        /// passes the frame through unchanged. A result with several values is handed to flatmap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78852(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A failed match arrives as the shared theEmptyStream instance, so a reference
            // comparison suffices. Returning early means the guard never runs without a frame to
            // adjoin.
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
                // The cast relies on every non-empty match result here being a Frame. Adjoining it
                // makes the pattern variables bound by the matcher visible to the guard's variable
                // lookups.
                a = z178849(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                // A guard that produces no value at all rejects the match, just as FALSE does.
                if ((object)a == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                if (a.isSingletonStream())
                if ((object)a != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) a = matchresult;
                else a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
                    java_sql_ResultSet_getTimestamp d = this;
                    // This number, this object and the frame are the only inputs to the callback.
                    // The number is what tells it apart from the callbacks built by the other
                    // guards, which use 20, 19, 18 and 17.
                    int e = 21;
                    object[] b = new object[1];
                    b[0] = matchresult;
                    // flatmap applies the packed callback to each value of the multi-valued guard
                    // result and joins what it returns. The original frame travels in b[0].
                    a = c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
                }

                // The result is the original frame, the empty stream, or the flatmapped stream.
                // Callers must handle all three.
                return a;
            }
        }

        /// <summary>
        /// Builds and applies the call to the value of z177587. Its argument list has two elements:
        /// the value bound to m77694, and the result of applying m77588 to the one-element list
        /// holding xxxxx.m78058. Each cross with Compound.consFunc conses a left value onto a right
        /// list ending in Compound.nil. Lookups go through env, so the matched frame must already
        /// be adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178849(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m78058).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds the whole expression exp, unparsed, to m77694 and returns the frame that
        /// addBinding produced. The result is always a frame, never the empty stream, so this
        /// binding step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78850(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cframe is reassigned from addBinding's return value. Code that keeps the old
            // reference should not count on it carrying the new binding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same guard logic as m78852, but it evaluates z178845 and tags its multi-valued callback
        /// with 20.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78848(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
                // The cast and adjoin follow the same rule as in m78852: matchresult must be a
                // Frame once it is known not to be empty.
                a = z178845(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)a == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                if (a.isSingletonStream())
                if ((object)a != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) a = matchresult;
                else a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
                    java_sql_ResultSet_getTimestamp d = this;
                    // Distinct callback number for this guard; the other guards use 21, 19, 18 and
                    // 17.
                    int e = 20;
                    object[] b = new object[1];
                    b[0] = matchresult;
                    a = c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
                }

                return a;
            }
        }

        /// <summary>
        /// Same shape as z178849, but the first argument is the value of z177679 and the inner
        /// constant is xxxxx.m880.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178845(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds the whole exp to z177679, the variable that z178845 reads through env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78846(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Matches a compound whose functor is m77416 and that has exactly two arguments, binding
        /// them as in m78842. It has the same shape as m78828, so a change to one does not reach
        /// the other.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178843(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp does not carry the expected functor.
            // On success, cdr strips the functor and leaves only the argument list for m78842.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null) return m78842(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the two arguments of an already functor-checked expression. For example, the
        /// argument list (a b) binds m77412 to a and z177413 to b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78842(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length check comes before any car or cdr access. For example, (a) or (a b c)
            // gives the empty stream instead of a partial frame.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // Success is signalled by returning the extended frame itself as the Flowable.
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a compound whose functor is z177423 and passes its argument list to z178839,
        /// which needs exactly one argument that also passes a guard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78840(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null) return z178839(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument: the list must be non-nil and its cdr must be nil. For
        /// example, (x) is accepted, while () and (x y) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178839(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds the single argument to z177555 through m78836, then filters the frame with
            // guard m78838. A rejected guard therefore fails the whole match.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return m78838(m78836(exp.car, cframe, env, globals), env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for the frame from z178839. It evaluates z178835 and follows the same rules as
        /// m78852, tagging its multi-valued callback with 19.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78838(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
                // The frame is adjoined so that z178835 can read the z177555 binding made just
                // before.
                a = z178835(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)a == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                if (a.isSingletonStream())
                if ((object)a != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) a = matchresult;
                else a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
                    java_sql_ResultSet_getTimestamp d = this;
                    // Distinct callback number for this guard; the others use 21, 20, 18 and 17.
                    int e = 19;
                    object[] b = new object[1];
                    b[0] = matchresult;
                    a = c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
                }

                return a;
            }
        }

        /// <summary>
        /// Applies the value of z177587 to two elements: the value of z177555, and m77588 applied
        /// to the list holding xxxxx.m880. Its body is identical to z178829.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178835(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds the whole single argument to z177555. A sibling, m78830, does the same for the
        /// m78826 path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78836(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Matches a compound whose functor is z177419 and that has at least one argument,
        /// delegating the arguments to z178833.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78834(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null) return z178833(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument now and defers the rest to callback 18. A nil argument list
        /// gives the empty stream at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178833(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first argument must itself be an m77416 compound with two arguments, as
                // checked by m78828. Its result is either a single frame or the empty stream.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = m78828(exp.car, cframe, env, globals);
                java_sql_ResultSet_getTimestamp c = this;
                // Callback number for matching the remaining arguments, distinct from the guard
                // callbacks 21, 20, 19 and 17.
                int d = 18;
                object[] a = new object[3];
                // The callback receives the rest of the argument list, env and globals, because
                // those are what it needs to continue matching from each frame that flatmap feeds
                // it.
                a[0] = exp.cdr;
                a[1] = env;
                a[2] = globals;
                // flatmap runs the continuation on the frame or frames produced by the
                // first-argument match and joins the results.
                return b.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)c, d, a));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument, binds it to z177555 through m78830, and filters the frame
        /// with guard m78832. For example, (x) proceeds, while () and (x y) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78826(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return m78832(m78830(exp.car, cframe, env, globals), env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for the frame from m78826. It evaluates z178829 and follows the same keep-or-drop
        /// rules as m78852, tagging its multi-valued callback with 17.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78832(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
                // The frame is adjoined so the guard can read z177555 as bound by m78830.
                a = z178829(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                if ((object)a == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                if (a.isSingletonStream())
                if ((object)a != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) a = matchresult;
                else a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
                    java_sql_ResultSet_getTimestamp d = this;
                    // Distinct callback number; the other callbacks built here use 21, 20, 19 and
                    // 18.
                    int e = 17;
                    object[] b = new object[1];
                    b[0] = matchresult;
                    a = c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
                }

                return a;
            }
        }

        /// <summary>
        /// Identical in body to z178835: it applies the value of z177587 to the value of z177555
        /// and to m77588 applied to the list holding xxxxx.m880.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178829(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        /// <summary>
        /// Binds the whole argument to z177555 for the m78826 path. The guard z178829 then reads
        /// that name through env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78830(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177555, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Matches the first argument for z178833. It requires functor m77416 and delegates to
        /// z178827 for the two-argument binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78828(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null check result means the functor does not match, and that failure becomes the
            // empty stream that z178833 then flatmaps over.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null) return z178827(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-argument binding as m78842: m77412 takes the first argument and z177413 the
        /// second, and any other length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178827(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length is checked first so the two car reads below cannot run past the list.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // Bound after advancing one cell, so z177413 receives the second argument.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a compound whose functor is z177423 and passes its argument list to m78824. It
        /// has the same functor check as m78840 but a different argument path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178825(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null) return m78824(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument and hands it to z178821. That result then goes through
        /// z178823, following the same bind-then-filter order as z178839.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78824(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The nil and cdr tests reject zero or two or more arguments before exp.car is read.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return z178823(z178821(exp.car, cframe, env, globals), env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
