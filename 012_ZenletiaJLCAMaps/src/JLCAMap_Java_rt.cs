/*
 * Two closure atoms with the same shape. Each matches its argument list and checks whether the
 * first argument has the functor m67158 with exactly two arguments. If so, it runs a fixed series
 * of environment lookups and applications to produce its result. apply binds the incoming
 * arguments under m67056 with MUtils.mmpat, and a dispatch method tries the functor clause first
 * and a catch-all second. A match adjoins a frame binding the two arguments to z167155 and
 * z167075, which the action method then reads back by name. The classes differ only in the last
 * constant of their nested m67130 chain: m67726 in one, m67736 in the other.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
    ///<summary>
    ///Map for the field java.net.HttpURLConnection.HTTP_BAD_REQUEST
    ///</summary>
    public class java_net_HttpURLConnection_HTTP_BAD_REQUEST : ClosureAtom
    {
        /// <summary>
        /// The environment is kept by the ClosureAtom base, and apply passes that inherited env to
        /// MUtils.mmpat as the base for the argument bindings.
        /// </summary>
        public java_net_HttpURLConnection_HTTP_BAD_REQUEST (Environment env) : base(env)
        {
        }

        /// <summary>
        /// Binds args under m67056 on top of the stored env, then evaluates with the resulting
        /// environment; the exp parameter is not read.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment frame = null;
            frame = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return m67722(frame, globals);
        }

        /// <summary>
        /// Clauses are tried in order: the functor clause m67724, then the catch-all z167727. Each
        /// returns either KStream.theEmptyStream for no match, or a value whose head is taken as
        /// the frame of new bindings. The tests compare references, so only that exact empty-stream
        /// object counts as failure.
        /// </summary>
        public Flowable m67722 (Environment env, Globals globals)
        {
            // The head of the bound argument list is the expression to inspect, so only the first
            // argument is examined.
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead ();
            Flowable aResult = null;
            Frame cframe = PairFrame.nil;
            // Adjoining the matched frame is what lets z167725 look up z167155 and z167075 by
            // name.
            if ((object)(aResult = m67724(expr, cframe, env, globals)) != (object)(KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)aResult.getHead ());
                return z167725(env, globals);
            }
            // z167727 returns the nil frame it is given, so an expression failing the functor or
            // arity check normally ends with Compound.nil. Globals.FALSE comes back only if that
            // frame is the empty-stream object itself.
            if ((object)(aResult = z167727(expr, (Frame)PairFrame.nil, env, globals)) != (object)(KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)aResult.getHead ());
                return Compound.nil;
            } else
                return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all clause that accepts any expression and adds no bindings, returning cframe
        /// unchanged; expr, env and globals are not read.
        /// </summary>
        public Flowable z167727 (Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return (Flowable)(object)cframe;
        }

        /// <summary>
        /// Action for a successful match. The first two calls matter only for their effects:
        /// forceAllSolutions drains each result before the return value is built, and their values
        /// are dropped.
        /// </summary>
        public Flowable z167725 (Environment env, Globals globals)
        {
            // Calls m67146 with a one-element list holding the value bound to z167155, the first
            // argument of the matched expression.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67146).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), (Flowable)(null), globals).forceAllSolutions();
            // Calls z167145 with an empty argument list.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167145).apply (((Compound)(Compound.nil)), (Flowable)(null), globals).forceAllSolutions();
            // Nested build, innermost first: r1 = m67068(m132); r2 = m67130(r1, m34510); r3 =
            // m67130(r2, z167695); r4 = m67130(r3, m67726). The result is z167693 applied to the
            // list (m67694(), r4). Here x.cross(consFunc, nil) forms the one-element list (x), and
            // x.cross(consFunc, list) puts x in front.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167693).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67694).apply (((Compound)(Compound.nil)), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068).apply (((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m132)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m34510)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z167695)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m67726)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), (Flowable)(null), globals);
        }

        /// <summary>
        /// wfeFunctorCheckExpression against m67158 gives non-null only when exp passes the check.
        /// The arguments after the functor (cdr) then go on to the arity test; a null result means
        /// the empty stream, or no match.
        /// </summary>
        public Flowable m67724 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp newExp;
            if ((object)(newExp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158))) != null)
                return z167723(((Compound)(object)(newExp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly two arguments. For (a b), z167155 is bound to a and z167075 to b, and the
        /// extended frame is returned. For (a), (a b c) or an empty list, the empty stream is
        /// returned and m67722 falls to the catch-all.
        /// </summary>
        public Flowable z167723 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155, (Flowable)(Sexp)(exp.car)));
                // Steps past the first argument so that car is now the second.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, (Flowable)(Sexp)(exp.car)));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

    }

    ///<summary>
    ///Map for the field java.net.HttpURLConnection.HTTP_CLIENT_TIMEOUT
    ///</summary>
    public class java_net_HttpURLConnection_HTTP_CLIENT_TIMEOUT : ClosureAtom
    {
        /// <summary>
        /// Same constructor as the class above; ClosureAtom keeps env for apply.
        /// </summary>
        public java_net_HttpURLConnection_HTTP_CLIENT_TIMEOUT (Environment env) : base(env)
        {
        }

        /// <summary>
        /// Same entry as the class above: bind args under m67056, then dispatch with the new
        /// environment.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment frame = null;
            frame = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return m67732(frame, globals);
        }

        /// <summary>
        /// Dispatch identical to m67722: m67734 first, then the catch-all z167737, with reference
        /// comparison against KStream.theEmptyStream.
        /// </summary>
        public Flowable m67732 (Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead ();
            Flowable aResult = null;
            Frame cframe = PairFrame.nil;
            if ((object)(aResult = m67734(expr, cframe, env, globals)) != (object)(KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)aResult.getHead ());
                return z167735(env, globals);
            }
            // As before, a non-matching expression normally yields Compound.nil, since z167737
            // hands back the nil frame it receives.
            if ((object)(aResult = z167737(expr, (Frame)PairFrame.nil, env, globals)) != (object)(KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)aResult.getHead ());
                return Compound.nil;
            } else
                return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all that accepts anything, adds no bindings and returns cframe as given.
        /// </summary>
        public Flowable z167737 (Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return (Flowable)(object)cframe;
        }

        /// <summary>
        /// Performs the same two forced calls as z167725, m67146 with the first argument and then
        /// z167145 with none, before building the result.
        /// </summary>
        public Flowable z167735 (Environment env, Globals globals)
        {
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67146).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), (Flowable)(null), globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167145).apply (((Compound)(Compound.nil)), (Flowable)(null), globals).forceAllSolutions();
            // Same chain as in the class above, except r4 = m67130(r3, m67736) instead of m67726;
            // z167693 then receives (m67694(), r4).
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167693).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67694).apply (((Compound)(Compound.nil)), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130).apply (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068).apply (((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m132)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m34510)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z167695)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m67736)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), (Flowable)(null), globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), (Flowable)(null), globals);
        }

        /// <summary>
        /// Functor check against m67158; on success the argument list after the functor goes to
        /// z167733, otherwise the empty stream signals no match.
        /// </summary>
        public Flowable m67734 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp newExp;
            if ((object)(newExp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158))) != null)
                return z167733(((Compound)(object)(newExp)).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Arity test: exactly two arguments bind z167155 and z167075 in order, and any other count
        /// returns the empty stream, sending m67732 to its catch-all.
        /// </summary>
        public Flowable z167733 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155, (Flowable)(Sexp)(exp.car)));
                // Moves to the second argument before its binding is added.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, (Flowable)(Sexp)(exp.car)));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

    }

}
