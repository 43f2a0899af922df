/*
 * Two closure atoms each take an argument list, bind it under the constant z166705 with
 * MUtils.mmpat, and try pattern clauses in order against the head of that binding. Each clause
 * test returns either a Frame of bindings or KStream.theEmptyStream for failure. The first frame
 * of a successful test is adjoined to the environment before that clause's body runs, and
 * Globals.FALSE is returned when no clause succeeds. com_ms_dxmedia_Model matches a list lazily
 * with flatmap and interleave, and its deferred steps re-enter the object through call by integer
 * label. com_ms_dxmedia_Model_cleanup matches nested functor terms directly and binds their
 * arguments by position.
 */
namespace Zenletia.JLCA.Maps
{
    using System;

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.matcher;

    using Zenletia.Kablok.Runtime;

    /// <summary>
    /// Runs a clause match on its bound argument, then a second match on the variable z166719, and
    /// builds a call to a function looked up in the environment.
    /// </summary>
    public class com_ms_dxmedia_Model : ClosureAtom
    {
        public com_ms_dxmedia_Model(Environment env) : base(env) {}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
        Environment env = null;

        // Every later lookup in this class reads the environment produced here, so a variable not
        // bound by this pattern or by the captured env cannot be found.
        env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
        return z169563(env, globals);
        }
        public Flowable z169563(Environment env, Globals globals)
        {
 Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead(); Flowable res = null; Frame cframe = PairFrame.nil;

        if ((res = m69564(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            // Only the head of the result stream is used, so any later alternative frames from the
            // same test are discarded.
            env = env.adjoin((Frame) res.getHead());
            return m69566( env, globals);
            }

        else 
            if ((res = m69578(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame) res.getHead());
            return Compound.nil;
            }

        else return Globals.FALSE;


        }
        public Flowable m69578(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }
        public Flowable m69566(Environment env, Globals globals)
        {
 // The first clause needs expr to be a list whose first element equals one of two constants.
 Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead(); Flowable res = null; Frame cframe = PairFrame.nil;

        if ((res = m69574(expr, cframe, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame) res.getHead());
            // Builds the argument list [r, z169575], where r comes from applying the function
            // bound to m66732 to the one-element list [z166733]. It then applies the function
            // bound to z166731 to that list, passing null as the second argument both times.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z169575).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
            }

        else 
            if ((res = m69576(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame) res.getHead());
            // Same call as the first clause, except that the second list element is z169577
            // instead of z169575.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z169577).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
            }

        else return Globals.FALSE;


        }
        public Flowable m69576(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }
        public Flowable m69574(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
 // A null result from wfeCheckExpression fails the clause, and a non-null result is cast to
 // Compound, so it must be a list.
 if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return z169573((Compound)exp, cframe, env, globals);
 return KStream.theEmptyStream;

        }
        /// <summary>
        /// Matches the first element, then for each frame that match yields continues with the rest
        /// of the list through flatmap; an empty list fails.
        /// </summary>
        public Flowable z169573(Compound exp, Frame cframe, Environment env, Globals globals)
        {
 
        if (exp != Compound.nil)
        {
            // Label 1 carries exp.cdr, env and globals; when flatmap invokes it, call supplies the
            // current frame as arg and routes to z169567.
            return m69568(((Sexp)exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }

        else return KStream.theEmptyStream;


        }
        public Flowable z169567(Compound exp, Frame cframe, Environment env, Globals globals)
        { return m69572( exp, exp, cframe, env, globals); }
        public Flowable m69572(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
        // Binds m66728 to a SegmentAtom over the whole remaining list, so any tail, even an empty
        // one, matches. For example, in (A B C) with A matching, m66728 gets the segment (B C).
        return cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable m69568(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
 // cstate keeps the incoming frame for the deferred alternative, so both alternatives start from
 // the same bindings.
 Frame cstate = cframe; Flowable pred = null; pred = m69570(exp, cframe, env, globals);
        // Merges the stream from the z166721 test with a promise (label 0) that tests m66722
        // later, so the first element may equal either constant; if both tests succeed, two frames
        // result.
        return pred.interleave(new GenericPromise(this, 0, exp, cstate, env, globals));
        }
        public Flowable z169571(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
 // Succeeds when exp equals m66722 directly or is a typed expression whose inner expression equals
 // it. It returns the frame unchanged, since nothing is bound.
 if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722)) return KStream.theEmptyStream;
        return cframe;
        }
        public Flowable m69570(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
 // Same test as z169571, but against z166721.
 if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721)) if (!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721)) return KStream.theEmptyStream;
        return cframe;
        }
        public Flowable m69564(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }

