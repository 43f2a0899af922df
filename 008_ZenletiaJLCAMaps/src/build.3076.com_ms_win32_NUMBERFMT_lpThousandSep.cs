/*
 * Evaluates a call by testing its first argument for the functor m18176 with exactly two arguments
 * and, on success, builds a result from functions looked up in the environment. m21336 and z121335
 * build a Frame from the match, m21334 adjoins that frame, and z121337 computes the value in the
 * extended environment; otherwise z121339 is tried and Globals.FALSE is returned last.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NUMBERFMT_lpThousandSep: ClosureAtom
	{
		public com_ms_win32_NUMBERFMT_lpThousandSep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){}
				
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// The environment that mmpat returns is the one m21334 reads z118155 from, so the
			// arguments must be found there under that name.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.z118155 ,args,env);
			return m21334(newEnv, globals);
		}
		public Flowable m21334(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.z118155 ).getHead();
			Flowable newStream = null;
			Frame cframe = PairFrame.nil;
			// The fallback z121339 runs only if the structural match gives the empty stream; in
			// both branches the stream's head is adjoined as a Frame.
			if((newStream = m21336(expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newStream.getHead());
				return z121337(env, globals);
			}
			else if((newStream = z121339(expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newStream.getHead());
				return Compound.nil;
			}			
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Passes back the frame it receives and leaves the expression unused.
		/// </summary>
		public Flowable z121339(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}


    public Flowable z121337(Environment env,Globals globals)
    {
        
// m18160 is applied to z121297's value and fully evaluated with forceAllSolutions; the result is
// dropped, so the call matters only for its effect and must precede the return.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.m18160 )
    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.z121297 )
    .cross(Compound.consFunc,(Compound.nil))
    ,null,globals).forceAllSolutions();
        // Argument lists come from cross over Compound.consFunc ending in Compound.nil: when
        // m18172 is bound to a, m18178 is applied to (a), and m18162 to that result followed by
        // the constant m21338.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.m18162 )
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.m18178 )
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.m18172 )
                .cross(Compound.consFunc,(Compound.nil))
                ,null,globals)
                .cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxxx.m21338)
                .cross(Compound.consFunc,(Compound.nil))
                )
                ,null,globals);
        
    }
		public Flowable m21336(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.m18176))) != null)
				return z121335(((Compound)exp).cdr ,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
    public Flowable z121335(Compound exp,Frame cframe,Environment env,Globals globals)
    {
        // The term must carry exactly two arguments: for arguments a and b, m18172 is bound to a
        // and z118173 to b; with one or three, the empty stream is returned and m21334 moves on to
        // z121339.
        if(exp.Length() == 2)
        {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.m18172, ((Flowable)exp.car)));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq .xxxx.z118173, ((Flowable)exp.car)));
                exp=(Compound)exp.cdr;
            return cframe;
        }        
                else
            return KStream.theEmptyStream;
        
    }
}
}
