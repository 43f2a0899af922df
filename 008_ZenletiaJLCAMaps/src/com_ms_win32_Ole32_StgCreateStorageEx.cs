/*
 * Matches a functor expression against a fixed shape and, on success, returns the value of m21628.
 * apply binds the call arguments to z118155, and Evaluate matches the head of that binding. The
 * head must pass the m18188 check. Its argument list must hold a target that passes the m18176
 * check and has two parts, followed by exactly seven more arguments, each bound into a Frame.
 * MatchTarget yields frames as a stream, and flatmap passes each one, through call with label 0,
 * to BindArguments. When this fails, the MatchAny fallback decides between Compound.nil and
 * Globals.FALSE.
 */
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
    public class com_ms_win32_Ole32_StgCreateStorageEx : ClosureAtom
    {
        public com_ms_win32_Ole32_StgCreateStorageEx(Environment env) 
        :
        base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // mmpat matches args against the pattern variable z118155 and returns the environment
            // in which Evaluate reads that variable back.
            matchEnv = MUtils.mmpat(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)), args, env);
            return Evaluate(matchEnv, globals);
        }
        
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp m;
            // Only the head of the bound value is matched; any later elements of it are not
            // examined.
            m = env.lookupVariable(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155))).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            // Every matcher signals failure by returning the single KStream.theEmptyStream value,
            // so any other result counts as a match.
            if ( (res = MatchFunctor(m, cframe, env, globals)) != KStream.theEmptyStream )
            {
                // Only the first frame of the result stream is adjoined; any other solutions from
                // flatmap are dropped.
                env = env.adjoin((Frame)res.getHead());
                // m21628 is not among the nine names this class binds, so its value has to be
                // reachable from the environment passed to Evaluate.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21628);
            }
            else
            if ( (res = MatchAny(m, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
            {
                env = env.adjoin((Frame)res.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp fails the m18188 check; otherwise its
            // result is cast to Compound, and its cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression((exp), ((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)))) != null)
            {
                return MatchArgumentList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument must be the target. For each frame MatchTarget yields,
                // flatmap calls call with label 0, and the state array carries the remaining
                // arguments, env and globals.
                return MatchTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly seven arguments must follow the target, so the full argument list has eight
            // elements; six or eight remaining gives the empty stream. exp advances by cdr after
            // each binding, so each name takes the next element in order.
            if (exp.Length() == 7)
            {
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740)), (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741)), (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742)), (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743)), (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744)), (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21676)), (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121677)), (Flowable)(exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression((exp), ((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null)
            {
                return BindTarget(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The target's cdr must have exactly two elements, bound in order to m18172 and
            // z118173.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)), (Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173)), (Flowable)(exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for flatmap: arg is one frame from MatchTarget. Labels other than 0 return
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch(label)
            {
                case 0: res = BindArguments(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
                default:return res;
            }

            return res;
        }

    }
}