        /// <summary>
        /// Resumes deferred work. Label 0 reads exp, frame, env and globals from state, while label
        /// 1 reads the rest list, env and globals from state and takes the frame from arg. Any
        /// other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 0: 
                    result = z169571((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]);
                break;

                case 1: 
                    result = z169567((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
                break;

            }

        return result;
        }

    }

    /// <summary>
    /// Distinguishes a one-argument m66754 term wrapping a two-argument m66778 term, a z166783 term
    /// with no arguments, and a third clause whose test only returns its frame.
    /// </summary>
    public class com_ms_dxmedia_Model_cleanup : ClosureAtom
    {
        public com_ms_dxmedia_Model_cleanup(Environment env) : base(env) {}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
        Environment env = null;

        env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
        return z169583(env, globals);
        }
        public Flowable z169583(Environment env, Globals globals)
        {
 Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead(); Flowable res = null; Frame cframe = PairFrame.nil;

        if ((res = z169587(expr, cframe, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame) res.getHead());
            // Reads z166709 from the environment after the frame binding z166775 and z166751 has
            // been adjoined.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
            }

        else 
            if ((res = z169589(expr, cframe, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame) res.getHead());
            // Calls the function bound to m66784 with an empty argument list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
            }

        else 
            if ((res = m69590(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame) res.getHead());
            return Compound.nil;
            }

        else return Globals.FALSE;


        }
        public Flowable m69590(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }
        public Flowable z169589(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
 // Only a non-null result lets its argument list (cdr) be checked; null fails the clause.
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return m69588( ((Compound)exp).cdr, cframe, env, globals);
 return KStream.theEmptyStream;

        }
        public Flowable m69588(Compound exp, Frame cframe, Environment env, Globals globals)
        {
 
        // Only an empty argument list matches, so a z166783 term with any argument fails.
        if (exp == Compound.nil) return cframe;

        else return KStream.theEmptyStream;


        }
        public Flowable z169587(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
 // The outer term must have functor m66754, and its arguments are then checked by m69586.
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return m69586( ((Compound)exp).cdr, cframe, env, globals);
 return KStream.theEmptyStream;

        }
        public Flowable m69586(Compound exp, Frame cframe, Environment env, Globals globals)
        {
 
        // Requires exactly one argument (non-empty list with empty cdr), which must itself be an
        // m66778 term.
        if (exp != Compound.nil && exp.cdr == Compound.nil) return z169585(exp.car, cframe, env, globals);

        else return KStream.theEmptyStream;


        }
        public Flowable z169585(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return m69584( ((Compound)exp).cdr, cframe, env, globals);
 return KStream.theEmptyStream;

        }
        public Flowable m69584(Compound exp, Frame cframe, Environment env, Globals globals)
        {
 // Requires exactly two arguments. For example, (m66778 X Y) binds z166775 to X and z166751 to Y,
 // and nothing is checked about X or Y themselves.
 if (exp.Length() == 2)
        {
            cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Sexp)exp.car)));
        exp = ((Compound)exp.cdr);
        cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Sexp)exp.car)));
        exp = ((Compound)exp.cdr);
        return cframe;
            }

        else return KStream.theEmptyStream;


        }

    }
}
