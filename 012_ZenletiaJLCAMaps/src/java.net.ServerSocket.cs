/*
 * Maps a call subject to one constant result. apply passes its arguments through MUtils.mmpat, and
 * Dispatch reads the subject back from xxxx.m67056. It then tries MatchTypeMapping before
 * MatchFallback, adjoins the head of the winning match and runs that branch. If neither matcher
 * returns anything other than KStream.theEmptyStream, Dispatch returns Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public class java_net_ServerSocket : ClosureAtom
	{
		public java_net_ServerSocket( Environment env ) : base( env ) {}
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			var env = MUtils.mmpat( xxxx.m67056, args, this.env );
			return Dispatch( env, globals );
		}
		public Flowable Dispatch( Environment env, Globals globals ) {
			Sexp subject = env.lookupVariable( xxxx.m67056 ).getHead();
			Flowable match;
			Frame emptyFrame = PairFrame.nil;
			if( KStream.theEmptyStream != ( match = MatchTypeMapping( subject, emptyFrame, env, globals ) ) ) {
				env = env.adjoin( (Frame) match.getHead() );
				// Calls the procedure bound to xxxx.m67068 with a single-element list containing
				// xxxxx.m68974, made by crossing it with Compound.consFunc onto Compound.nil.
				return env.lookupVariable( xxxx.m67068 ).apply( xxxxx.m68974.cross( Compound.consFunc, Compound.nil ), null, globals );
			}
			else if( KStream.theEmptyStream != ( match = MatchFallback( subject, emptyFrame, env, globals ) ) ) {
				env = env.adjoin( (Frame) match.getHead() );
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable MatchFallback( Sexp expr, Frame cframe, Environment env, Globals globals ) {
			return cframe;
		}
		/// <summary>
		/// Does not inspect expr and returns cframe unchanged. The PairFrame.nil supplied by
		/// Dispatch therefore selects this branch unless it is KStream.theEmptyStream itself.
		/// </summary>
		public Flowable MatchTypeMapping( Sexp expr, Frame cframe, Environment env, Globals globals ) {
			return cframe;
		}
	}
} // namespace
