/*
 * Implements a closure that binds its argument list to one pattern variable and dispatches on the
 * shape of that expression. z129575 tries three matchers in order: m29580 for a z127835 form whose
 * first argument is an m27830 pair followed by two items, z129585 for a z127843 form with exactly
 * two items, and m29586, which returns its frame without examining the expression. A matcher
 * yields a frame of bindings or KStream.theEmptyStream, and the first success is adjoined to the
 * environment so its bindings feed a nested call. call and ifmethod are the numbered re-entry
 * points for the deferred functions built in z129579 and z129575.
 */
using Zenletia;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using com_ms_directX_Direct3dRMFrame = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq;


namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Each instance keeps the Environment given to the constructor, and apply binds arguments on
    /// top of it.
    /// </summary>
    public class com_ms_directX_Direct3dRMFrame_addTransform : ClosureAtom
    {
        public com_ms_directX_Direct3dRMFrame_addTransform(Environment env):base(env)
        {
        }

        /// <summary>
        /// Matches args against the pattern variable m27814 through MUtils.mmpat, then evaluates in
        /// the resulting environment. The exp parameter is not read.
        /// </summary>
        public override Flowable apply(Compound   args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(com_ms_directX_Direct3dRMFrame.xxxx.m27814, args, this.env);
            return z129575(env, globals);
        }

        public Flowable z129575(Environment env, Globals globals)
        {
            // getHead takes the first value bound to m27814, so only that one expression is
            // dispatched on.
            Sexp exp = env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27814).getHead();
            Flowable res = null;
            // Each matcher starts from the empty frame PairFrame.nil and adds its bindings to it.
            Frame cframe = PairFrame.nil;
            if ((res = m29580(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame in the result stream is adjoined, and any further frames
                // the stream holds are ignored.
                env = env.adjoin((Frame) res.getHead());
                // Calls m29582 with the m27826 binding and the result of calling z129583 with no
                // arguments. It then flatmaps that outcome through an ifinternalfunction carrying
                // labels 24 and 23, which lead to the matching cases of ifmethod with this
                // environment.
                return env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m29582).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27826).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z129583).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(24,23,this,env,globals));
            }
            else
            if ((res = z129585(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) res.getHead());
                // Calls m27844 with a list headed by Globals.FALSE. The nested arguments use the
                // z127831 and m27832 bindings from m29584, and each binding passes through
                // MUtils.theexecuting with a one-element m27852 compound before it reaches
                // z127851.
                return env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27844).apply(Globals.FALSE.cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127845).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27846).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127847).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)com_ms_directX_Direct3dRMFrame.xxxxx.z129581).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27848).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127849).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27850).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127851).apply(MUtils.theexecuting(new Compound((Sexp) com_ms_directX_Direct3dRMFrame.xxxx.m27852,Compound.nil),env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127831)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27964).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127849).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27886).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127851).apply(MUtils.theexecuting(new Compound((Sexp) com_ms_directX_Direct3dRMFrame.xxxx.m27852,Compound.nil),env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27832)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27870).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27818).apply(((Sexp) com_ms_directX_Direct3dRMFrame.xxxxx.m7352).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
            }
            else
            if ((res = m29586(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) res.getHead());
                // This fallback adds no bindings, and the result is the empty list Compound.nil.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all matcher: ignores expr and returns cframe as it is, so it succeeds with
        /// whatever bindings it was given.
        /// </summary>
        public Flowable m29586(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z129585(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp is not headed by functor z127843.
            // Otherwise the argument list after the functor (cdr) goes to m29584.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, com_ms_directX_Direct3dRMFrame.xxxx.z127843)) != null)
                return m29584(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable m29584(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For example, (f a b) binds z127831 to a and m27832
            // to b, while one or three arguments give the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(com_ms_directX_Direct3dRMFrame.xxxx.z127831, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(com_ms_directX_Direct3dRMFrame.xxxx.m27832, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m29580(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor check as z129585, here for z127835, and the arguments go to z129579.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, com_ms_directX_Direct3dRMFrame.xxxx.z127835)) != null)
                return z129579(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z129579(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list cannot hold the leading m27830 form, so it fails at once.
            if (exp != Compound.nil)
            {
                Flowable temp = m29578(exp.car, cframe, env, globals);
                // Label 0 comes back through call to m29576, which receives each frame produced by
                // m29578 together with the remaining arguments, environment and globals saved in
                // the state array.
                GenericInternalFunction func = new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals});
                return temp.flatmap(func);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m29576(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the two items after the leading form in the same way as m29584. With F as
            // z127835 and G as m27830, (F (G p q) a b) ends with m27826=p, z127827=q, z127831=a
            // and m27832=b.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(com_ms_directX_Direct3dRMFrame.xxxx.z127831, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(com_ms_directX_Direct3dRMFrame.xxxx.m27832, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m29578(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks that the first argument is an m27830 form before z129577 binds its two parts.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, com_ms_directX_Direct3dRMFrame.xxxx.m27830)) != null)
                return z129577(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z129577(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two parts are required: the first binds m27826 and the second binds z127827.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(com_ms_directX_Direct3dRMFrame.xxxx.m27826, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(com_ms_directX_Direct3dRMFrame.xxxx.z127827, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dispatch for GenericInternalFunction continuations. state holds the remaining arguments,
        /// the environment and globals in that order, and arg is the frame from the earlier match.
        /// Labels other than 0 return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable z = null;
            switch (label)
            {
                case 0 :
                        z = m29576((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                        break;

            }
            return z;
        }

        /// <summary>
        /// Bodies for the two labels given to the ifinternalfunction in z129575. Both call m27836
        /// with a z127837 result paired with the constant z129581, plus an m27840 result built from
        /// the z127831 and m27832 bindings.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable z = null;
            switch (label)
            {
                // Label 23 wraps the m27826 binding with m27838 and sends the m27832 part through
                // z129147, together with m27840 of the constant m5032.
                case 23 :
                        z = env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27836).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127837).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27838).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27826).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) com_ms_directX_Direct3dRMFrame.xxxxx.z129581).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27840).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27838).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127831).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127883).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z129147).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27838).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27832).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27840).apply(((Sexp) com_ms_directX_Direct3dRMFrame.xxxxx.m5032).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
                        break;
                // Label 24 uses m27818 applied to the constant z126659 in place of the m27826
                // part, and passes the m27832 part directly to z127883.
                case 24 :
                        z = env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27836).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127837).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27818).apply(((Sexp) com_ms_directX_Direct3dRMFrame.xxxxx.z126659).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp) com_ms_directX_Direct3dRMFrame.xxxxx.z129581).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27840).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27838).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127831).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.z127883).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27838).apply(env.lookupVariable(com_ms_directX_Direct3dRMFrame.xxxx.m27832).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
                        break;

            }
            // Any other label leaves z null.
            return z;
        }

    }
}
