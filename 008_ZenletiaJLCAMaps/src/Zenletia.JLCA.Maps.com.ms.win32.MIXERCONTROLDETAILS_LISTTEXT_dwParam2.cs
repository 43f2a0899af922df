/*
 * Implements a closure whose only productive path needs a z112777-headed expression with exactly
 * two arguments. m18096 reads the head of the arguments from the environment returned by
 * MUtils.mmpat and hands it to m18098. On a match the resulting frame is adjoined, and z118099
 * builds the answer from the first argument and the constant m18100. Otherwise z118101 supplies
 * the frame it receives, which yields Compound.nil, and Globals.FALSE is returned when that is the
 * empty stream too.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
//====================================================================
public class com_ms_win32_MIXERCONTROLDETAILS_LISTTEXT_dwParam2 : ClosureAtom
{
	public com_ms_win32_MIXERCONTROLDETAILS_LISTTEXT_dwParam2( Environment env ) : base( env ) {}
	
	public override Flowable apply( Compound args, Flowable exp, Globals globals) 
	{
		Environment piped_environment = null;
		
		piped_environment = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, ( Environment )env );
		return ( m18096(piped_environment,globals) );
	}
	public Flowable m18096(Environment env, Globals globals) 
	{
		Sexp result = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756 ).getHead();
		Flowable stream = null;
	    Frame cframe = PairFrame.nil;
	    
		// The match starts from PairFrame.nil and gains bindings only through z118097.
		if ((stream=m18098( result, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin( ( Frame )stream.getHead() );
			return ( z118099( env,globals ) );
		}
		else
		if ((stream=z118101( result, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin( ( Frame )stream.getHead() );
			return ( Compound.nil );
		}
		return ( Globals.FALSE );

	}
	
	public Flowable z118101(Sexp expr, Frame cframe,Environment env,Globals globals)
    {
        return ( cframe );
    }
	
	public Flowable z118099(Environment env, Globals globals) 
	{
			// The call to z112761 with the single-element list of z118079 has every solution
			// forced before the answer is built, and nothing from it reaches the result.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761 )
								.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z118079 )
									.cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ),  null, globals)
									.forceAllSolutions();
			// The answer is z112763 applied to a pair: z112779 applied to the first matched
			// argument, stored under z112773, followed by the constant m18100.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763 )
								.apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)
										.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 )
										.cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ), null, globals)
										.cross( ( InternalFunction )Compound.consFunc, ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m18100 )
										.cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ) ),  null, globals);
	}
	
	public Flowable m18098(Sexp exp,Frame cframe,Environment env, Globals globals)
    {
		// Failure of the functor check against z112777 is signalled by null and turns into the
		// empty stream; on success only the arguments after the functor reach z118097.
		if ((exp=WfeHelper.wfeFunctorCheckExpression( exp , ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777 ))!=null) 
			return ( z118097(((Compound)exp).cdr , cframe, env, globals) );
		else		
			return ( KStream.theEmptyStream );
	}
	public Flowable z118097(Compound exp,Frame cframe,Environment env, Globals globals)
	{
		// Any length other than two fails: given (x y) the frame binds z112773 to x and m12774 to
		// y, while (x) or (x y z) gives the empty stream instead.
		if (exp.Length()==2) {
			cframe=cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car ) );
			exp = exp.cdr;
			cframe=cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car ) );
			exp = exp.cdr;
			return ( cframe );
		}else
			return ( KStream.theEmptyStream );
	}
}
//====================================================================
}
