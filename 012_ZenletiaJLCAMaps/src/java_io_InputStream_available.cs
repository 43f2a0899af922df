/*
 * Dispatches a call over three clauses tried in order, each with a matcher that returns a frame on
 * success or KStream.theEmptyStream on failure. The first clause wants a subject headed by z120477
 * whose single argument is headed by m20474 with exactly two parts; these parts are bound as
 * m20470 and z120471 for evaluateFirstClause. The second wants z120477's sibling z120497 with no
 * arguments and applies m20498. The third accepts any subject and yields Compound.nil.
 * Globals.FALSE is returned only if every matcher fails.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public class java_io_InputStream_available : ClosureAtom
	{
		public java_io_InputStream_available(Environment env) : base(env)
		{}
		public override Flowable apply( Compound args, Flowable exp, Globals globals)
		{
			// MUtils.mmpat places the call's arguments under m20458 in the closure's environment;
			// evaluateBody reads that binding back and takes its head as the subject.
			var argsEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
			return evaluateBody(argsEnv, globals);
		}
		public Flowable evaluateBody(Environment env, Globals globals)
		{
		        var subject = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458 ).getHead();
		        Flowable match;
		        Frame empty = PairFrame.nil;
		        // A successful match's frame is adjoined to env before the clause body runs, so
		        // names bound by the matcher, such as m20470 and z120471, can be looked up there.
		        if( KStream.theEmptyStream != (match = matchFirstClause(subject, empty, env, globals)) )
		        {
		            env = env.adjoin(( Frame )match.getHead());
		            return evaluateFirstClause(env, globals);
		        }
		        else if( KStream.theEmptyStream != (match = matchSecondClause(subject, empty, env, globals)) )
		        {
		            env = env.adjoin(( Frame )match.getHead());
		            return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498 ).apply( ( Compound )Compound.nil,null,globals );
		        }
		        else if( KStream.theEmptyStream != (match = matchThirdClause(subject, PairFrame.nil, env, globals)) )
		        {
		            env = env.adjoin(( Frame )match.getHead());
		            return (Compound)Compound.nil;
		        }
		        else
		        {
		            // All patterns failed; match failure
		            return Globals.FALSE;
		        }
		}
		public Flowable matchThirdClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			var local_env = cframe;
			return local_env;
		}
		public Flowable matchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		        Sexp pt;
		        // wfeFunctorCheckExpression returns null unless exp is headed by the functor
		        // z120497; on success its cdr is the argument list.
		        if( null != ( pt = WfeHelper.wfeFunctorCheckExpression( exp , ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497 ) ) )
		        {
		          return matchSecondClauseArgs((( Compound )pt).cdr, cframe, env, globals);
		       }
		       else return KStream.theEmptyStream;
		}
		public Flowable matchSecondClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only an empty argument list: a subject of z120497 with any arguments falls
			// through to the third clause.
			return exp == (Compound)Compound.nil ? ( Flowable )cframe :KStream.theEmptyStream;
		}
		public Flowable evaluateFirstClause(Environment env, Globals globals)
		{
			// Runs the side-effect part of the first clause; forceAllSolutions drives the whole
			// stream and its result is discarded. m20482 is applied to a list holding m20470's
			// value, and the stream is flat-mapped through an ifinternalfunction whose labels 86
			// and 85 are dispatched back to ifmethod here. Because C# evaluates a receiver before
			// its arguments, defineVariable binds z120483 to m20484's result before the later
			// lookups of z120483 in this statement.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120479 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20482 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470 ).cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ),null,globals ).flatmap( ( InternalFunction )new ifinternalfunction( 86, 85, ( Ifable )this, env, globals ) ).cross( ( InternalFunction )Compound.consFunc, ( ( Sexp )env.defineVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120483, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20484 ).apply( ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120485 ).cross( ( InternalFunction )Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20486 ).apply( ( Compound )Compound.nil,null,globals ).cross( ( InternalFunction )Compound.consFunc,( Flowable )Compound.nil ) ),null,globals ) ) ).cross( ( InternalFunction )Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120487 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120483 ).cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ),null,globals ).cross( ( InternalFunction )Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120489 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470 ).cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ),null,globals ).cross( ( InternalFunction )Compound.consFunc, ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120491 ).cross( ( InternalFunction )Compound.consFunc,( Flowable )Compound.nil ) ),null,globals ).cross( ( InternalFunction )Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470 ).cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ),null,globals ).cross( ( InternalFunction )Compound.consFunc,( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20492 ).cross( ( InternalFunction )Compound.consFunc,( Flowable )Compound.nil ) ),null,globals ).cross( ( InternalFunction )Compound.consFunc,( Flowable )Compound.nil ) ),null,globals ).cross( ( InternalFunction )Compound.consFunc,( Flowable )Compound.nil ) ),null,globals ).cross( ( InternalFunction )Compound.consFunc,( Flowable )Compound.nil ) ) ),null,globals ).forceAllSolutions();
			// Relies on z120483 having been defined by the previous statement; the returned value
			// is z120493 applied to m20494's result followed by m20488 applied to z120483.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120493 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494 ).apply( ( Compound )Compound.nil,null,globals ).cross( ( InternalFunction )Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120483 ).cross( ( InternalFunction )Compound.consFunc,( Flowable )Compound.nil ),null,globals ).cross( ( InternalFunction )Compound.consFunc,( Flowable )Compound.nil ) ),null,globals );
		}
		public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		        Sexp pt;
		        if( null != ( pt = WfeHelper.wfeFunctorCheckExpression( exp , ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477 ) ) )
		        {
		          return matchFirstClauseArgs((( Compound )pt).cdr, cframe, env, globals);
		       }
		       else return KStream.theEmptyStream;
		}
		public Flowable matchFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		        // Requires exactly one argument: an empty list or a list of two or more returns
		        // KStream.theEmptyStream.
		        if( exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil )
		        {
		          return matchFirstClauseTarget(exp.car, cframe, env, globals);
		       }
		       else return KStream.theEmptyStream;
		}
		public Flowable matchFirstClauseTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		        Sexp pt;
		        if( null != ( pt = WfeHelper.wfeFunctorCheckExpression( exp , ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474 ) ) )
		        {
		          return bindFirstClauseTarget((( Compound )pt).cdr, cframe, env, globals);
		       }
		       else return KStream.theEmptyStream;
		}
		public Flowable bindFirstClauseTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		        // The target must have exactly two parts. For a target with parts (a b), m20470 is
		        // bound to a and z120471 to b; one or three parts fail the match.
		        if( exp.Length() == 2 )
		        {
		          // addBinding returns the extended frame, so cframe is reassigned each time, and
		          // the two bindings accumulate in order.
		          cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, ( Flowable )exp.car ) );
		          exp = exp.cdr;
		          cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, ( Flowable )exp.car ) );
		          return cframe;
		       }
		       else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback for the ifinternalfunction built in evaluateFirstClause: label 85 yields
		/// Globals.TRUE, and label 86 applies m20480 to a one-element list holding z120481's value.
		/// </summary>
		public override Flowable ifmethod( int label, Environment env, Globals globals)
		{
		        switch( label )
		        {
		            case  85:
		              return Globals.TRUE;
		            case  86:
		              return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20480 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120481 ).cross( ( InternalFunction )Compound.consFunc, ( Flowable )Compound.nil ),null,globals );
		        }
		        // Any label other than 85 or 86 yields null.
		        return null;
		}
	}
}
