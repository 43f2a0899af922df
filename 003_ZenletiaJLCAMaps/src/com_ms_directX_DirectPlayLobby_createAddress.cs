/*
 * Defines a closure atom for the Kablok evaluator. When applied, it binds its arguments to a
 * parameter pattern, takes the first element bound there and rewrites it by trying three shapes in
 * order. The first shape has functor z133097, a first argument with functor m33092 and two
 * arguments, then exactly five more; it calls z133391 and passes each result to an
 * ifinternalfunction whose labels match the ifmethod cases. The second shape has functor m33104
 * with exactly five arguments; it applies z133105 to a five-element list headed by FALSE. Matchers
 * pass along a Frame of bindings, which m38116 adjoins to the environment before any result is
 * built.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// Has no fields of its own beyond what ClosureAtom holds; the call and ifmethod overrides
    /// route continuations back into this instance by integer label.
    /// </summary>
    public class com_ms_directX_DirectPlayLobby_createAddress:ClosureAtom {
        /// <summary>
        /// The environment goes to the base class; apply reads this.env as the scope in which the
        /// argument pattern is matched.
        /// </summary>
        public com_ms_directX_DirectPlayLobby_createAddress(Environment env):base(env) {
        }
        /// <summary>
        /// Entry point when the closure is called: matches the argument list against the parameter
        /// pattern m33076, which yields a new environment holding that binding, then evaluates the
        /// body in m38116.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            // The cast assumes mmpat produces an Environment; m38116 reads m33076 from this new
            // environment rather than from this.env.
            env=(Environment)MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, this.env);
            // The bound environment is passed explicitly, so the closure's captured environment is
            // left as it was.
            return m38116(env, globals);
        }
        /// <summary>
        /// Body of the closure. It tries each matcher on the same input and returns from the first
        /// whose result is not KStream.theEmptyStream, so the order of the three tests sets their
        /// priority. The first branch returns a flatmapped stream; the other branches return a
        /// single value.
        /// </summary>
        public Flowable m38116(Environment env, Globals globals) {
            // getHead takes only the first element of the value bound to m33076; that element is
            // what the three shapes are tested against.
            Sexp flw = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
            Flowable output = null;
            // Every matcher gets this same empty frame as its starting point.
            Frame frm = PairFrame.nil;
            // First shape: functor z133097, a nested m33092 form with two arguments, then five
            // trailing arguments.
            if((output=z138121((Sexp)flw, frm, env, globals))!=KStream.theEmptyStream) {
                // Only the head of the match result is used as the frame. Adjoining it makes
                // m33088, z133089, z133093, m33094, z133195, m33196 and z133197 visible to the
                // lookups below and to the environment handed to ifinternalfunction.
                env=env.adjoin((Frame)output.getHead());
                // Applies z133391 to the list (m33088 value, result of calling m33392 with no
                // arguments). Each result then goes through an ifinternalfunction built with
                // labels 62 and 61, the cases ifmethod handles, and this adjoined environment, so
                // both cases read the same bindings.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133391).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33392).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).flatmap((InternalFunction)new ifinternalfunction(62, 61, this, env, globals));
            } else if((output=z138125((Sexp)flw, frm, env, globals))!=KStream.theEmptyStream) {
                // Second shape matched: z133093, m33094, z133195, m33196 and z133197 now hold the
                // five arguments in that order.
                env=env.adjoin((Frame)output.getHead());
                // Passes to z133105 the list (FALSE, m33106 of z133107() and m33108(), constant
                // m38122, z133109 of five m33110 entries, m33080 of m7352). Each m33110 entry
                // holds a leading call result, then m33112 of one bound value wrapped by
                // MUtils.theexecuting under z133113, then a trailing item. The trailing items are
                // m33080(z113101) for z133093 and m33094, m33080(m2582) for z133195,
                // m33080(z122407) for m33196, and z133245() for z133197. Only the z133195 entry
                // leads with z133111() instead of z133395().
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m38122).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z113101).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z113101).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m2582).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197)).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
            } else if((output=m38126((Sexp)flw, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
                // m38126 returns the starting frame without looking at the input, so whenever that
                // frame differs from KStream.theEmptyStream this branch ends the search.
                env=env.adjoin((Frame)output.getHead());
                // Input that fits neither earlier shape produces the empty compound, not FALSE.
                return Compound.nil;
            }
            // Reached only when all three tests return KStream.theEmptyStream.
            return Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher: ignores expr, env and globals and succeeds with the frame it received,
        /// adding no bindings.
        /// </summary>
        public Flowable m38126(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Matcher for the second shape: checks for functor m33104, then hands the argument list to
        /// m38124.
        /// </summary>
        public Flowable z138125(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression gives null when the functor does not match. On a match the
            // result is cast to Compound and its cdr is taken as the argument list.
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104))!=null) return m38124(((Compound)exp).cdr, cframe, env, globals);
            // A functor mismatch is reported as KStream.theEmptyStream so m38116 moves on to the
            // next test.
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds exactly five positional arguments. For arguments (a b c d e), the frame gains
        /// z133093=a, m33094=b, z133195=c, m33196=d and z133197=e.
        /// </summary>
        public Flowable m38124(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The length check guarantees that every (Compound) cast on a cdr below holds.
            if(exp.Length()==5) {
                // The frame returned by addBinding is kept each time, so the bindings build up in
                // the frame that is returned.
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                // The frame itself is the success value; m38116 takes its head as the frame to
                // adjoin.
                return cframe;
            }
            // Any count other than five yields the empty stream and adds no bindings.
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matcher for the first shape: checks for functor z133097 and passes the argument list to
        /// m38120.
        /// </summary>
        public Flowable z138121(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097))!=null) return m38120(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Splits the arguments into the first element, which must fit the m33092 form, and the
        /// rest, which must be exactly five items. The second check runs once for each frame the
        /// first produces, through flatmap and call label 0.
        /// </summary>
        public Flowable m38120(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty argument list cannot match, so it yields the empty stream directly.
            if(exp!=Compound.nil) {
                // The state array stores the remaining arguments, the environment and globals in
                // that order, and call(0) reads them back by the same indices. The order here and
                // in call must stay in step.
                return z138119((Sexp)exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second step of the first shape: the same five positional bindings as m38124, but it
        /// starts from the frame that already holds m33088 and z133089. Example: with a first
        /// argument of functor m33092 and arguments x y, and a rest of (a b c d e), the final frame
        /// holds m33088=x, z133089=y, z133093=a, m33094=b, z133195=c, m33196=d and z133197=e.
        /// </summary>
        public Flowable z138117(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly five trailing arguments are required; four or six yield the empty stream for
            // this frame.
            if(exp.Length()==5) {
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument of the first shape: functor m33092, whose arguments are
        /// handed to m38118.
        /// </summary>
        public Flowable z138119(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092))!=null) return m38118(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds exactly two arguments, the first to m33088 and the second to z133089; any other
        /// count yields the empty stream.
        /// </summary>
        public Flowable m38118(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length()==2) {
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, (Flowable)exp.car));
                exp=(Compound)exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction. Label 0 resumes the first shape by
        /// matching the stored rest arguments, starting from the frame passed in as arg; any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable output = null;
              switch(label) {
                 // state is {remaining arguments, environment, globals} as packed in m38120; arg
                 // is the frame produced by the m33092 match.
                 case 0:  output = z138117((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                          break;
              }
            return output;
        }
        /// <summary>
        /// Builds the results that follow z133391 in the first branch. env already has the matched
        /// frame adjoined, so every pattern-variable lookup here reads matched values. Both cases
        /// apply m33098 to a two-item list. The first item is z133099 applied to a leading item and
        /// the constant m38122. The second is z133101 applied to four items built from the five
        /// trailing values.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable output=null;
            switch(label) {
                case 61:
                    // Case 61 leads with m33100 of the m33088 value. The four z133101 items are:
                    // m34230 of m33100(z133093); m34230 of m33100(m33094); m33100 of z133195 with
                    // m33388 of z133389(m33080(z122407), m33390(m33100(m33196), z133101(m5032)));
                    // and m34230 of z133389(m33080(z116211), m33100(z133197)).
                    output=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m38122).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33390).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m5032).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z116211).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
                    break;
                case 62:
                    // Case 62 differs from case 61 in two places. The leading item is m33080 of
                    // the constant z126659 instead of the m33088 value. The z133389 in the third
                    // item is built from m33080(z138123) and m33100(m33196) directly, without the
                    // m33390 and z133101(m5032) wrapping.
                    output=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126659).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m38122).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z138123).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z116211).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
                    break;
            }
            // Any label other than 61 or 62 returns null.
            return output;
        }
    }
}
