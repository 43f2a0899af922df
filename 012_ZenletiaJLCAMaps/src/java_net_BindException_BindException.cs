/*
 * Maps a constructor-style call by matching the argument against the z167079 functor with either
 * two operands or one. apply binds args under m67056, and m67074 tests three patterns in order on
 * the head of that binding: two operands, one operand, then a fallback whose matcher returns its
 * frame unchanged. Each operand matcher checks the functor first, then checks the operand count
 * and binds the operands into the frame it was given. That frame is adjoined to the environment.
 * The one-operand and two-operand results are the same nested calls, except that the two-operand
 * form passes its second operand, run through m67084, to z167083.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.JLCA.Maps
{
    public class java_net_BindException_BindException : ClosureAtom
    {
        
        public java_net_BindException_BindException(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment frame = null;
		    frame = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return m67074(frame, globals);
        }

        public Flowable m67074(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
            Flowable sal = null;
            Frame cframe = PairFrame.nil;

            #region pat-1

            // m67078 accepts only the functor z167079 with exactly two operands. For example,
            // operands (a b) bind z167075 to a and m67076 to b.
            if ((sal = m67078(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) sal.getHead());
                // Evaluated innermost first. m67084 gets [m67076] and z167083 gets that result.
                // The result of m67082, called with no arguments, is consed onto it. z167081 gets
                // that pair, and m67080 gets z167081's result.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else
            #endregion

            #region pat-2

            if ((sal = m67086(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) sal.getHead());
                // Same call chain as the two-operand branch, except that z167083 is called with no
                // arguments because there is no second operand.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else
            #endregion
            #region pat-3

            if ((sal = z167087(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // z167087 returns the frame it is given, so this fallback is chosen when
                // PairFrame.nil differs from the empty stream, and it yields Compound.nil.
                env = env.adjoin((Frame) sal.getHead());
                return Compound.nil;
            }
            else
            #endregion

                return Globals.FALSE;
        }

        public Flowable z167087(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }


        public Flowable m67086(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            #region wfe
            
            // wfeFunctorCheckExpression yields null when exp does not carry the z167079 functor.
            // Otherwise it yields the checked expression, whose cdr is treated as the operand
            // list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)
            #endregion
         return z167085(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z167085(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            #region Constructor generating predicate
            // Requires exactly one operand: an empty list or a list with a second element is
            // rejected. For example, (a) binds z167075 to a, while () and (a b) give the empty
            // stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, (Flowable) exp.car));
            return cframe;

            
        }
        else
        #endregion
         return KStream.theEmptyStream;
        }

        public Flowable m67078(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            #region wfe
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null)
            #endregion
         return z167077(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z167077(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            #region Constructor generating predicate
            // A Length() of 2 guarantees that both car reads below find an element. For example,
            // (a) or (a b c) fall through to the empty stream.
            if (exp.Length() == 2)
        {
            
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076, (Flowable) exp.car));
            exp = exp.cdr;
            return cframe;

            
        }
        else
        #endregion
         return KStream.theEmptyStream;
        }

    }
}
