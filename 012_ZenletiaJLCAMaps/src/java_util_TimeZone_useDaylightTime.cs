namespace Zenletia.JLCA.Maps
{
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
	/// <summary>
	/// Rewrite rule for the daylight-saving query, with three patterns tried in order: invocation
	/// on a two-argument target, the functor with no arguments, and a catch-all that passes the
	/// expression unchanged.
	/// </summary>
	public class java_util_TimeZone_useDaylightTime : ClosureAtom
	{
		
		public java_util_TimeZone_useDaylightTime( Environment env ) : base ( env )
		{
		}
		
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			
			// Define the environment
			Environment main_env = env;
			
			// Match the constaints for the closure creation
			main_env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env );
			return evaluate( main_env, globals );
		}
		public Flowable evaluate( Environment env, Globals globals )
		{
			// Traverse the stream evaluating every value until a correct solution is found
			Sexp possibleValue = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819 ).getHead();
			
			Flowable possibleBinding = null;
			Frame cframe = PairFrame.nil;
			// The invocation pattern is tried before the empty pattern; the two use different
			// functors, so the order decides only which rewrite is tried first.
			if ( ( possibleBinding = matchInvocationPattern( possibleValue, cframe, env, globals) ) != KStream.theEmptyStream )
			{
				// Reset the environment with the first correct solution found
				env = env.adjoin( (Frame)possibleBinding.getHead() );
				return rewriteInvocation( env, globals );
			}
			else if ( ( possibleBinding = matchEmptyPattern( possibleValue, cframe, env, globals ) ) != KStream.theEmptyStream )
			{
				// Reset the environment with the first correct solution found
				env = env.adjoin( (Frame)possibleBinding.getHead() );
				// The empty form needs no bindings, so the replacement is built without reading
				// any matched argument.
				return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848 ).apply( (Compound)Compound.nil, (Flowable)null, globals );
			}
			else if ( ( possibleBinding = matchAnything( possibleValue, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
			{
				// Reset the environment with the first correct solution found
				env = env.adjoin( (Frame)possibleBinding.getHead() );
				// matchAnything always matches, so the FALSE return below is not reached.
				return Compound.nil;
			}
			
			// If nothing found, find it in below scopes
			return Globals.FALSE;
		}
		public Flowable matchAnything( Sexp expr, Frame cframe, Environment env, Globals globals )
		{
			
			return cframe;
		}
		/// <summary>
		/// Matches the functor only when it has no arguments at all.
		/// </summary>
		public Flowable matchEmptyPattern( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
			// If the expression matches the functor
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847 ) ) != null )
				// And the arity matches too, proceed with the literal body
				return bindEmptyArguments( ((Compound)exp).cdr, cframe, env, globals );
			
			return KStream.theEmptyStream;
		}
		public Flowable bindEmptyArguments( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
			// Only an empty argument list matches; any argument makes this pattern fail.
			if ( exp == Compound.nil )
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first call is forced for its side effect before the replacement expression is built,
		/// and its result is discarded.
		/// </summary>
		public Flowable rewriteInvocation( Environment env, Globals globals )
		{
			
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m60132 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), (Flowable)null, globals ).forceAllSolutions();
			// Builds the replacement as a nested list; each cross with consFunc and nil wraps a
			// value as a one-element argument list for the next apply. The target's first bound
			// argument is placed as the last element.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159585 ).apply( (Compound)Compound.nil, (Flowable)null, globals ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), (Flowable)null, globals ).cross( (InternalFunction)Compound.consFunc, ( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z160133 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), (Flowable)null, globals ).cross( (InternalFunction)Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), (Flowable)null, globals ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), (Flowable)null, globals ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), (Flowable)null, globals );
		}
		/// <summary>
		/// Two-level match: the outer functor must have exactly one argument, and that argument
		/// must itself match the target functor with two arguments.
		/// </summary>
		public Flowable matchInvocationPattern( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
			// If the expression matches the functor
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839 ) ) != null )
				// And the arity matches too, proceed with the literal body
				return matchInvocationTarget( ((Compound)exp).cdr, cframe, env, globals );
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument is required before its contents are matched.
		/// </summary>
		public Flowable matchInvocationTarget( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
			// And the arity matches too, proceed to build the constraint
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
				return matchTargetPattern( exp.car, cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable matchTargetPattern( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
			// If the expression matches the functor
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835 ) ) != null )
				// And the arity matches too, proceed with the literal body
				return bindTargetArguments( ((Compound)exp).cdr, cframe, env, globals );
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the target's two arguments under the same names the SHORT rule uses; any other
		/// count fails.
		/// </summary>
		public Flowable bindTargetArguments( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
			// And the arity matches too, proceed to build the constraint
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Sexp)exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Sexp)exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	
	}
}
