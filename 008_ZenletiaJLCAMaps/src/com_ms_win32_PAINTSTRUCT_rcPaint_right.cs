/*
 * Handles a call whose form passes a check against m30 and carries exactly two arguments. apply
 * places the argument list under m8, evaluate reads its head back, and matchPattern strips the
 * functor so that bindArguments can bind the two operands to m26 and z127. On success that frame
 * is adjoined, and expandMatch forces a z113 call for its effects. It then returns m16 applied to
 * m32 of the first operand and the constant z11625; on failure matchFallback chooses between
 * Compound.nil and Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_PAINTSTRUCT_rcPaint_right : ClosureAtom
    {
        public
        com_ms_win32_PAINTSTRUCT_rcPaint_right(Environment env) :
            base(env)
        {}
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment env1 = null;
            // evaluate is given env1, not the closure's own env, since only env1 holds the
            // argument list under m8 that evaluate reads back.
            env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);

            return evaluate(env1, globals);
        }

        public Flowable
        evaluate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp2 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable expansion1 = null;
            Frame cframe2 = PairFrame.nil;
            
            // matchPattern reports no match by returning KStream.theEmptyStream itself, which is
            // why a reference test is enough; otherwise the head of the result is the frame of
            // bindings.
            if ((expansion1 = matchPattern(exp2, cframe2, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)expansion1.getHead());
                return expandMatch(env, globals);
            }
            else if ((expansion1 = matchFallback(exp2, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)expansion1.getHead());
                return Compound.nil;
            }
            else
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        public Flowable expandMatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The value of this call is thrown away; forceAllSolutions evaluates its whole stream
            // so every effect is done before m16 is called.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11545)
                    .cross(Compound.consFunc, 
                    Compound.nil), null, globals).forceAllSolutions();

            
            // m26 is consed onto nil for m32, and m32's result is consed in front of a list
            // holding z11625, so m16 is applied to a two-element list in that order.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)
                    .cross(Compound.consFunc, Compound.nil), null, globals)
                    .cross(Compound.consFunc, 
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11625
                        .cross(Compound.consFunc,
                    Compound.nil)), null, globals);
        }

        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))
            != null) return bindArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Given (a b), a is bound to m26 and b to z127; any other length, such as (a) or (a b
            // c), returns the empty stream, so evaluate falls back.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }

    }
}
