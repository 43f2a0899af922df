/*
 * Implements a closure that reaches its arguments through the environment built by MUtils.mmpat
 * and chooses among three answers. m18076 asks z118077 for a frame, and a non-empty answer leads
 * to m18078. Otherwise z118081 is tried and gives Compound.nil, and Globals.FALSE comes back when
 * both give the empty stream. Neither frame producer inspects the expression; each returns the
 * frame it is handed.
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
public class com_ms_win32_MIXERCONTROLDETAILS_LISTTEXT : ClosureAtom
{
	public com_ms_win32_MIXERCONTROLDETAILS_LISTTEXT( Environment env ) : base( env ) {}
	
	public override Flowable apply( Compound args, Flowable exp, Globals globals) 
	{
		Environment piped_environment = null;
		
		// The environment returned by MUtils.mmpat is where m18076 reads the arguments from, under
		// the key m12756.
		piped_environment = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, ( Environment )env );
		return ( m18076(piped_environment,globals) );
	}
	public Flowable m18076(Environment env, Globals globals) 
	{
		// Only the head of the value stored under m12756 is tested, and later elements are not
		// looked at.
		Sexp result = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756 ).getHead();
		Flowable stream = null;
	    Frame cframe = PairFrame.nil;
	    
		if ((stream=z118077( result, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// The first frame of the stream is adjoined, so m18078 runs in the environment
				// extended by it.
				env = env.adjoin( ( Frame )stream.getHead() );
			return ( m18078( env,globals ) );
		}
		else
		if ((stream=z118081( result, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin( ( Frame )stream.getHead() );
			return ( Compound.nil );
		}
		return ( Globals.FALSE );

	}
	
	public Flowable z118081(Sexp expr, Frame cframe,Environment env,Globals globals)
    {
        return ( cframe );
    }
	
	public Flowable m18078(Environment env, Globals globals) 
	{
		// Calls the function under z112761 with the one-element list built from z118079, and
		// forces every solution before the answer is built; nothing from this call reaches the
		// result.
		env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761 )
								.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z118079 )
									.cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ),  null, globals)
									.forceAllSolutions();
			// The result is z112763 applied to a two-element list: m12764 applied to the
			// one-element list holding z112765's result on an empty list, followed by the constant
			// m18080.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763 )
								.apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)
										.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765 )
										.apply( ( Compound )Compound.nil, null, globals )
										.cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ), null, globals)
										.cross( ( InternalFunction )Compound.consFunc, ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m18080 )
										.cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ) ),  null, globals);
	}
	
	public Flowable z118077(Sexp expr, Frame cframe,Environment env,Globals globals)
    {
        return ( cframe );
    }
}
//====================================================================
}
