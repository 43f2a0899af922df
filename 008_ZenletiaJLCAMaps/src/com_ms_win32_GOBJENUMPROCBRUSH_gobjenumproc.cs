/*
 * Matches a call expression of the shape (m5244 (m5258 a b) x y) and rewrites it into a new
 * expression built from the captured parts. Matching works on streams of frames: MatchCall checks
 * the outer functor, MatchCallee binds the first argument, and the call continuation binds the two
 * remaining arguments on each frame the callee match yields. The first frame found is adjoined to
 * the environment, so RewriteCall reads the captured parts as ordinary variables.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_GOBJENUMPROCBRUSH_gobjenumproc : ClosureAtom
    {
        public com_ms_win32_GOBJENUMPROCBRUSH_gobjenumproc(Environment env) : base(env)
        { }

        /// <summary>
        /// Binds args to the pattern m5224; MatchRule then reads the matched value back under that
        /// symbol.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment _env1 = null;
            _env1 = MUtils.mmpat(Symbols.m5224, args, env);
            return MatchRule(_env1, globals);
        }

        /// <summary>
        /// Only the head of the value bound to m5224 is inspected. If neither MatchCall nor
        /// MatchDefault yields frames, the result is Globals.FALSE.
        /// </summary>
        public Flowable MatchRule(Environment env, Globals globals)
        {
            Sexp _e1 = env.lookupVariable(Symbols.m5224).getHead();
            Flowable _f1 = null;
            Frame _cframe1 = PairFrame.nil;
            // Only the stream's first frame is adjoined, so any later alternative matches are
            // ignored.
            if ((_f1 = MatchCall(_e1, _cframe1, env, globals)) !=
                  KStream.theEmptyStream)
            {
                { env = env.adjoin((Frame)_f1.getHead()); }
                return RewriteCall(env, globals);
            }
            else if ((_f1 = MatchDefault(_e1, PairFrame.nil, env, globals)) !=
                       KStream.theEmptyStream)
            {
                { env = env.adjoin((Frame)_f1.getHead()); }
                // The default branch performs no rewrite and returns the empty list.
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Returns the frame it was given unchanged, so it succeeds whenever that frame is not the
        /// empty stream.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env,
                  Globals globals)
        { return cframe; }public Flowable RewriteCall(Environment env, Globals globals)
        {
            // Applies z15229 to a one-element list holding z15379. forceAllSolutions drains the
            // resulting stream so its effects finish before the result is built. The next line
            // does the same for m5380.
            env.lookupVariable(Symbols.z15229).apply(env.lookupVariable(Symbols.z15379).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.z15229).apply(env.lookupVariable(Symbols.m5380).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Result is z15247(z15231(m5260(z15255), m5408), m5248(m5260(z15391), m5260(m5392))).
            // Each cross with consFunc conses onto a list ending in Compound.nil.
            return env.lookupVariable(Symbols.z15247).apply(env.lookupVariable(Symbols.z15231).apply(env.lookupVariable(Symbols.m5260).apply(env.lookupVariable(Symbols.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Constants.m5408).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m5248).apply(env.lookupVariable(Symbols.m5260).apply(env.lookupVariable(Symbols.z15391).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m5260).apply(env.lookupVariable(Symbols.m5392).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env,
                               Globals globals)
        {
            // wfeFunctorCheckExpression returns the expression when its functor is m5244 and null
            // otherwise.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m5244)) !=
                  null)
            {
                return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else { return KStream.theEmptyStream; }
        }

        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env,
                          Globals globals)
        {
            com_ms_win32_GOBJENUMPROCBRUSH_gobjenumproc _this = this;
            if (exp != Compound.nil)
            {
                // flatmap passes each callee frame to call with label 0, which binds the remaining
                // arguments. An empty argument list fails.
                return MatchCallee(exp.car, cframe, env, globals).flatmap(new
                                     GenericInternalFunction(_this, 0,
                                    new object[] { exp.cdr, env, globals }));
            }
            else { return KStream.theEmptyStream; }
        }

        public Flowable BindCallArguments(Compound exp, Frame cframe, Environment env,
                               Globals globals)
        {
            // For example, (callee x y) leaves x and y here, binding z15391 to x and m5392 to y.
            // Any other count fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z15391,
                           (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m5392,
                           (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else { return KStream.theEmptyStream; }
        }

        public Flowable MatchCallee(Sexp exp, Frame cframe, Environment env,
                               Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m5258)) !=
                  null)
            {
                return BindCalleeArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else { return KStream.theEmptyStream; }
        }

        public Flowable BindCalleeArguments(Compound exp, Frame cframe, Environment env,
                          Globals globals)
        {
            // The callee needs exactly two arguments, bound in order to z15255 and z15241.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z15255,
                           (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z15241,
                           (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else { return KStream.theEmptyStream; }
        }

        /// <summary>
        /// Continuation for GenericInternalFunction. The state array holds the remaining arguments,
        /// the environment and the globals, in the order MatchCallArguments stored them. Other
        /// labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable _val = null;
            switch (label)
            {
                case 0:
                    _val = BindCallArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return _val;
        }
    }
}
