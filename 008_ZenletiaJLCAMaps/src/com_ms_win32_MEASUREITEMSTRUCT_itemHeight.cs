/*
 * Acts as a closure that checks the head of its argument against the functor z112777 taking two
 * arguments, and on a match runs two calls on the matched values. apply binds args into an
 * environment, z116675 chooses between the matcher z116677 and the fallback m16680, and m16678
 * reads the bindings from the adjoined frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_MEASUREITEMSTRUCT_itemHeight:ClosureAtom {
        
        public  com_ms_win32_MEASUREITEMSTRUCT_itemHeight(Environment env):base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment qenv1 = null;
            // z116675 reads from the same name m12756 that this call stores args under.
            qenv1 = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env );
            return z116675 ( qenv1, globals);
        }
        
        public Flowable z116675(Environment env, Globals globals) {
            Sexp qexp1 = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756 ).getHead ();
            Flowable qfvqf1 = null;
            Frame cframe1 = PairFrame.nil;
            // A match adjoins the frame from z116677 to the environment so that m16678 can look up
            // z112773.
            if (( qfvqf1 = z116677 ( qexp1,cframe1,env,globals ) ) != KStream.theEmptyStream) {
                env = env.adjoin ( (Frame ) qfvqf1.getHead () );
                return m16678 ( env, globals);
            } else if (( qfvqf1 = m16680 ( qexp1,PairFrame.nil,env,globals ) ) != KStream.theEmptyStream) {
                env = env.adjoin ( (Frame ) qfvqf1.getHead () );
                return Compound.nil;
            } else return Globals.FALSE;
        }
        
        public Flowable m16680(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable m16678(Environment env, Globals globals) {
            // Applies the value bound to z112761 to a one-element list of m16638's value and
            // forces every solution first. The result is discarded.
            env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16638 ).cross ( Compound.consFunc, Compound.nil as Flowable ) as Flowable, null , globals ).forceAllSolutions ();
            // Returns z112763 applied to a two-element list: z112779 applied to z112773's value,
            // followed by the constant xxxxx.z116679.
            return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 ).cross ( Compound.consFunc, Compound.nil as Flowable ) as Flowable, null , globals ).cross ( Compound.consFunc, (( Sexp ) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116679 ).cross ( Compound.consFunc, Compound.nil as Flowable ) as Flowable ) as Flowable, null , globals );
        }
        
        public Flowable z116677(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The functor check gives null on a mismatch. On a match, its cdr holds only the
            // arguments.
            if (( exp = WfeHelper.wfeFunctorCheckExpression ( exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777 ) )!=null) 
                return m16676 ( (( Compound ) exp ).cdr, cframe, env, globals );
            else return KStream.theEmptyStream;
        }
        
        public Flowable m16676(Compound exp, Frame cframe, Environment env, Globals globals) {
            // With arguments (p q), p is bound to z112773 and q to m12774. Any count other than
            // two yields the empty stream.
            if ( exp.Length () == 2) {
                cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car as Flowable) );
                exp = exp.cdr;
                cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car as Flowable ) );
                exp = exp.cdr;
                return cframe;
            } else
                return KStream.theEmptyStream;
        }
    }
}
