/*
 * Rewrites a call that has one or two arguments into a nested call built from procedures in the
 * environment. apply passes its arguments through MUtils.mmpat, and Dispatch reads the subject
 * from variable xxxx.m67056. Dispatch tries the two-argument pattern first, then the one-argument
 * pattern, then MatchFallback. The first matcher that does not return KStream.theEmptyStream
 * supplies a frame of bindings, which is adjoined to the environment so its names are visible to
 * that branch's expression.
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
namespace Zenletia.JLCA.Maps
{
	public class java_net_ProtocolException_ProtocolException : ClosureAtom
	{
		public java_net_ProtocolException_ProtocolException( Environment env ) : base( env ) {}
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			var env = MUtils.mmpat( xxxx.m67056, args, this.env );
			return Dispatch( env, globals );
		}
		public Flowable Dispatch( Environment env, Globals globals ) {
			Sexp subject = env.lookupVariable( xxxx.m67056 ).getHead();
			Flowable match;
			Frame emptyFrame = PairFrame.nil;
			// Each matcher starts from the empty PairFrame.nil and signals failure with
			// KStream.theEmptyStream, so an earlier branch's bindings never leak into a later one.
			if( KStream.theEmptyStream != ( match = MatchTwoArgumentCall( subject, emptyFrame, env, globals ) ) ) {
				env = env.adjoin( (Frame) match.getHead() );
				// Applies xxxx.m67080 to the result of xxxx.z167081. Its argument list is the
				// value of calling xxxx.m67082 with no arguments, consed onto xxxx.z167083 applied
				// to xxxx.m67084 of the second matched argument, which is bound to xxxx.m67076.
				// For a subject whose arguments are (a b), b is the value that travels innermost.
				return env.lookupVariable( xxxx.m67080 ).apply( env.lookupVariable( xxxx.z167081 ).apply( env.lookupVariable( xxxx.m67082 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, env.lookupVariable( xxxx.z167083 ).apply( env.lookupVariable( xxxx.m67084 ).apply( env.lookupVariable( xxxx.m67076 ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, Compound.nil ) ), null, globals ).cross( Compound.consFunc, Compound.nil ), null, globals );
			}
			else if( KStream.theEmptyStream != ( match = MatchOneArgumentCall( subject, emptyFrame, env, globals ) ) ) {
				env = env.adjoin( (Frame) match.getHead() );
				// Same nesting as the two-argument branch, except that xxxx.z167083 is applied to
				// the empty list, so neither matched argument appears in the built call.
				return env.lookupVariable( xxxx.m67080 ).apply( env.lookupVariable( xxxx.z167081 ).apply( env.lookupVariable( xxxx.m67082 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, env.lookupVariable( xxxx.z167083 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil ) ), null, globals ).cross( Compound.consFunc, Compound.nil ), null, globals );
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
		public Flowable MatchOneArgumentCall( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			// wfeFunctorCheckExpression returns null when the subject's functor does not match
			// xxxx.z167079. Otherwise the cdr of the returned compound is the argument list.
			if( null != ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, xxxx.z167079 ) ) ) return MatchOneArgument( ( (Compound) exp ).cdr, cframe, env, globals );
			else return KStream.theEmptyStream;
		}
		public Flowable MatchOneArgument( Compound exp, Frame cframe, Environment env, Globals globals ) {
			// Requires exactly one argument: the list must be non-empty and have nothing after its
			// first element. That element is bound to xxxx.z167075.
			if( exp != Compound.nil && exp.cdr == Compound.nil ) {
				cframe = cframe.addBinding( new Binding( xxxx.z167075, exp.car ) );
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchTwoArgumentCall( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			if( null != ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, xxxx.z167079 ) ) ) return MatchTwoArguments( ( (Compound) exp ).cdr, cframe, env, globals );
			else return KStream.theEmptyStream;
		}
		public Flowable MatchTwoArguments( Compound exp, Frame cframe, Environment env, Globals globals ) {
			// Requires exactly two arguments. For arguments (a b), a is bound to xxxx.z167075 and
			// b to xxxx.m67076, in that order.
			if( exp.Length(  ) == 2 ) {
				cframe = cframe.addBinding( new Binding( xxxx.z167075, exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.m67076, exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
} // namespace
