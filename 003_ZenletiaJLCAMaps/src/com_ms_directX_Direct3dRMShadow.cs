/*
 * Matches the call's arguments against a pattern, then tries two sub-matchers on the bound subject
 * in order. The first success adjoins the returned frame to the environment and applies a bound
 * function to a list built by cross. The second returns nil. If neither matches, the result is
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_Direct3dRMShadow : ClosureAtom
	{
		public com_ms_directX_Direct3dRMShadow (Environment env) : base ( env ) 
		{
		}
		public override Flowable apply ( Compound args , Flowable exp , Globals globals )
		{
			Environment matched = null;
			// The environment produced by mmpat goes unchanged to m33078, which reads the matched
			// subject from it.
			matched = MUtils.mmpat ( xxxx.m33076 , args , env ) ;
			return  m33078 ( matched , globals ) ;
		}
		public Flowable m33078 ( Environment env , Globals globals )
		{
			Sexp subject = env.lookupVariable ( xxxx.m33076 ).getHead ( ) ; 
			Flowable result = null ; 
			// A result equal to KStream.theEmptyStream means no match; otherwise its head is cast
			// to the Frame to adjoin.
			if ( ( result = z133079( subject , PairFrame.nil , env , globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin ( (Frame)result.getHead()) ;
				
return env.lookupVariable ( xxxx.m33080 ).apply ( xxxxx.m32830.cross ( Compound.consFunc , Compound.nil ) , null , globals ) ;
			}
			else 
				if ( ( result = z133081( subject , PairFrame.nil , env , globals ) ) != KStream.theEmptyStream )
				{
					env = env.adjoin ( (Frame)result.getHead()) ;
					
return Compound.nil ;
				}
				else return Globals.FALSE ;
		}
		/// <summary>
		/// Returns the frame it is given, so the result is the PairFrame.nil passed by m33078.
		/// </summary>
		public Flowable z133081 ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			return cframe;
		}
		public Flowable z133079 ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			return cframe;
		}

	}
	
}
