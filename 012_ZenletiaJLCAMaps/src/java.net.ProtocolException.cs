/*
 * Turns one call subject into a fixed result. apply passes its arguments through MUtils.mmpat, and
 * Dispatch reads the subject back from variable xxxx.m67056. Dispatch tries MatchTypeMapping, then
 * MatchFallback, adjoins the head of the first non-empty match to the environment and evaluates
 * that branch. If both return KStream.theEmptyStream, it returns Globals.FALSE.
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
	public class java_net_ProtocolException : ClosureAtom
	{
		public java_net_ProtocolException( Environment env ) : base( env ) {}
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
				// Applies the procedure bound to xxxx.m67068 to a one-element list holding
				// xxxxx.m68956, built by crossing it with Compound.consFunc onto Compound.nil.
				return env.lookupVariable( xxxx.m67068 ).apply( xxxxx.m68956.cross( Compound.consFunc, Compound.nil ), null, globals );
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
		/// Ignores expr and hands back the frame it was given. With the PairFrame.nil that Dispatch
		/// passes, the first branch wins unless that frame equals KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchTypeMapping( Sexp expr, Frame cframe, Environment env, Globals globals ) {
			return cframe;
		}
	}
} // namespace
