/*
 * Implements a callable closure that matches its call arguments into the captured environment and
 * then rewrites the bound subject by trying three clauses in a fixed order. The first clause
 * accepts a z112789 term with four arguments, where the first argument is a two-argument z112777
 * term. It binds the parts as variables and builds its result from calls to functions looked up in
 * the environment. The second clause accepts a three-argument z112841 term and calls the function
 * bound to m12842. The last clause ignores the subject, and when a match is accepted it yields the
 * empty list; matchers return frame streams, where KStream.theEmptyStream means no match.
 */
using Zenletia.JLCA.Maps;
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
    public class com_ms_win32_LINEDDAPROC_callback : ClosureAtom
    {
        /// <summary>
        /// apply matches arguments against this environment, so the names that the clause bodies
        /// later look up are resolved from it.
        /// </summary>
        public com_ms_win32_LINEDDAPROC_callback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            
            // mmpat matches args against the pattern held in m12756 and produces the environment
            // that evaluate reads, built from args and this.env.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return evaluate(env, globals);
        }
        
        public Flowable evaluate(Environment env, Globals globals)
        {
            // The subject is the first element of whatever m12756 was bound to during matching.
            Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable matched = null;
            Frame emptyFrame = PairFrame.nil;
            
            // Clauses are tried in order and the first non-empty match wins. Only the first frame
            // of that match is adjoined, so any further solutions in the match stream are not
            // explored.
            if ((matched = matchFirstClause(subject, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) matched.getHead());
                return evaluateFirstClause(env, globals);
            }
            else if ((matched = matchSecondClause(subject, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) matched.getHead());
                // The result comes from applying the function in m12842 to an empty argument list;
                // the three bound arguments are not passed to it.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12842).apply((Compound) Compound.nil, null, globals);
            }
            else if ((matched = matchDefaultClause(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) matched.getHead());
                // The default clause's result is the empty list.
                return Compound.nil;
            }
            else
            {
                // Reached only when the default clause's returned frame compares equal to the
                // empty stream.
                return Globals.FALSE;
            }
        }
        
        public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Ignores expr and hands back the incoming frame unchanged; with the empty frame
            // passed by evaluate, it binds nothing.
            return cframe;
        }
        
        public Flowable matchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means exp is not a z112841 term; otherwise the cdr of the returned
            // compound is its argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112841)) != null)
            {
                return bindSecondClauseArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable bindSecondClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three arguments are required: (z112841 a b c) binds z112833=a, m12834=b and
            // z112835=c, while two or four arguments give the empty stream.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable evaluateFirstClause(Environment env, Globals globals)
        {
            // This call is made only for its effect and happens before anything else is built. The
            // function in z112761 gets a one-element list holding m12822, and forceAllSolutions
            // runs the whole result stream.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12822).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            
            // target is z112763 applied to a two-element list: z112779 applied to the inner term's
            // first part z112773, followed by the constant z11917.
            Flowable target = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals)
                    .cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917).cross(Compound.consFunc, Compound.nil)),
                null, globals);
            
            // Each of the three trailing arguments is passed separately through z112779, keeping
            // their order.
            Flowable firstArgument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross(Compound.consFunc, Compound.nil), null, globals);
            Flowable secondArgument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross(Compound.consFunc, Compound.nil), null, globals);
            Flowable thirdArgument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835).cross(Compound.consFunc, Compound.nil), null, globals);
            
            // The three converted arguments are packed into one three-element list and handed to
            // z112793.
            Flowable arguments = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(
                firstArgument.cross(Compound.consFunc, secondArgument.cross(Compound.consFunc, thirdArgument.cross(Compound.consFunc, Compound.nil))),
                null, globals);
            
            // The final value is m12792 applied to the two-element list (target arguments).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(target.cross(Compound.consFunc, arguments.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A z112789 term's argument list goes on to be matched element by element.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
            {
                return matchArgumentList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable matchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails, so the first clause needs at least the leading z112777
            // term.
            if (exp != Compound.nil)
            {
                // matches is a stream of frames from the first argument. flatmap feeds each frame
                // to call with label 0, and call continues matching the rest of the list.
                Flowable matches = matchArgumentFunctor(exp.car, cframe, env, globals);
                object[] state = new object[3];
                // The order of entries here must agree with the casts in call: rest of list,
                // environment, globals.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap(new GenericInternalFunction(this, 0, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable bindRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Here exp is the list after the first argument. A length of 3 means the z112789 term
            // has four arguments in total. The names bound are the same ones the second clause
            // uses and that evaluateFirstClause reads.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable matchArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the first argument is not a z112777 term, which makes the whole
            // first clause fail.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
            {
                return bindFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable bindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required: (z112777 x y) binds z112773=x and m12774=y; any
            // other count gives the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            int __restoreLabel = label;
            
            // Label 0 is the only continuation: state comes from matchArgumentList and arg is one
            // frame from matchArgumentFunctor. Any other label returns null.
            if (__restoreLabel == 0)
                result = bindRemainingArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            return result;
        }
    }
}
